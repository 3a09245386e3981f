/*
 * Shared Lua binding types: event add and subtract operations, native callback delegates that take
 * the raw Lua state pointer, thread status codes, and ToLua option bit flags.
 */
using System;

namespace LuaInterface
{
    public enum EventOp
    {
        None = 0,
        Add = 1,
        Sub = 2,
    }

    public delegate int LuaCSFunction(IntPtr luaState);

    public delegate void LuaHook(IntPtr L, ref Lua_Debug ar);

    public enum LuaThreadStatus
    {
        LUA_YIELD = 1,
        LUA_ERRRUN = 2,
        LUA_ERRSYNTAX = 3,
        LUA_ERRMEM = 4,
        LUA_ERRERR = 5,
    }

    public static class ToLuaFlags
    {
        public const int INDEX_ERROR = 1;
        public const int USE_INT64 = 2;
    }
}
