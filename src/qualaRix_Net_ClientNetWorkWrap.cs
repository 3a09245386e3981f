/// <summary>
/// Exposes qualaRix.Net.ClientNetWork to Lua through the ToLua binding. Register declares the class
/// with MonoBehaviour as its base and attaches each static callback below under a Lua name. Each
/// callback reads its arguments from the Lua stack by position, calls into the C# type, pushes any
/// result and returns how many values it pushed. A C# exception is caught and passed to
/// toluaL_exception, which reports it to Lua as an error.
/// </summary>
public class qualaRix_Net_ClientNetWorkWrap
{
	public static void Register(LuaInterface.LuaState L)
	{
		// BeginClass and EndClass bracket the registrations; every RegFunction and RegVar between
		// them is attached to this class.
		L.BeginClass(typeof(qualaRix.Net.ClientNetWork), typeof(UnityEngine.MonoBehaviour));
		L.RegFunction("Init", Init);
		L.RegFunction("Create", Create);
		L.RegFunction("__eq", op_Equality);
		L.RegFunction("__tostring", LuaInterface.ToLua.op_ToString);
		L.RegVar("reciveTimesout", get_reciveTimesout, set_reciveTimesout);
		L.RegVar("moduleName", get_moduleName, set_moduleName);
		L.EndClass();
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int Init(System.IntPtr L)
	{
		try
		{
			// Exactly one argument is expected, the string for the static Init, with no instance
			// on the stack.
			LuaInterface.ToLua.CheckArgsCount(L, 1);
			System.String arg0 = LuaInterface.ToLua.CheckString(L, 1);
			qualaRix.Net.ClientNetWork o = qualaRix.Net.ClientNetWork.Init(arg0);
			LuaInterface.ToLua.Push(L, o);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int Create(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 1);
			// Slot 1 must hold the instance, so Lua calls this with colon syntax; a value of
			// another type is rejected by CheckObject.
			qualaRix.Net.ClientNetWork obj = (qualaRix.Net.ClientNetWork)LuaInterface.ToLua.CheckObject(L, 1, typeof(qualaRix.Net.ClientNetWork));
			qualaRix.ClientSocket o = obj.Create();
			LuaInterface.ToLua.PushObject(L, o);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int op_Equality(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 2);
			UnityEngine.Object obj1 = (UnityEngine.Object)LuaInterface.ToLua.ToObject(L, 1);
			UnityEngine.Object obj2 = (UnityEngine.Object)LuaInterface.ToLua.ToObject(L, 2);
			// Uses UnityEngine.Object's overloaded ==, so a destroyed object compares equal to
			// null, unlike plain reference equality.
			bool o = obj1 == obj2;
			LuaInterface.LuaDLL.lua_pushboolean(L, o);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int get_reciveTimesout(System.IntPtr L)
	{
		try
		{
			LuaInterface.LuaDLL.lua_pushnumber(L, qualaRix.Net.ClientNetWork.reciveTimesout);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int get_moduleName(System.IntPtr L)
	{
		object o = null;

		try
		{
			// An unchecked read: if slot 1 is nil, o stays null, the cast yields null, the member
			// access throws, and the catch reports an index on a nil value.
			o = LuaInterface.ToLua.ToObject(L, 1);
			qualaRix.Net.ClientNetWork obj = (qualaRix.Net.ClientNetWork)o;
			string ret = obj.moduleName;
			LuaInterface.LuaDLL.lua_pushstring(L, ret);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index moduleName on a nil value" : e.Message);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int set_reciveTimesout(System.IntPtr L)
	{
		try
		{
			// The value is in slot 2 because slot 1 holds what is being assigned to; Lua's double
			// is narrowed to float, so 0.1 is stored as the nearest float.
			float arg0 = (float)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
			qualaRix.Net.ClientNetWork.reciveTimesout = arg0;
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int set_moduleName(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			qualaRix.Net.ClientNetWork obj = (qualaRix.Net.ClientNetWork)o;
			// If slot 2 is not a string, CheckString fails after o is already set, so the error
			// carries the exception message rather than the nil-index text.
			string arg0 = LuaInterface.ToLua.CheckString(L, 2);
			obj.moduleName = arg0;
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index moduleName on a nil value" : e.Message);
		}
	}
}
