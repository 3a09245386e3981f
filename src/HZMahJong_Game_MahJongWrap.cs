/// <summary>
/// Exposes HZMahJong.Game.MahJong to Lua through ToLua. Register declares the class with
/// MonoBehaviour as its base. It binds six instance methods, the __eq and __tostring metamethods,
/// and the canReset and value properties, each to a static callback in this class. Every callback
/// reads its arguments from the Lua stack at L, with the target object in slot 1, then calls the
/// matching C# member, pushes any result and returns how many values it pushed. A C# exception is
/// caught and turned into a Lua error so it does not escape into native code.
/// </summary>
public class HZMahJong_Game_MahJongWrap
{
	public static void Register(LuaInterface.LuaState L)
	{
		// BeginClass and EndClass must bracket every RegFunction and RegVar call. Naming
		// MonoBehaviour as the base ties this class to the registration made for that type.
		L.BeginClass(typeof(HZMahJong.Game.MahJong), typeof(UnityEngine.MonoBehaviour), null);
		L.RegFunction("SetValue", SetValue);
		L.RegFunction("Hide", Hide);
		L.RegFunction("Reset", Reset);
		L.RegFunction("OptStatus", OptStatus);
		L.RegFunction("SetBoxEnable", SetBoxEnable);
		L.RegFunction("SetDirection", SetDirection);
		// __eq is the Lua metamethod name for ==, so comparing two wrapped objects in Lua runs
		// op_Equality below.
		L.RegFunction("__eq", op_Equality);
		L.RegFunction("__tostring", LuaInterface.ToLua.op_ToString);
		// Properties are registered as getter and setter pairs: reading mj.value in Lua calls
		// get_value, and assigning it calls set_value.
		L.RegVar("canReset", get_canReset, set_canReset);
		L.RegVar("value", get_value, set_value);
		L.EndClass();
	}

	/// <summary>
	/// The attribute marks the static method as a native callback, which ahead-of-time compiled
	/// builds need before Lua can call it through a function pointer.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int SetValue(System.IntPtr L)
	{
		try
		{
			// The count includes self, so the Lua call mj:SetValue(5, true) passes three
			// arguments. Any other count raises a Lua error before the object is touched.
			LuaInterface.ToLua.CheckArgsCount(L, 3);
			HZMahJong.Game.MahJong obj = (HZMahJong.Game.MahJong)LuaInterface.ToLua.CheckObject(L, 1, typeof(HZMahJong.Game.MahJong));
			// luaL_checknumber yields a double, and the cast to Byte drops any fraction, so 7.9
			// becomes 7. Nothing here keeps the number within 0 to 255.
			System.Byte arg0 = (System.Byte)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
			bool arg1 = LuaInterface.LuaDLL.luaL_checkboolean(L, 3);
			obj.SetValue(arg0,arg1);
			// Returning 0 tells Lua that no result values were pushed.
			return 0;
		}
		catch (System.Exception e)
		{
			// toluaL_exception turns the caught exception into a Lua error, so the failure
			// surfaces in the calling Lua script.
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int Hide(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 1);
			HZMahJong.Game.MahJong obj = (HZMahJong.Game.MahJong)LuaInterface.ToLua.CheckObject(L, 1, typeof(HZMahJong.Game.MahJong));
			obj.Hide();
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int Reset(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 1);
			HZMahJong.Game.MahJong obj = (HZMahJong.Game.MahJong)LuaInterface.ToLua.CheckObject(L, 1, typeof(HZMahJong.Game.MahJong));
			obj.Reset();
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int OptStatus(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 2);
			HZMahJong.Game.MahJong obj = (HZMahJong.Game.MahJong)LuaInterface.ToLua.CheckObject(L, 1, typeof(HZMahJong.Game.MahJong));
			bool arg0 = LuaInterface.LuaDLL.luaL_checkboolean(L, 2);
			obj.OptStatus(arg0);
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int SetBoxEnable(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 2);
			HZMahJong.Game.MahJong obj = (HZMahJong.Game.MahJong)LuaInterface.ToLua.CheckObject(L, 1, typeof(HZMahJong.Game.MahJong));
			bool arg0 = LuaInterface.LuaDLL.luaL_checkboolean(L, 2);
			obj.SetBoxEnable(arg0);
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int SetDirection(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 3);
			HZMahJong.Game.MahJong obj = (HZMahJong.Game.MahJong)LuaInterface.ToLua.CheckObject(L, 1, typeof(HZMahJong.Game.MahJong));
			bool arg0 = LuaInterface.LuaDLL.luaL_checkboolean(L, 2);
			// GroupDirection is read with CheckObject, which raises a Lua error if slot 3 does not
			// hold that type.
			HZMahJong.Game.GroupDirection arg1 = (HZMahJong.Game.GroupDirection)LuaInterface.ToLua.CheckObject(L, 3, typeof(HZMahJong.Game.GroupDirection));
			obj.SetDirection(arg0,arg1);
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
			// ToObject accepts any value, and nil becomes null. A value that is not a
			// UnityEngine.Object fails the cast and becomes a Lua error.
			UnityEngine.Object arg0 = (UnityEngine.Object)LuaInterface.ToLua.ToObject(L, 1);
			UnityEngine.Object arg1 = (UnityEngine.Object)LuaInterface.ToLua.ToObject(L, 2);
			// Unity's == operator for UnityEngine.Object is used, so a destroyed object compares
			// equal to nil.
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
	static int get_canReset(System.IntPtr L)
	{
		// o is declared outside the try so the catch can tell whether slot 1 held nothing. When it
		// is null, obj.canReset throws, and Lua gets the nil-index message instead of the
		// exception's own text.
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			HZMahJong.Game.MahJong obj = (HZMahJong.Game.MahJong)o;
			bool ret = obj.canReset;
			LuaInterface.LuaDLL.lua_pushboolean(L, ret);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index canReset on a nil value" : e.Message);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int get_value(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			HZMahJong.Game.MahJong obj = (HZMahJong.Game.MahJong)o;
			System.Byte ret = obj.value;
			// The byte is pushed as a Lua number, so Lua always sees an integer from 0 to 255.
			LuaInterface.LuaDLL.lua_pushnumber(L, ret);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index value on a nil value" : e.Message);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int set_canReset(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			HZMahJong.Game.MahJong obj = (HZMahJong.Game.MahJong)o;
			bool arg0 = LuaInterface.LuaDLL.luaL_checkboolean(L, 2);
			obj.canReset = arg0;
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index canReset on a nil value" : e.Message);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int set_value(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			HZMahJong.Game.MahJong obj = (HZMahJong.Game.MahJong)o;
			// This uses the same truncating Byte cast as SetValue, so 3.6 is stored as 3.
			System.Byte arg0 = (System.Byte)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
			obj.value = arg0;
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index value on a nil value" : e.Message);
		}
	}
}
