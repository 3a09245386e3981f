/// <summary>
/// Lua bindings for NotiData, what a ThreadManager callback receives.
/// </summary>
public class NotiDataWrap
{
	public static void Register(LuaInterface.LuaState L)
	{
		// Besides __tostring, the two fields are the whole Lua surface. Both are read-only and no
		// New is registered, so Lua can neither construct nor change a NotiData.
		L.BeginClass(typeof(NotiData), typeof(System.Object));
		L.RegFunction("__tostring", LuaInterface.ToLua.op_ToString);
		L.RegVar("evName", get_evName, null);
		L.RegVar("evParam", get_evParam, null);
		L.EndClass();
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int get_evName(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			NotiData obj = (NotiData)o;
			LuaInterface.LuaDLL.lua_pushstring(L, obj.evName);
			return 1;
		}
		catch (System.Exception e)
		{
			// A nil self casts to null and then throws at the field access, which is reported as
			// indexing a nil value. A self of another type reports the InvalidCastException's own
			// message.
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index evName on a nil value" : e.Message);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int get_evParam(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			NotiData obj = (NotiData)o;
			// evParam is pushed according to its runtime type, whether it holds a path or an error
			// message.
			LuaInterface.ToLua.Push(L, obj.evParam);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index evParam on a nil value" : e.Message);
		}
	}
}
