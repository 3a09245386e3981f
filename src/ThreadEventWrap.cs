/// <summary>
/// Lua bindings for ThreadEvent, the work Lua hands ThreadManager.AddEvent. evParams goes to and
/// from Lua as a table.
/// </summary>
public class ThreadEventWrap
{
	public static void Register(LuaInterface.LuaState L)
	{
		L.BeginClass(typeof(ThreadEvent), typeof(System.Object));
		L.RegFunction("New", _CreateThreadEvent);
		L.RegFunction("__tostring", LuaInterface.ToLua.op_ToString);
		L.RegVar("Key", get_Key, set_Key);
		L.RegVar("evParams", get_evParams, set_evParams);
		L.EndClass();
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int _CreateThreadEvent(System.IntPtr L)
	{
		try
		{
			// Exactly zero arguments are accepted, so New must be called with a dot. A colon would
			// pass the class table and fail the count check.
			LuaInterface.ToLua.CheckArgsCount(L, 0);
			ThreadEvent obj = new ThreadEvent();
			LuaInterface.ToLua.PushObject(L, obj);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int get_Key(System.IntPtr L)
	{
		object o = null;

		try
		{
			// Self is fetched without a type check, so a value of another type surfaces as the
			// cast's exception.
			o = LuaInterface.ToLua.ToObject(L, 1);
			ThreadEvent obj = (ThreadEvent)o;
			LuaInterface.LuaDLL.lua_pushstring(L, obj.Key);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index Key on a nil value" : e.Message);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int get_evParams(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			ThreadEvent obj = (ThreadEvent)o;
			// ToArray hands Lua a copy, so changing the returned value in Lua leaves the list
			// untouched; from Lua, evParams changes through the setter.
			LuaInterface.ToLua.Push(L, obj.evParams.ToArray());
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index evParams on a nil value" : e.Message);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int set_Key(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			ThreadEvent obj = (ThreadEvent)o;
			// Do compares this value against UpdateDownload, so any other key ends in an Error
			// NotiData.
			obj.Key = LuaInterface.ToLua.CheckString(L, 2);
			return 0;
		}
		catch (System.Exception e)
		{
			// Setters share the getters' error handling: a nil self yields the nil-index message.
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index Key on a nil value" : e.Message);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int set_evParams(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			ThreadEvent obj = (ThreadEvent)o;
			LuaInterface.LuaTable arg0 = LuaInterface.ToLua.CheckLuaTable(L, 2);
			// Replaces the whole list with the table's values in order. For UpdateDownload, pass
			// {url, path}, which become evParams[0] and evParams[1].
			obj.evParams = new System.Collections.Generic.List<object>(arg0.ToArray());
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index evParams on a nil value" : e.Message);
		}
	}
}
