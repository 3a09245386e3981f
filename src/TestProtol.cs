/*
 * Static byte array visible to Lua, tagged with the LuaByteBuffer attribute.
 */
using LuaInterface;

public static class TestProtol
{
    [LuaByteBuffer]
    public static byte[] data;
}
