/// <summary>
/// Lua bindings for DataBase, the packet body Lua writes before a send and reads in OnReceived.
/// byte[] values go to and from Lua as strings; arrays come back as Lua tables.
/// </summary>
public class qualaRix_Data_DataBaseWrap
{
	public static void Register(LuaInterface.LuaState L)
	{
		// Each string here is the name Lua calls on a DataBase. Renaming a string changes the Lua
		// API while the C# method keeps its name.
		L.BeginClass(typeof(qualaRix.Data.DataBase), typeof(System.Object));
		L.RegFunction("New", _CreatequalaRix_Data_DataBase);
		L.RegFunction("WriteByte", WriteByte);
		L.RegFunction("WriteBytes", WriteBytes);
		L.RegFunction("WriteInt", WriteInt);
		L.RegFunction("WriteShort", WriteShort);
		L.RegFunction("WriteLong", WriteLong);
		L.RegFunction("WriteFloat", WriteFloat);
		L.RegFunction("WriteDouble", WriteDouble);
		L.RegFunction("WriteUInt", WriteUInt);
		L.RegFunction("WriteUShort", WriteUShort);
		L.RegFunction("WriteULong", WriteULong);
		L.RegFunction("WriteString", WriteString);
		L.RegFunction("ReadByte", ReadByte);
		L.RegFunction("ReadBytes", ReadBytes);
		L.RegFunction("ReadUInt", ReadUInt);
		L.RegFunction("ReadUInts", ReadUInts);
		L.RegFunction("ReadUShort", ReadUShort);
		L.RegFunction("ReadUShorts", ReadUShorts);
		L.RegFunction("ReadULong", ReadULong);
		L.RegFunction("ReadULongs", ReadULongs);
		L.RegFunction("ReadInt", ReadInt);
		L.RegFunction("ReadInts", ReadInts);
		L.RegFunction("ReadShort", ReadShort);
		L.RegFunction("ReadShorts", ReadShorts);
		L.RegFunction("ReadLong", ReadLong);
		L.RegFunction("ReadLongs", ReadLongs);
		L.RegFunction("ReadFloat", ReadFloat);
		L.RegFunction("ReadFloats", ReadFloats);
		L.RegFunction("ReadDouble", ReadDouble);
		L.RegFunction("ReadDoubles", ReadDoubles);
		L.RegFunction("ReadIntAry", ReadIntAry);
		L.RegFunction("ReadString", ReadString);
		L.RegFunction("AutoReadString", AutoReadString);
		L.RegFunction("ReadStrings", ReadStrings);
		L.RegFunction("__tostring", LuaInterface.ToLua.op_ToString);
		// len, index and data have no setter, so Lua can read them but not assign them. mainID and
		// subID take the setters at the end of the class.
		L.RegVar("len", get_len, null);
		L.RegVar("index", get_index, null);
		L.RegVar("data", get_data, null);
		L.RegVar("mainID", get_mainID, set_mainID);
		L.RegVar("subID", get_subID, set_subID);
		L.EndClass();
	}
	/// <summary>
	/// Each function returns how many values it left for Lua: 1 for New and the readers, 0 for the
	/// writers and setters.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int _CreatequalaRix_Data_DataBase(System.IntPtr L)
	{
		try
		{
			// No type check comes before the branch. With one argument, or with four or more, New
			// throws, so New(buf) alone is an error.
			int count = LuaInterface.LuaDLL.lua_gettop(L);

			// The constructor is chosen by the argument count: none, (bytes, len) or (bytes, sourceIndex, len).
			if (count == 0)
			{
				qualaRix.Data.DataBase obj = new qualaRix.Data.DataBase();
				LuaInterface.ToLua.PushObject(L, obj);
				return 1;
			}
			else if (count == 2)
			{
				// CheckByteBuffer raises a Lua error unless the value can serve as a byte buffer.
				// The length is truncated to int.
				byte[] arg0 = LuaInterface.ToLua.CheckByteBuffer(L, 1);
				int arg1 = (int)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
				qualaRix.Data.DataBase obj = new qualaRix.Data.DataBase(arg0, arg1);
				LuaInterface.ToLua.PushObject(L, obj);
				return 1;
			}
			else if (count == 3)
			{
				byte[] arg0 = LuaInterface.ToLua.CheckByteBuffer(L, 1);
				int arg1 = (int)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
				// Both numbers are truncated toward zero before they reach the constructor, so 4.9
				// becomes 4.
				int arg2 = (int)LuaInterface.LuaDLL.luaL_checknumber(L, 3);
				qualaRix.Data.DataBase obj = new qualaRix.Data.DataBase(arg0, arg1, arg2);
				LuaInterface.ToLua.PushObject(L, obj);
				return 1;
			}
			else
			{
				return LuaInterface.LuaDLL.luaL_throw(L, "invalid arguments to ctor method: qualaRix.Data.DataBase.New");
			}
		}
		catch (System.Exception e)
		{
			// Exceptions from the chosen constructor are passed to Lua here as errors.
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int WriteByte(System.IntPtr L)
	{
		try
		{
			int count = LuaInterface.LuaDLL.lua_gettop(L);

			// A Lua number takes the byte form; any other value goes through Convert.ToByte.
			if (count == 2 && LuaInterface.TypeChecker.CheckTypes(L, 1, typeof(qualaRix.Data.DataBase), typeof(byte)))
			{
				qualaRix.Data.DataBase obj = (qualaRix.Data.DataBase)LuaInterface.ToLua.ToObject(L, 1);
				// A fractional value is truncated before the cast, so 7.6 is written as 7.
				byte arg0 = (byte)LuaInterface.LuaDLL.lua_tonumber(L, 2);
				obj.WriteByte(arg0);
				return 0;
			}
			else if (count == 2 && LuaInterface.TypeChecker.CheckTypes(L, 1, typeof(qualaRix.Data.DataBase), typeof(object)))
			{
				qualaRix.Data.DataBase obj = (qualaRix.Data.DataBase)LuaInterface.ToLua.ToObject(L, 1);
				// ToVarObject converts the Lua value to a C# object by its Lua type, for
				// WriteByte(object) to handle.
				object arg0 = LuaInterface.ToLua.ToVarObject(L, 2);
				obj.WriteByte(arg0);
				return 0;
			}
			else
			{
				// Reached for a count other than 2, and whenever neither type check passes.
				return LuaInterface.LuaDLL.luaL_throw(L, "invalid arguments to method: qualaRix.Data.DataBase.WriteByte");
			}
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int WriteBytes(System.IntPtr L)
	{
		try
		{
			int count = LuaInterface.LuaDLL.lua_gettop(L);

			// Unlike WriteByte, the form here is chosen by count alone. Self and the buffer are
			// checked afterwards, as they are read.
			if (count == 2)
			{
				qualaRix.Data.DataBase obj = (qualaRix.Data.DataBase)LuaInterface.ToLua.CheckObject(L, 1, typeof(qualaRix.Data.DataBase));
				byte[] arg0 = LuaInterface.ToLua.CheckByteBuffer(L, 2);
				obj.WriteBytes(arg0);
				return 0;
			}
			else if (count == 3)
			{
				qualaRix.Data.DataBase obj = (qualaRix.Data.DataBase)LuaInterface.ToLua.CheckObject(L, 1, typeof(qualaRix.Data.DataBase));
				byte[] arg0 = LuaInterface.ToLua.CheckByteBuffer(L, 2);
				// The third argument is truncated to int and passed with the buffer to the
				// two-argument WriteBytes.
				int arg1 = (int)LuaInterface.LuaDLL.luaL_checknumber(L, 3);
				obj.WriteBytes(arg0, arg1);
				return 0;
			}
			else
			{
				// Counts other than 2 and 3 end here. Checks on self and the buffer run only after
				// a count matches.
				return LuaInterface.LuaDLL.luaL_throw(L, "invalid arguments to method: qualaRix.Data.DataBase.WriteBytes");
			}
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int WriteInt(System.IntPtr L)
	{
		try
		{
			// Each single-form writer demands exactly self and one value, so an extra argument
			// raises an error instead of being ignored.
			LuaInterface.ToLua.CheckArgsCount(L, 2);
			qualaRix.Data.DataBase obj = (qualaRix.Data.DataBase)LuaInterface.ToLua.CheckObject(L, 1, typeof(qualaRix.Data.DataBase));
			// luaL_checknumber raises an error for a non-number. The double is truncated toward
			// zero, so -2.7 becomes -2.
			int arg0 = (int)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
			obj.WriteInt(arg0);
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int WriteShort(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 2);
			qualaRix.Data.DataBase obj = (qualaRix.Data.DataBase)LuaInterface.ToLua.CheckObject(L, 1, typeof(qualaRix.Data.DataBase));
			// The value is truncated to short before it is written, so 300.5 becomes 300.
			short arg0 = (short)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
			obj.WriteShort(arg0);
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int WriteLong(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 2);
			qualaRix.Data.DataBase obj = (qualaRix.Data.DataBase)LuaInterface.ToLua.CheckObject(L, 1, typeof(qualaRix.Data.DataBase));
			// The value is read as a 64-bit integer instead of through the double from
			// luaL_checknumber, because a double cannot hold every long exactly: 2^53 + 1 has no
			// double form.
			long arg0 = LuaInterface.LuaDLL.tolua_checkint64(L, 2);
			obj.WriteLong(arg0);
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int WriteFloat(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 2);
			qualaRix.Data.DataBase obj = (qualaRix.Data.DataBase)LuaInterface.ToLua.CheckObject(L, 1, typeof(qualaRix.Data.DataBase));
			// The double is narrowed to float, so digits beyond float precision are lost; 0.1 is
			// written as the nearest float.
			float arg0 = (float)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
			obj.WriteFloat(arg0);
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int WriteDouble(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 2);
			qualaRix.Data.DataBase obj = (qualaRix.Data.DataBase)LuaInterface.ToLua.CheckObject(L, 1, typeof(qualaRix.Data.DataBase));
			// The number is kept as a double, so the value written is exactly the Lua number.
			double arg0 = (double)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
			obj.WriteDouble(arg0);
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int WriteUInt(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 2);
			qualaRix.Data.DataBase obj = (qualaRix.Data.DataBase)LuaInterface.ToLua.CheckObject(L, 1, typeof(qualaRix.Data.DataBase));
			// The value is truncated to uint; 4000000000 fits, and the double holds it exactly.
			uint arg0 = (uint)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
			obj.WriteUInt(arg0);
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int WriteUShort(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 2);
			qualaRix.Data.DataBase obj = (qualaRix.Data.DataBase)LuaInterface.ToLua.CheckObject(L, 1, typeof(qualaRix.Data.DataBase));
			// The value is truncated to ushort, so 65535.9 arrives as 65535.
			ushort arg0 = (ushort)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
			obj.WriteUShort(arg0);
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int WriteULong(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 2);
			qualaRix.Data.DataBase obj = (qualaRix.Data.DataBase)LuaInterface.ToLua.CheckObject(L, 1, typeof(qualaRix.Data.DataBase));
			// The value is read as an unsigned 64-bit integer rather than a double, for the same
			// precision reason as WriteLong.
			ulong arg0 = LuaInterface.LuaDLL.tolua_checkuint64(L, 2);
			obj.WriteULong(arg0);
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int WriteString(System.IntPtr L)
	{
		try
		{
			// Takes self, a string and a number. The number is truncated to int and passed as the
			// second argument of WriteString.
			LuaInterface.ToLua.CheckArgsCount(L, 3);
			qualaRix.Data.DataBase obj = (qualaRix.Data.DataBase)LuaInterface.ToLua.CheckObject(L, 1, typeof(qualaRix.Data.DataBase));
			string arg0 = LuaInterface.ToLua.CheckString(L, 2);
			int arg1 = (int)LuaInterface.LuaDLL.luaL_checknumber(L, 3);
			obj.WriteString(arg0, arg1);
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int ReadByte(System.IntPtr L)
	{
		try
		{
			// Readers accept no value besides self and push exactly one result, the value read.
			LuaInterface.ToLua.CheckArgsCount(L, 1);
			qualaRix.Data.DataBase obj = (qualaRix.Data.DataBase)LuaInterface.ToLua.CheckObject(L, 1, typeof(qualaRix.Data.DataBase));
			byte o = obj.ReadByte();
			LuaInterface.ToLua.Push(L, o);
			// Returns 1, so Lua receives the byte as the call's single result.
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int ReadBytes(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 2);
			qualaRix.Data.DataBase obj = (qualaRix.Data.DataBase)LuaInterface.ToLua.CheckObject(L, 1, typeof(qualaRix.Data.DataBase));
			// The count is truncated to int and handed to ReadBytes, and the array it returns is
			// pushed as one value.
			int arg0 = (int)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
			byte[] o = obj.ReadBytes(arg0);
			LuaInterface.ToLua.Push(L, o);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int ReadUInt(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 1);
			// CheckObject raises an error when self is not a DataBase. A dot call such as
			// DataBase.ReadUInt() fails even earlier, at the argument count.
			qualaRix.Data.DataBase obj = (qualaRix.Data.DataBase)LuaInterface.ToLua.CheckObject(L, 1, typeof(qualaRix.Data.DataBase));
			uint o = obj.ReadUInt();
			LuaInterface.ToLua.Push(L, o);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int ReadUInts(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 2);
			qualaRix.Data.DataBase obj = (qualaRix.Data.DataBase)LuaInterface.ToLua.CheckObject(L, 1, typeof(qualaRix.Data.DataBase));
			// The single number is truncated to int before ReadUInts receives it.
			int arg0 = (int)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
			uint[] o = obj.ReadUInts(arg0);
			LuaInterface.ToLua.Push(L, o);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int ReadUShort(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 1);
			qualaRix.Data.DataBase obj = (qualaRix.Data.DataBase)LuaInterface.ToLua.CheckObject(L, 1, typeof(qualaRix.Data.DataBase));
			// The wrapper checks the argument count and self, then pushes the result of ReadUShort
			// unchanged.
			ushort o = obj.ReadUShort();
			LuaInterface.ToLua.Push(L, o);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int ReadUShorts(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 2);
			qualaRix.Data.DataBase obj = (qualaRix.Data.DataBase)LuaInterface.ToLua.CheckObject(L, 1, typeof(qualaRix.Data.DataBase));
			// As with the other array readers, a fractional count is truncated, so 2.5 passes 2.
			int arg0 = (int)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
			ushort[] o = obj.ReadUShorts(arg0);
			LuaInterface.ToLua.Push(L, o);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int ReadULong(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 1);
			qualaRix.Data.DataBase obj = (qualaRix.Data.DataBase)LuaInterface.ToLua.CheckObject(L, 1, typeof(qualaRix.Data.DataBase));
			// The ulong goes back through ToLua.Push rather than lua_pushnumber, unlike the ushort
			// fields below.
			ulong o = obj.ReadULong();
			LuaInterface.ToLua.Push(L, o);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int ReadULongs(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 2);
			qualaRix.Data.DataBase obj = (qualaRix.Data.DataBase)LuaInterface.ToLua.CheckObject(L, 1, typeof(qualaRix.Data.DataBase));
			// The truncated number is the only argument ReadULongs receives.
			int arg0 = (int)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
			ulong[] o = obj.ReadULongs(arg0);
			LuaInterface.ToLua.Push(L, o);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int ReadInt(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 1);
			qualaRix.Data.DataBase obj = (qualaRix.Data.DataBase)LuaInterface.ToLua.CheckObject(L, 1, typeof(qualaRix.Data.DataBase));
			// The int is returned to Lua as one value; an exception from ReadInt ends in the catch
			// below.
			int o = obj.ReadInt();
			LuaInterface.ToLua.Push(L, o);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int ReadInts(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 2);
			qualaRix.Data.DataBase obj = (qualaRix.Data.DataBase)LuaInterface.ToLua.CheckObject(L, 1, typeof(qualaRix.Data.DataBase));
			// The count is truncated in the same way as for ReadIntAry, though the two call
			// different DataBase methods.
			int arg0 = (int)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
			int[] o = obj.ReadInts(arg0);
			LuaInterface.ToLua.Push(L, o);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int ReadShort(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 1);
			qualaRix.Data.DataBase obj = (qualaRix.Data.DataBase)LuaInterface.ToLua.CheckObject(L, 1, typeof(qualaRix.Data.DataBase));
			// Count and self are checked before ReadShort is called, so a malformed call never
			// reaches it.
			short o = obj.ReadShort();
			LuaInterface.ToLua.Push(L, o);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int ReadShorts(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 2);
			qualaRix.Data.DataBase obj = (qualaRix.Data.DataBase)LuaInterface.ToLua.CheckObject(L, 1, typeof(qualaRix.Data.DataBase));
			// The single number is truncated to int before ReadShorts sees it.
			int arg0 = (int)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
			short[] o = obj.ReadShorts(arg0);
			LuaInterface.ToLua.Push(L, o);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int ReadLong(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 1);
			qualaRix.Data.DataBase obj = (qualaRix.Data.DataBase)LuaInterface.ToLua.CheckObject(L, 1, typeof(qualaRix.Data.DataBase));
			// The long is pushed with ToLua.Push, not lua_pushnumber, unlike the ushort and int
			// fields.
			long o = obj.ReadLong();
			LuaInterface.ToLua.Push(L, o);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int ReadLongs(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 2);
			qualaRix.Data.DataBase obj = (qualaRix.Data.DataBase)LuaInterface.ToLua.CheckObject(L, 1, typeof(qualaRix.Data.DataBase));
			// One number is truncated to int and passed on; a second value makes the count check
			// fail.
			int arg0 = (int)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
			long[] o = obj.ReadLongs(arg0);
			LuaInterface.ToLua.Push(L, o);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int ReadFloat(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 1);
			qualaRix.Data.DataBase obj = (qualaRix.Data.DataBase)LuaInterface.ToLua.CheckObject(L, 1, typeof(qualaRix.Data.DataBase));
			// Self is the only argument, so a call that passes a value to read into fails the
			// count check.
			float o = obj.ReadFloat();
			LuaInterface.ToLua.Push(L, o);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int ReadFloats(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 2);
			qualaRix.Data.DataBase obj = (qualaRix.Data.DataBase)LuaInterface.ToLua.CheckObject(L, 1, typeof(qualaRix.Data.DataBase));
			// As with the sibling readers, the number is truncated toward zero, so 3.9 gives 3.
			int arg0 = (int)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
			float[] o = obj.ReadFloats(arg0);
			LuaInterface.ToLua.Push(L, o);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int ReadDouble(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 1);
			qualaRix.Data.DataBase obj = (qualaRix.Data.DataBase)LuaInterface.ToLua.CheckObject(L, 1, typeof(qualaRix.Data.DataBase));
			// Self is checked with CheckObject, so a table or nil in its place raises an error
			// before ReadDouble runs.
			double o = obj.ReadDouble();
			LuaInterface.ToLua.Push(L, o);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int ReadDoubles(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 2);
			qualaRix.Data.DataBase obj = (qualaRix.Data.DataBase)LuaInterface.ToLua.CheckObject(L, 1, typeof(qualaRix.Data.DataBase));
			// The array of doubles is pushed back as a single value.
			int arg0 = (int)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
			double[] o = obj.ReadDoubles(arg0);
			LuaInterface.ToLua.Push(L, o);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int ReadIntAry(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 2);
			qualaRix.Data.DataBase obj = (qualaRix.Data.DataBase)LuaInterface.ToLua.CheckObject(L, 1, typeof(qualaRix.Data.DataBase));
			// Takes one number, truncated to int, and pushes the int array that ReadIntAry
			// returns.
			int arg0 = (int)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
			int[] o = obj.ReadIntAry(arg0);
			LuaInterface.ToLua.Push(L, o);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int ReadString(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 2);
			qualaRix.Data.DataBase obj = (qualaRix.Data.DataBase)LuaInterface.ToLua.CheckObject(L, 1, typeof(qualaRix.Data.DataBase));
			// The number is truncated to int before it reaches ReadString, whose string is pushed
			// back to Lua.
			int arg0 = (int)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
			string o = obj.ReadString(arg0);
			LuaInterface.ToLua.Push(L, o);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int AutoReadString(System.IntPtr L)
	{
		try
		{
			LuaInterface.ToLua.CheckArgsCount(L, 2);
			qualaRix.Data.DataBase obj = (qualaRix.Data.DataBase)LuaInterface.ToLua.CheckObject(L, 1, typeof(qualaRix.Data.DataBase));
			// Arguments are handled as in ReadString: self plus one number truncated to int,
			// passed to AutoReadString.
			int arg0 = (int)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
			string o = obj.AutoReadString(arg0);
			LuaInterface.ToLua.Push(L, o);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int ReadStrings(System.IntPtr L)
	{
		try
		{
			// Exactly three arguments are accepted: self and two numbers, each truncated to int
			// and passed in order to ReadStrings.
			LuaInterface.ToLua.CheckArgsCount(L, 3);
			qualaRix.Data.DataBase obj = (qualaRix.Data.DataBase)LuaInterface.ToLua.CheckObject(L, 1, typeof(qualaRix.Data.DataBase));
			int arg0 = (int)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
			int arg1 = (int)LuaInterface.LuaDLL.luaL_checknumber(L, 3);
			string[] o = obj.ReadStrings(arg0, arg1);
			LuaInterface.ToLua.Push(L, o);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int get_len(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			qualaRix.Data.DataBase obj = (qualaRix.Data.DataBase)o;
			// len is a ushort and goes to Lua as a plain number, which holds every value up to
			// 65535 exactly.
			ushort ret = obj.len;
			LuaInterface.LuaDLL.lua_pushnumber(L, ret);
			return 1;
		}
		catch (System.Exception e)
		{
			// A nil self casts to null and throws at the field access, which is reported as
			// indexing len on a nil value; other failures keep their own message.
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index len on a nil value" : e.Message);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int get_index(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			qualaRix.Data.DataBase obj = (qualaRix.Data.DataBase)o;
			// index is an int and is pushed as a Lua number. It has no setter, so Lua can read it
			// but not move it.
			int ret = obj.index;
			LuaInterface.LuaDLL.lua_pushnumber(L, ret);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index index on a nil value" : e.Message);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int get_data(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			qualaRix.Data.DataBase obj = (qualaRix.Data.DataBase)o;
			byte[] ret = obj.data;
			// data goes back through ToLua.Push, the same path the byte-array readers use.
			LuaInterface.ToLua.Push(L, ret);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index data on a nil value" : e.Message);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int get_mainID(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			qualaRix.Data.DataBase obj = (qualaRix.Data.DataBase)o;
			ushort ret = obj.mainID;
			// mainID and subID are pushed as plain numbers, like len.
			LuaInterface.LuaDLL.lua_pushnumber(L, ret);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index mainID on a nil value" : e.Message);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int get_subID(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			qualaRix.Data.DataBase obj = (qualaRix.Data.DataBase)o;
			// subID is read as a ushort and pushed as a number, just as mainID is.
			ushort ret = obj.subID;
			LuaInterface.LuaDLL.lua_pushnumber(L, ret);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index subID on a nil value" : e.Message);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int set_mainID(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			qualaRix.Data.DataBase obj = (qualaRix.Data.DataBase)o;
			// The new ID must be a number. It is truncated to ushort, so 12.8 becomes 12.
			ushort arg0 = (ushort)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
			obj.mainID = arg0;
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index mainID on a nil value" : e.Message);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int set_subID(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			qualaRix.Data.DataBase obj = (qualaRix.Data.DataBase)o;
			// The rule is the same as in set_mainID: a number, truncated to ushort before it
			// replaces subID.
			ushort arg0 = (ushort)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
			obj.subID = arg0;
			return 0;
		}
		catch (System.Exception e)
		{
			// A nil self is reported as indexing subID on a nil value, as in the getter.
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index subID on a nil value" : e.Message);
		}
	}
}
