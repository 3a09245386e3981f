/// <summary>
/// Lua bindings for ClientSocket, the connection that ClientNetWork.Create hands to Lua.
/// </summary>
public class qualaRix_ClientSocketWrap
{
	public static void Register(LuaInterface.LuaState L)
	{
		L.BeginClass(typeof(qualaRix.ClientSocket), typeof(System.Object));
		L.RegFunction("New", _CreatequalaRix_ClientSocket);
		L.RegFunction("Connect", Connect);
		L.RegFunction("SendData", SendData);
		L.RegFunction("SendEmptyData", SendEmptyData);
		L.RegFunction("CloseConnect", CloseConnect);
		L.RegFunction("__tostring", LuaInterface.ToLua.op_ToString);
		L.RegVar("isConnecting", get_isConnecting, set_isConnecting);
		L.EndClass();
	}
	/// <summary>
	/// Every entry point is a static method with this attribute so that native Lua can call it.
	/// Each returns the number of values it pushed.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int _CreatequalaRix_ClientSocket(System.IntPtr L)
	{
		try
		{
			// Exactly one string argument is accepted and passed unchanged to the ClientSocket
			// constructor, so New is called with a dot.
			LuaInterface.ToLua.CheckArgsCount(L, 1);
			string arg0 = LuaInterface.ToLua.CheckString(L, 1);
			qualaRix.ClientSocket obj = new qualaRix.ClientSocket(arg0);
			LuaInterface.ToLua.PushObject(L, obj);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int Connect(System.IntPtr L)
	{
		try
		{
			// Takes self, a string and a number. The number is truncated to int, so both 8080.0
			// and 8080.9 reach Connect as 8080.
			LuaInterface.ToLua.CheckArgsCount(L, 3);
			qualaRix.ClientSocket obj = (qualaRix.ClientSocket)LuaInterface.ToLua.CheckObject(L, 1, typeof(qualaRix.ClientSocket));
			string arg0 = LuaInterface.ToLua.CheckString(L, 2);
			int arg1 = (int)LuaInterface.LuaDLL.luaL_checknumber(L, 3);
			obj.Connect(arg0, arg1);
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int SendData(System.IntPtr L)
	{
		try
		{
			// The form is chosen by the argument count first, self included: 2, 4 and 5 arguments
			// map to the three forms, and any other count throws.
			int count = LuaInterface.LuaDLL.lua_gettop(L);

			// Three forms: (DataBase), (ip, port, DataBase) sent once connected, and (mainID, subID, bytes, len).
			if (count == 2 && LuaInterface.TypeChecker.CheckTypes(L, 1, typeof(qualaRix.ClientSocket), typeof(qualaRix.Data.DataBase)))
			{
				qualaRix.ClientSocket obj = (qualaRix.ClientSocket)LuaInterface.ToLua.ToObject(L, 1);
				// CheckTypes has already verified both values, so ToObject converts them without a
				// further check.
				qualaRix.Data.DataBase arg0 = (qualaRix.Data.DataBase)LuaInterface.ToLua.ToObject(L, 2);
				obj.SendData(arg0);
				return 0;
			}
			else if (count == 4 && LuaInterface.TypeChecker.CheckTypes(L, 1, typeof(qualaRix.ClientSocket), typeof(string), typeof(int), typeof(qualaRix.Data.DataBase)))
			{
				qualaRix.ClientSocket obj = (qualaRix.ClientSocket)LuaInterface.ToLua.ToObject(L, 1);
				string arg0 = LuaInterface.ToLua.ToString(L, 2);
				// The port number is truncated to int, as in Connect.
				int arg1 = (int)LuaInterface.LuaDLL.lua_tonumber(L, 3);
				qualaRix.Data.DataBase arg2 = (qualaRix.Data.DataBase)LuaInterface.ToLua.ToObject(L, 4);
				obj.SendData(arg0, arg1, arg2);
				return 0;
			}
			else if (count == 5 && LuaInterface.TypeChecker.CheckTypes(L, 1, typeof(qualaRix.ClientSocket), typeof(ushort), typeof(ushort)))
			{
				qualaRix.ClientSocket obj = (qualaRix.ClientSocket)LuaInterface.ToLua.ToObject(L, 1);
				ushort arg0 = (ushort)LuaInterface.LuaDLL.lua_tonumber(L, 2);
				ushort arg1 = (ushort)LuaInterface.LuaDLL.lua_tonumber(L, 3);
				// Only self and the two IDs were type-checked above. The buffer and the length are
				// checked as they are read and raise an error on a mismatch.
				byte[] arg2 = LuaInterface.ToLua.CheckByteBuffer(L, 4);
				// The length is truncated to ushort and passed with the buffer to SendData as a
				// separate value.
				ushort arg3 = (ushort)LuaInterface.LuaDLL.luaL_checknumber(L, 5);
				obj.SendData(arg0, arg1, arg2, arg3);
				return 0;
			}
			else
			{
				// Also reached for counts 2, 4 or 5 when the types do not match, as in
				// socket:SendData("x", 2, buf, n), where a string stands in place of an ID.
				return LuaInterface.LuaDLL.luaL_throw(L, "invalid arguments to method: qualaRix.ClientSocket.SendData");
			}
		}
		catch (System.Exception e)
		{
			// Exceptions thrown by SendData itself also end here and reach Lua as errors.
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int SendEmptyData(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 3);
			qualaRix.ClientSocket obj = (qualaRix.ClientSocket)LuaInterface.ToLua.CheckObject(L, 1, typeof(qualaRix.ClientSocket));
			// Both IDs are required numbers, truncated to ushort, so 3.7 becomes 3.
			ushort arg0 = (ushort)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
			ushort arg1 = (ushort)LuaInterface.LuaDLL.luaL_checknumber(L, 3);
			obj.SendEmptyData(arg0, arg1);
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int CloseConnect(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 1);
			qualaRix.ClientSocket obj = (qualaRix.ClientSocket)LuaInterface.ToLua.CheckObject(L, 1, typeof(qualaRix.ClientSocket));
			// Lua gets no return value, so the outcome of closing is not reported back.
			obj.CloseConnect();
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int get_isConnecting(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			qualaRix.ClientSocket obj = (qualaRix.ClientSocket)o;
			bool ret = obj.isConnecting;
			LuaInterface.LuaDLL.lua_pushboolean(L, ret);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index isConnecting on a nil value" : e.Message);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int set_isConnecting(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			qualaRix.ClientSocket obj = (qualaRix.ClientSocket)o;
			// isConnecting can be written from Lua, so Lua code can change the flag without
			// calling Connect or CloseConnect.
			bool arg0 = LuaInterface.LuaDLL.luaL_checkboolean(L, 2);
			obj.isConnecting = arg0;
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index isConnecting on a nil value" : e.Message);
		}
	}
}
