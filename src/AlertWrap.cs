/// <summary>
/// Lua bindings for Alert: the instance and the Show forms that take Lua callbacks.
/// </summary>
public class AlertWrap
{
	/// <summary>
	/// Exposes Show as a method on Alert and Instance as a property; no setter is registered for
	/// Instance, so Lua can read it but not assign it.
	/// </summary>
	public static void Register(LuaInterface.LuaState L)
	{
		L.BeginClass(typeof(Alert), typeof(System.Object));
		L.RegFunction("Show", Show);
		L.RegFunction("__tostring", LuaInterface.ToLua.op_ToString);
		L.RegVar("Instance", get_Instance, null);
		L.EndClass();
	}

	/// <summary>
	/// Chooses the Alert.Show overload from the argument count and from the type at position 3. For
	/// example, (alert, "msg", 2, f) has a number there and takes the first form, while (alert,
	/// "msg", "title", 2) fails that check and takes the second. A type or callbacks left out
	/// become 0 and null.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int Show(System.IntPtr L)
	{
		try
		{
			int count = LuaInterface.LuaDLL.lua_gettop(L);
			UnityEngine.GameObject o;

			// (message, type, yes, no) or (message, title, type, yes, no); the trailing ones may be left out.
			if (count >= 2 && count <= 5 && LuaInterface.TypeChecker.CheckTypes(L, 1, typeof(Alert), typeof(string))
				&& (count == 2 || LuaInterface.TypeChecker.CheckTypes(L, 3, typeof(int))) && LuaInterface.TypeChecker.CheckParamsType(L, typeof(LuaInterface.LuaFunction), 4, count - 3))
			{
				Alert obj = (Alert)LuaInterface.ToLua.ToObject(L, 1);
				string arg0 = LuaInterface.ToLua.ToString(L, 2);
				// The double from lua_tonumber is truncated toward zero, so a type of 1.8 arrives
				// as 1.
				int arg1 = count > 2 ? (int)LuaInterface.LuaDLL.lua_tonumber(L, 3) : 0;
				LuaInterface.LuaFunction arg2 = count > 3 ? LuaInterface.ToLua.ToLuaFunction(L, 4) : null;
				LuaInterface.LuaFunction arg3 = count > 4 ? LuaInterface.ToLua.ToLuaFunction(L, 5) : null;
				o = obj.Show(arg0, arg1, arg2, arg3);
			}
			else if (count >= 3 && count <= 6 && LuaInterface.TypeChecker.CheckTypes(L, 1, typeof(Alert), typeof(string), typeof(string))
				&& (count == 3 || LuaInterface.TypeChecker.CheckTypes(L, 4, typeof(int))) && LuaInterface.TypeChecker.CheckParamsType(L, typeof(LuaInterface.LuaFunction), 5, count - 4))
			{
				Alert obj = (Alert)LuaInterface.ToLua.ToObject(L, 1);
				string arg0 = LuaInterface.ToLua.ToString(L, 2);
				string arg1 = LuaInterface.ToLua.ToString(L, 3);
				int arg2 = count > 3 ? (int)LuaInterface.LuaDLL.lua_tonumber(L, 4) : 0;
				LuaInterface.LuaFunction arg3 = count > 4 ? LuaInterface.ToLua.ToLuaFunction(L, 5) : null;
				LuaInterface.LuaFunction arg4 = count > 5 ? LuaInterface.ToLua.ToLuaFunction(L, 6) : null;
				o = obj.Show(arg0, arg1, arg2, arg3, arg4);
			}
			else
			{
				return LuaInterface.LuaDLL.luaL_throw(L, "invalid arguments to method: Alert.Show");
			}
			// Both forms give back a GameObject, which returns to Lua as the one result this
			// function reports.
			LuaInterface.ToLua.Push(L, o);
			return 1;
		}
		catch (System.Exception e)
		{
			// Exceptions from Show or from the conversions are handed to Lua as an error instead
			// of crossing the native call.
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int get_Instance(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.PushObject(L, Alert.Instance);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}
}
