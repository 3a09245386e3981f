/// <summary>
/// Exposes LuaFramework.SoundManager to Lua scripts. Register declares the class and binds each
/// script-visible name to a static callback. Each callback reads its arguments from the Lua stack,
/// where slot 1 holds the SoundManager instance passed by a colon call. It converts them to C#
/// types, forwards them to the matching SoundManager method and returns how many values it pushed
/// back. Init and Pause pick an overload by argument count and types, while the other methods
/// demand an exact count. C# exceptions are caught and turned into Lua errors.
/// </summary>
public class LuaFramework_SoundManagerWrap
{
	public static void Register(LuaInterface.LuaState L)
	{
		// BeginClass must come before every RegFunction and EndClass must close the block; Manager
		// is given as the base type of the Lua class.
		L.BeginClass(typeof(LuaFramework.SoundManager), typeof(Manager));
		L.RegFunction("Init", Init);
		L.RegFunction("AddClips", AddClips);
		L.RegFunction("PlaySound", PlaySound);
		L.RegFunction("PlayMusic", PlayMusic);
		L.RegFunction("SetMusicState", SetMusicState);
		L.RegFunction("SetSoundState", SetSoundState);
		L.RegFunction("SetVolumes", SetVolumes);
		L.RegFunction("SetSoundVolumes", SetSoundVolumes);
		L.RegFunction("SetMusicVolumes", SetMusicVolumes);
		L.RegFunction("Pause", Pause);
		L.RegFunction("Begin", Begin);
		// Binding __eq makes Lua's == on two SoundManager values run op_Equality below, and
		// __tostring uses ToLua's generic formatter.
		L.RegFunction("__eq", op_Equality);
		L.RegFunction("__tostring", LuaInterface.ToLua.op_ToString);
		L.EndClass();
	}

	/// <summary>
	/// The attribute marks the static method as a callback the native Lua library can invoke, which
	/// ahead-of-time compiled platforms require.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int Init(System.IntPtr L)
	{
		try
		{
			// lua_gettop counts every stack slot including the instance, so obj:Init(name) gives 2
			// and obj:Init(name, a, b) gives 4.
			int count = LuaInterface.LuaDLL.lua_gettop(L);

			// CheckTypes tests types from slot 1 onward without raising, so a mismatch just falls
			// through to the next branch, and the unchecked ToObject and ToString reads inside can
			// rely on it.
			if (count == 2 && LuaInterface.TypeChecker.CheckTypes<LuaFramework.SoundManager, string>(L, 1))
			{
				LuaFramework.SoundManager obj = (LuaFramework.SoundManager)LuaInterface.ToLua.ToObject(L, 1);
				string arg0 = LuaInterface.ToLua.ToString(L, 2);
				obj.Init(arg0);
				return 0;
			}
			else if (count == 4 && LuaInterface.TypeChecker.CheckTypes<LuaFramework.SoundManager, string, float, float>(L, 1))
			{
				LuaFramework.SoundManager obj = (LuaFramework.SoundManager)LuaInterface.ToLua.ToObject(L, 1);
				string arg0 = LuaInterface.ToLua.ToString(L, 2);
				// lua_tonumber yields a double, which is narrowed to float for the overload.
				float arg1 = (float)LuaInterface.LuaDLL.lua_tonumber(L, 3);
				float arg2 = (float)LuaInterface.LuaDLL.lua_tonumber(L, 4);
				obj.Init(arg0, arg1, arg2);
				return 0;
			}

			// Reached when no count and type combination matches, for example three arguments or a
			// number in slot 2; raises a Lua error naming the method.
			return LuaInterface.LuaDLL.luaL_throw(L, "invalid arguments to method: LuaFramework.SoundManager.Init");
		}
		catch (System.Exception e)
		{
			// Turns any C# exception, including one thrown inside SoundManager.Init, into a Lua
			// error instead of letting it unwind through native frames.
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int AddClips(System.IntPtr L)
	{
		try
		{
			// CheckArgsCount raises a Lua error unless exactly two values are on the stack: the
			// instance plus one string.
			LuaInterface.ToLua.CheckArgsCount(L, 2);

			// Unlike ToObject, CheckObject raises an error when slot 1 is not a SoundManager, so
			// the cast that follows does not meet a wrong type.
			LuaFramework.SoundManager obj = (LuaFramework.SoundManager)LuaInterface.ToLua.CheckObject(L, 1, typeof(LuaFramework.SoundManager));
			string arg0 = LuaInterface.ToLua.CheckString(L, 2);
			obj.AddClips(arg0);
			// Returning 0 tells Lua the call produced no results.
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int PlaySound(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 2);

			LuaFramework.SoundManager obj = (LuaFramework.SoundManager)LuaInterface.ToLua.CheckObject(L, 1, typeof(LuaFramework.SoundManager));
			string arg0 = LuaInterface.ToLua.CheckString(L, 2);
			obj.PlaySound(arg0);
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int PlayMusic(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 2);

			LuaFramework.SoundManager obj = (LuaFramework.SoundManager)LuaInterface.ToLua.CheckObject(L, 1, typeof(LuaFramework.SoundManager));
			string arg0 = LuaInterface.ToLua.CheckString(L, 2);
			obj.PlayMusic(arg0);
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int SetMusicState(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 2);

			LuaFramework.SoundManager obj = (LuaFramework.SoundManager)LuaInterface.ToLua.CheckObject(L, 1, typeof(LuaFramework.SoundManager));
			// The boolean in slot 2 is read with a checking call, so a value of another type
			// raises a Lua error before SetMusicState runs.
			bool arg0 = LuaInterface.LuaDLL.luaL_checkboolean(L, 2);
			obj.SetMusicState(arg0);
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int SetSoundState(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 2);

			LuaFramework.SoundManager obj = (LuaFramework.SoundManager)LuaInterface.ToLua.CheckObject(L, 1, typeof(LuaFramework.SoundManager));
			bool arg0 = LuaInterface.LuaDLL.luaL_checkboolean(L, 2);
			obj.SetSoundState(arg0);
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int SetVolumes(System.IntPtr L)
	{
		try
		{
			// Three slots are required: the instance and two numbers, each read with
			// luaL_checknumber, which errors on non-numeric values, then narrowed from double to
			// float.
			LuaInterface.ToLua.CheckArgsCount(L, 3);

			LuaFramework.SoundManager obj = (LuaFramework.SoundManager)LuaInterface.ToLua.CheckObject(L, 1, typeof(LuaFramework.SoundManager));
			float arg0 = (float)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
			float arg1 = (float)LuaInterface.LuaDLL.luaL_checknumber(L, 3);
			obj.SetVolumes(arg0, arg1);
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int SetSoundVolumes(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 2);

			LuaFramework.SoundManager obj = (LuaFramework.SoundManager)LuaInterface.ToLua.CheckObject(L, 1, typeof(LuaFramework.SoundManager));
			float arg0 = (float)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
			obj.SetSoundVolumes(arg0);
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int SetMusicVolumes(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 2);

			LuaFramework.SoundManager obj = (LuaFramework.SoundManager)LuaInterface.ToLua.CheckObject(L, 1, typeof(LuaFramework.SoundManager));
			float arg0 = (float)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
			obj.SetMusicVolumes(arg0);
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int Pause(System.IntPtr L)
	{
		try
		{
			int count = LuaInterface.LuaDLL.lua_gettop(L);

			// obj:Pause() leaves one slot and selects the parameterless overload; obj:Pause(n)
			// leaves two and selects the int overload.
			if (count == 1 && LuaInterface.TypeChecker.CheckTypes<LuaFramework.SoundManager>(L, 1))
			{
				LuaFramework.SoundManager obj = (LuaFramework.SoundManager)LuaInterface.ToLua.ToObject(L, 1);
				obj.Pause();
				return 0;
			}
			else if (count == 2 && LuaInterface.TypeChecker.CheckTypes<LuaFramework.SoundManager, int>(L, 1))
			{
				LuaFramework.SoundManager obj = (LuaFramework.SoundManager)LuaInterface.ToLua.ToObject(L, 1);
				// The cast truncates the double toward zero, so obj:Pause(2.7) calls Pause(2).
				int arg0 = (int)LuaInterface.LuaDLL.lua_tonumber(L, 2);
				obj.Pause(arg0);
				return 0;
			}

			// Any other shape, such as a string in slot 2 or three arguments, ends here with a Lua
			// error.
			return LuaInterface.LuaDLL.luaL_throw(L, "invalid arguments to method: LuaFramework.SoundManager.Pause");
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int Begin(System.IntPtr L)
	{
		try
		{
			// Begin takes nothing but the instance, so any extra argument fails this count check.
			LuaInterface.ToLua.CheckArgsCount(L, 1);

			LuaFramework.SoundManager obj = (LuaFramework.SoundManager)LuaInterface.ToLua.CheckObject(L, 1, typeof(LuaFramework.SoundManager));
			obj.Begin();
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

			// Lua passes both operands of == to __eq; they are compared as UnityEngine.Object,
			// whose == also treats a destroyed object as equal to null.
			UnityEngine.Object obj1 = (UnityEngine.Object)LuaInterface.ToLua.ToObject(L, 1);
			UnityEngine.Object obj2 = (UnityEngine.Object)LuaInterface.ToLua.ToObject(L, 2);
			bool o = obj1 == obj2;
			LuaInterface.LuaDLL.lua_pushboolean(L, o);
			// Returns 1 because exactly one boolean was pushed.
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}
}
