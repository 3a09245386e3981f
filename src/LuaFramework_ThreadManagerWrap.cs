/// <summary>
/// Exposes LuaFramework.ThreadManager to Lua with AddEvent, __eq and __tostring. Like the other
/// wrappers, it keeps the instance in slot 1, turns exceptions into Lua errors and returns the
/// number of pushed results.
/// </summary>
public class LuaFramework_ThreadManagerWrap
{
	public static void Register(LuaInterface.LuaState L)
	{
		L.BeginClass(typeof(LuaFramework.ThreadManager), typeof(Manager));
		L.RegFunction("AddEvent", AddEvent);
		L.RegFunction("__eq", op_Equality);
		L.RegFunction("__tostring", LuaInterface.ToLua.op_ToString);
		L.EndClass();
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int AddEvent(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 3);

			LuaFramework.ThreadManager obj = (LuaFramework.ThreadManager)LuaInterface.ToLua.CheckObject(L, 1, typeof(LuaFramework.ThreadManager));
			ThreadEvent arg0 = (ThreadEvent)LuaInterface.ToLua.CheckObject(L, 2, typeof(ThreadEvent));
			System.Action<NotiData> arg1 = null;

			// The third argument may be a plain Lua function or an existing Action<NotiData>, and
			// its Lua type decides how the delegate is obtained.
			LuaInterface.LuaTypes funcType3 = LuaInterface.LuaDLL.lua_type(L, 3);

			if (funcType3 != LuaInterface.LuaTypes.LUA_TFUNCTION)
			{
				// A value that is not a Lua function must already be an Action<NotiData>,
				// otherwise CheckObject raises a Lua error.
				arg1 = (System.Action<NotiData>)LuaInterface.ToLua.CheckObject(L, 3, typeof(System.Action<NotiData>));
			}
			else
			{
				LuaInterface.LuaFunction func = LuaInterface.ToLua.ToLuaFunction(L, 3);
				// DelegateFactory wraps the Lua function so ThreadManager can invoke it as an
				// ordinary Action<NotiData>.
				arg1 = DelegateFactory.CreateDelegate(typeof(System.Action<NotiData>), func) as System.Action<NotiData>;
			}

			obj.AddEvent(arg0, arg1);
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int op_Equality(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 2);

			UnityEngine.Object obj1 = (UnityEngine.Object)LuaInterface.ToLua.ToObject(L, 1);
			UnityEngine.Object obj2 = (UnityEngine.Object)LuaInterface.ToLua.ToObject(L, 2);
			// UnityEngine.Object's == decides the result, so a destroyed object compares equal to
			// null, and one boolean is returned to Lua.
			bool o = obj1 == obj2;
			LuaInterface.LuaDLL.lua_pushboolean(L, o);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}
}
