/// <summary>
/// Lua bindings for WWW, what URLLoader hands a Lua Complete callback: its text.
/// </summary>
public class UnityEngine_WWWWrap
{
	public static void Register(LuaInterface.LuaState L)
	{
		L.BeginClass(typeof(UnityEngine.WWW), typeof(System.Object));
		L.RegFunction("__tostring", LuaInterface.ToLua.op_ToString);
		// Only text is exposed, read-only, and no New is registered.
		L.RegVar("text", get_text, null);
		L.EndClass();
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int get_text(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			UnityEngine.WWW obj = (UnityEngine.WWW)o;
			string ret = obj.text;
			LuaInterface.LuaDLL.lua_pushstring(L, ret);
			return 1;
		}
		catch (System.Exception e)
		{
			// A nil self fails at obj.text and is reported as indexing a nil value. Any other
			// failure, including one thrown while reading text, keeps its own message.
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index text on a nil value" : e.Message);
		}
	}
}
