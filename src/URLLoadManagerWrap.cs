/// <summary>
/// Lua bindings for URLLoadManager: the instance and Load, which takes the request as a Lua table.
/// </summary>
public class URLLoadManagerWrap
{
	public static void Register(LuaInterface.LuaState L)
	{
		L.BeginClass(typeof(URLLoadManager), typeof(System.Object));
		L.RegFunction("Load", Load);
		L.RegFunction("__tostring", LuaInterface.ToLua.op_ToString);
		// Instance has no setter, so it is read-only from Lua.
		L.RegVar("Instance", get_Instance, null);
		L.EndClass();
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int Load(System.IntPtr L)
	{
		try
		{
			// Exactly two arguments are accepted: self, checked to be a URLLoadManager, and a
			// table. Load is therefore called with a colon and a single table.
			LuaInterface.ToLua.CheckArgsCount(L, 2);
			URLLoadManager obj = (URLLoadManager)LuaInterface.ToLua.CheckObject(L, 1, typeof(URLLoadManager));
			LuaInterface.LuaTable arg0 = LuaInterface.ToLua.CheckLuaTable(L, 2);
			obj.Load(arg0);
			// Nothing is pushed, so the Lua call returns no values.
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int get_Instance(System.IntPtr L)
	{
		try
		{
			// Instance is read again on every access instead of being cached.
			LuaInterface.ToLua.PushObject(L, URLLoadManager.Instance);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}
}
