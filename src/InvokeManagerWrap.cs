/// <summary>
/// Exposes InvokeManager to Lua through ToLua so Lua code can schedule, repeat and cancel delayed
/// calls. Register binds the static Get, the instance scheduling methods, __eq, __tostring and the
/// isPause property to static callbacks here. Get is the usual entry point: it takes a GameObject
/// and pushes the InvokeManager returned for it, and Lua then passes that object as self to the
/// other calls. Each callback validates its arguments on the Lua stack, forwards them to
/// InvokeManager and converts any thrown exception into a Lua error. CancelInvokeMethod is the one
/// overloaded entry, and it is resolved at call time by argument count and types.
/// </summary>
public class InvokeManagerWrap
{
	public static void Register(LuaInterface.LuaState L)
	{
		// This must be paired with the EndClass call below. Everything registered between the two
		// belongs to InvokeManager, whose base is MonoBehaviour.
		L.BeginClass(typeof(InvokeManager), typeof(UnityEngine.MonoBehaviour), null);
		L.RegFunction("Get", Get);
		L.RegFunction("InvokeMethod", InvokeMethod);
		L.RegFunction("InvokeMethodOverride", InvokeMethodOverride);
		L.RegFunction("CancelInvokeMethod", CancelInvokeMethod);
		L.RegFunction("InvokeRepeatingMethod", InvokeRepeatingMethod);
		L.RegFunction("CancelInvokeRepeatingMethod", CancelInvokeRepeatingMethod);
		L.RegFunction("InvokeAction", InvokeAction);
		L.RegFunction("__eq", op_Equality);
		L.RegFunction("__tostring", LuaInterface.ToLua.op_ToString);
		L.RegVar("isPause", get_isPause, set_isPause);
		L.EndClass();
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int Get(System.IntPtr L)
	{
		try
		{
			// Get is static, so its only argument is the GameObject in slot 1. CheckUnityObject
			// raises a Lua error if that slot holds anything else.
			LuaInterface.ToLua.CheckArgsCount(L, 1);
			UnityEngine.GameObject arg0 = (UnityEngine.GameObject)LuaInterface.ToLua.CheckUnityObject(L, 1, typeof(UnityEngine.GameObject));
			InvokeManager o = InvokeManager.Get(arg0);
			// Whatever InvokeManager.Get returns is pushed, giving Lua exactly one return value.
			LuaInterface.ToLua.Push(L, o);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int InvokeMethod(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 3);
			InvokeManager obj = (InvokeManager)LuaInterface.ToLua.CheckObject(L, 1, typeof(InvokeManager));
			// CheckLuaFunction requires slot 2 to be a Lua function and raises a Lua error
			// otherwise.
			LuaInterface.LuaFunction arg0 = LuaInterface.ToLua.CheckLuaFunction(L, 2);
			// The delay arrives as a Lua number, a double, and is narrowed to float.
			float arg1 = (float)LuaInterface.LuaDLL.luaL_checknumber(L, 3);
			obj.InvokeMethod(arg0,arg1);
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int InvokeMethodOverride(System.IntPtr L)
	{
		try
		{
			// This takes the same self, function and delay arguments as InvokeMethod; only the
			// InvokeManager method that is called differs.
			LuaInterface.ToLua.CheckArgsCount(L, 3);
			InvokeManager obj = (InvokeManager)LuaInterface.ToLua.CheckObject(L, 1, typeof(InvokeManager));
			LuaInterface.LuaFunction arg0 = LuaInterface.ToLua.CheckLuaFunction(L, 2);
			float arg1 = (float)LuaInterface.LuaDLL.luaL_checknumber(L, 3);
			obj.InvokeMethodOverride(arg0,arg1);
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int CancelInvokeMethod(System.IntPtr L)
	{
		try
		{
			// lua_gettop counts every argument including self. mgr:CancelInvokeMethod() gives 1
			// and takes the first branch; mgr:CancelInvokeMethod(fn) gives 2 and takes the second.
			int count = LuaInterface.LuaDLL.lua_gettop(L);

			// CheckTypes only inspects the types and returns a result, so a mismatch falls through
			// to the next branch instead of raising an error.
			if (count == 1 && LuaInterface.TypeChecker.CheckTypes(L, 1, typeof(InvokeManager)))
			{
				InvokeManager obj = (InvokeManager)LuaInterface.ToLua.ToObject(L, 1);
				obj.CancelInvokeMethod();
				return 0;
			}
			else if (count == 2 && LuaInterface.TypeChecker.CheckTypes(L, 1, typeof(InvokeManager), typeof(LuaInterface.LuaFunction)))
			{
				InvokeManager obj = (InvokeManager)LuaInterface.ToLua.ToObject(L, 1);
				LuaInterface.LuaFunction arg0 = LuaInterface.ToLua.ToLuaFunction(L, 2);
				obj.CancelInvokeMethod(arg0);
				return 0;
			}
			// This is reached when no branch matched, for example with three arguments or a second
			// argument that is not a function. luaL_throw raises a Lua error naming the method.
			return LuaInterface.LuaDLL.luaL_throw(L, "invalid arguments to method: InvokeManager.CancelInvokeMethod");
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int InvokeRepeatingMethod(System.IntPtr L)
	{
		try
		{
			// The four arguments are self, the function and two numbers. Both numbers are narrowed
			// to float and passed in order to InvokeRepeatingMethod.
			LuaInterface.ToLua.CheckArgsCount(L, 4);
			InvokeManager obj = (InvokeManager)LuaInterface.ToLua.CheckObject(L, 1, typeof(InvokeManager));
			LuaInterface.LuaFunction arg0 = LuaInterface.ToLua.CheckLuaFunction(L, 2);
			float arg1 = (float)LuaInterface.LuaDLL.luaL_checknumber(L, 3);
			float arg2 = (float)LuaInterface.LuaDLL.luaL_checknumber(L, 4);
			obj.InvokeRepeatingMethod(arg0,arg1,arg2);
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int CancelInvokeRepeatingMethod(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 1);
			InvokeManager obj = (InvokeManager)LuaInterface.ToLua.CheckObject(L, 1, typeof(InvokeManager));
			obj.CancelInvokeRepeatingMethod();
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int InvokeAction(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 3);
			InvokeManager obj = (InvokeManager)LuaInterface.ToLua.CheckObject(L, 1, typeof(InvokeManager));
			System.Action arg0 = null;
			// Slot 2 may hold either a Lua function or an existing System.Action object, so its
			// Lua type decides how the delegate is obtained.
			LuaInterface.LuaTypes funcType2 = LuaInterface.LuaDLL.lua_type(L, 2);

			if (funcType2 != LuaInterface.LuaTypes.LUA_TFUNCTION)
			{
				 // When slot 2 is not a Lua function, CheckObject requires a System.Action object
				 // there and raises a Lua error otherwise.
				 arg0 = (System.Action)LuaInterface.ToLua.CheckObject(L, 2, typeof(System.Action));
			}
			else
			{
				LuaInterface.LuaFunction func = LuaInterface.ToLua.ToLuaFunction(L, 2);
				// DelegateFactory wraps the Lua function in a System.Action, so InvokeManager can
				// call it like any C# delegate.
				arg0 = DelegateFactory.CreateDelegate(typeof(System.Action), func) as System.Action;
			}

			// The delay is read only after the delegate is built and is narrowed from double to
			// float.
			float arg1 = (float)LuaInterface.LuaDLL.luaL_checknumber(L, 3);
			obj.InvokeAction(arg0,arg1);
			return 0;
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
			// ToObject accepts any value, and nil stays null. An argument that is not a
			// UnityEngine.Object fails the cast and becomes a Lua error.
			UnityEngine.Object arg0 = (UnityEngine.Object)LuaInterface.ToLua.ToObject(L, 1);
			UnityEngine.Object arg1 = (UnityEngine.Object)LuaInterface.ToLua.ToObject(L, 2);
			// Unity's == for UnityEngine.Object treats a destroyed manager as equal to nil.
			bool o = arg0==arg1;
			LuaInterface.LuaDLL.lua_pushboolean(L, o);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int get_isPause(System.IntPtr L)
	{
		// o is declared outside the try so the catch can report the nil-index message when slot 1
		// held no object. Otherwise the catch uses the exception's own text.
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			InvokeManager obj = (InvokeManager)o;
			bool ret = obj.isPause;
			LuaInterface.LuaDLL.lua_pushboolean(L, ret);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index isPause on a nil value" : e.Message);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int set_isPause(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			InvokeManager obj = (InvokeManager)o;
			// luaL_checkboolean requires slot 2 to be a boolean, so the assignment below runs only
			// with a valid value.
			bool arg0 = LuaInterface.LuaDLL.luaL_checkboolean(L, 2);
			obj.isPause = arg0;
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index isPause on a nil value" : e.Message);
		}
	}
}
