/// <summary>
/// Exposes the LoadProgress class to Lua scripts through ToLua bindings. Register runs once against
/// a LuaState and maps each Lua-visible name to a static callback here; it also maps the static
/// fields CreatePanelMsg, _instance and Instance. Each callback reads its arguments from the Lua
/// stack, checks their count and types, and forwards them to the matching LoadProgress member. It
/// returns how many results it pushed back, which is 0 for methods and 1 for constructors and
/// getters. Any .NET exception is caught and handed to toluaL_exception, so it reaches Lua as an
/// error.
/// </summary>
public class LoadProgressWrap {
	public LoadProgressWrap() {}

	/// <summary>
	/// All registrations must sit between BeginClass and EndClass, which opens and seals the class
	/// table. Passing null as a setter makes CreatePanelMsg and Instance read-only from Lua, while
	/// _instance stays writable.
	/// </summary>
	public static void Register(LuaInterface.LuaState L) {
		L.BeginClass(typeof(LoadProgress), typeof(object), null);
		L.RegFunction("Open", new LuaInterface.LuaCSFunction(Open));
		L.RegFunction("ChangeShaiziState", new LuaInterface.LuaCSFunction(ChangeShaiziState));
		L.RegFunction("ShowMessage", new LuaInterface.LuaCSFunction(ShowMessage));
		L.RegFunction("ShowProgress", new LuaInterface.LuaCSFunction(ShowProgress));
		L.RegFunction("Close", new LuaInterface.LuaCSFunction(Close));
		L.RegFunction("New", new LuaInterface.LuaCSFunction(_CreateLoadProgress));
		L.RegFunction("__tostring", new LuaInterface.LuaCSFunction(LuaInterface.ToLua.op_ToString));
		L.RegVar("CreatePanelMsg", new LuaInterface.LuaCSFunction(get_CreatePanelMsg), null);
		L.RegVar("_instance", new LuaInterface.LuaCSFunction(get__instance), new LuaInterface.LuaCSFunction(set__instance));
		L.RegVar("Instance", new LuaInterface.LuaCSFunction(get_Instance), null);
		L.EndClass();
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int _CreateLoadProgress(System.IntPtr L) {
		try {
			int count = LuaInterface.LuaDLL.lua_gettop(L);

			if (count == 0) {
				LoadProgress obj = new LoadProgress();
				LuaInterface.ToLua.PushObject(L, obj);
				return 1;
			} else {
				return LuaInterface.LuaDLL.luaL_throw(L, "invalid arguments to ctor method: LoadProgress.New");
			}
		} catch (System.Exception e) {
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int Open(System.IntPtr L) {
		try {
			LuaInterface.ToLua.CheckArgsCount(L, 3);
			LoadProgress obj = (LoadProgress)LuaInterface.ToLua.CheckObject(L, 1, typeof(LoadProgress));
			System.Boolean arg0 = LuaInterface.LuaDLL.luaL_checkboolean(L, 2);
			System.Single arg1 = (float)LuaInterface.LuaDLL.luaL_checknumber(L, 3);
			obj.Open(arg0, arg1);
			return 0;
		} catch (System.Exception e) {
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int ChangeShaiziState(System.IntPtr L) {
		try {
			LuaInterface.ToLua.CheckArgsCount(L, 2);
			LoadProgress obj = (LoadProgress)LuaInterface.ToLua.CheckObject(L, 1, typeof(LoadProgress));
			System.Boolean arg0 = LuaInterface.LuaDLL.luaL_checkboolean(L, 2);
			obj.ChangeShaiziState(arg0);
			return 0;
		} catch (System.Exception e) {
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int ShowMessage(System.IntPtr L) {
		try {
			LuaInterface.ToLua.CheckArgsCount(L, 2);
			LoadProgress obj = (LoadProgress)LuaInterface.ToLua.CheckObject(L, 1, typeof(LoadProgress));
			string arg0 = LuaInterface.ToLua.CheckString(L, 2);
			obj.ShowMessage(arg0);
			return 0;
		} catch (System.Exception e) {
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int ShowProgress(System.IntPtr L) {
		try {
			int count = LuaInterface.LuaDLL.lua_gettop(L);

			if (count == 2 && LuaInterface.TypeChecker.CheckTypes(L, 1, typeof(LoadProgress), typeof(System.Single))) {
				// The unchecked ToObject and lua_tonumber calls are only reached after CheckTypes
				// has already matched every slot.
				LoadProgress obj = (LoadProgress)LuaInterface.ToLua.ToObject(L, 1);
				System.Single arg0 = (float)LuaInterface.LuaDLL.lua_tonumber(L, 2);
				obj.ShowProgress(arg0);
				return 0;
			} else if (count == 3 && LuaInterface.TypeChecker.CheckTypes(L, 1, typeof(LoadProgress), typeof(string), typeof(System.Single))) {
				LoadProgress obj = (LoadProgress)LuaInterface.ToLua.ToObject(L, 1);
				string arg0 = LuaInterface.ToLua.ToString(L, 2);
				System.Single arg1 = (float)LuaInterface.LuaDLL.lua_tonumber(L, 3);
				obj.ShowProgress(arg0, arg1);
				return 0;
			} else {
				return LuaInterface.LuaDLL.luaL_throw(L, "invalid arguments to method: LoadProgress.ShowProgress");
			}
		} catch (System.Exception e) {
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int Close(System.IntPtr L) {
		try {
			// Only the instance itself may be passed.
			LuaInterface.ToLua.CheckArgsCount(L, 1);
			LoadProgress obj = (LoadProgress)LuaInterface.ToLua.CheckObject(L, 1, typeof(LoadProgress));
			obj.Close();
			return 0;
		} catch (System.Exception e) {
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int get_CreatePanelMsg(System.IntPtr L) {
		try {
			LuaInterface.LuaDLL.lua_pushstring(L, LoadProgress.CreatePanelMsg);
			return 1;
		} catch (System.Exception e) {
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int get__instance(System.IntPtr L) {
		try {
			LuaInterface.ToLua.PushObject(L, LoadProgress._instance);
			return 1;
		} catch (System.Exception e) {
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int get_Instance(System.IntPtr L) {
		try {
			LuaInterface.ToLua.PushObject(L, LoadProgress.Instance);
			return 1;
		} catch (System.Exception e) {
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int set__instance(System.IntPtr L) {
		try {
			LoadProgress arg0 = (LoadProgress)LuaInterface.ToLua.CheckObject(L, 2, typeof(LoadProgress));
			LoadProgress._instance = arg0;
			return 0;
		} catch (System.Exception e) {
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}
}
