/// <summary>
/// Exposes qualaRix.Net.ClientShortNetWork to Lua in the same way, declaring ClientNetWork as its
/// base so members registered by the base wrapper can be reached on instances of this class. It
/// adds the static InIt factory and Remove, which takes a ClientSocket such as one returned by
/// Create.
/// </summary>
public class qualaRix_Net_ClientShortNetWorkWrap
{
	public static void Register(LuaInterface.LuaState L)
	{
		L.BeginClass(typeof(qualaRix.Net.ClientShortNetWork), typeof(qualaRix.Net.ClientNetWork));
		L.RegFunction("InIt", InIt);
		L.RegFunction("Remove", Remove);
		L.RegFunction("__eq", op_Equality);
		L.RegFunction("__tostring", LuaInterface.ToLua.op_ToString);
		L.EndClass();
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int InIt(System.IntPtr L)
	{
		try
		{
			// InIt is a separate static entry from the base Init; it takes one string and pushes
			// the resulting object.
			LuaInterface.ToLua.CheckArgsCount(L, 1);
			System.String arg0 = LuaInterface.ToLua.CheckString(L, 1);
			qualaRix.Net.ClientShortNetWork o = qualaRix.Net.ClientShortNetWork.InIt(arg0);
			LuaInterface.ToLua.Push(L, o);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int Remove(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 2);
			qualaRix.Net.ClientShortNetWork obj = (qualaRix.Net.ClientShortNetWork)LuaInterface.ToLua.CheckObject(L, 1, typeof(qualaRix.Net.ClientShortNetWork));
			// Slot 1 is the instance and slot 2 the socket; a value of the wrong type in either
			// slot is rejected by CheckObject before Remove runs.
			qualaRix.ClientSocket arg0 = (qualaRix.ClientSocket)LuaInterface.ToLua.CheckObject(L, 2, typeof(qualaRix.ClientSocket));
			obj.Remove(arg0);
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
			UnityEngine.Object obj1 = (UnityEngine.Object)LuaInterface.ToLua.ToObject(L, 1);
			UnityEngine.Object obj2 = (UnityEngine.Object)LuaInterface.ToLua.ToObject(L, 2);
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
