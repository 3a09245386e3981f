/*
 * Exposes the MahJongHandler component to Lua through ToLua. Register builds a Lua class table for
 * the component, with MonoBehaviour as its base, and maps each Lua name to a static callback. Each
 * callback takes the handler from stack slot 1 and converts the remaining slots into C# values. It
 * then calls the matching instance method or field accessor, pushes any result, and returns how
 * many values it pushed. Every callback catches exceptions and hands them to toluaL_exception, so
 * a C# failure reaches the Lua caller as a Lua error. The wrapper keeps no state of its own;
 * cardTotal is a static field on the handler and so is shared by all handlers.
 */
using System;
using System.Collections.Generic;
using LuaInterface;

public class HZMahJong_Game_MahJongHandlerWrap
{
	/// <summary>
	/// BeginClass opens the class table for MahJongHandler, and passing MonoBehaviour as the base
	/// lets Lua reach inherited members too. Every RegFunction and RegVar call must stay between
	/// BeginClass and EndClass, because those two calls open and close the class being filled.
	/// </summary>
	public static void Register(LuaState L)
	{
		L.BeginClass(typeof(HZMahJong.Game.MahJongHandler), typeof(UnityEngine.MonoBehaviour), null);
		L.RegFunction("OnInit", new LuaCSFunction(OnInit));
		L.RegFunction("Reset", new LuaCSFunction(Reset));
		L.RegFunction("SetValues", new LuaCSFunction(SetValues));
		L.RegFunction("SetHandleCount", new LuaCSFunction(SetHandleCount));
		L.RegFunction("AddHandleValue", new LuaCSFunction(AddHandleValue));
		L.RegFunction("QingZhaPickInsert", new LuaCSFunction(QingZhaPickInsert));
		L.RegFunction("RemoveHandleValue", new LuaCSFunction(RemoveHandleValue));
		L.RegFunction("SortHandleValues", new LuaCSFunction(SortHandleValues));
		L.RegFunction("ClearHuaPaiContainer", new LuaCSFunction(ClearHuaPaiContainer));
		L.RegFunction("SortHandlePosition", new LuaCSFunction(SortHandlePosition));
		L.RegFunction("SetHandContainers", new LuaCSFunction(SetHandContainers));
		L.RegFunction("RefreshHandleCards", new LuaCSFunction(RefreshHandleCards));
		L.RegFunction("SetChi", new LuaCSFunction(SetChi));
		L.RegFunction("SetPeng", new LuaCSFunction(SetPeng));
		L.RegFunction("SetGang", new LuaCSFunction(SetGang));
		L.RegFunction("SetFan", new LuaCSFunction(SetFan));
		L.RegFunction("SetAnFan", new LuaCSFunction(SetAnFan));
		L.RegFunction("SetAnGang", new LuaCSFunction(SetAnGang));
		L.RegFunction("SetBuGang", new LuaCSFunction(SetBuGang));
		L.RegFunction("DisplayAnGang", new LuaCSFunction(DisplayAnGang));
		L.RegFunction("SetGroupValue", new LuaCSFunction(SetGroupValue));
		L.RegFunction("OutCard", new LuaCSFunction(OutCard));
		L.RegFunction("SetOutCard", new LuaCSFunction(SetOutCard));
		L.RegFunction("HideOutCard", new LuaCSFunction(HideOutCard));
		L.RegFunction("SetPool", new LuaCSFunction(SetPool));
		L.RegFunction("SetPoolLast", new LuaCSFunction(SetPoolLast));
		L.RegFunction("AddToPool", new LuaCSFunction(AddToPool));
		L.RegFunction("GetDropEndPos", new LuaCSFunction(GetDropEndPos));
		L.RegFunction("RemovePool", new LuaCSFunction(RemovePool));
		L.RegFunction("GetLastPoolPos", new LuaCSFunction(GetLastPoolPos));
		L.RegFunction("SetHandleEnable", new LuaCSFunction(SetHandleEnable));
		L.RegFunction("SetMode", new LuaCSFunction(SetMode));
		L.RegFunction("PlayPickAnimation", new LuaCSFunction(PlayPickAnimation));
		L.RegFunction("InsertItem", new LuaCSFunction(InsertItem));
		L.RegFunction("UpdataHandContainers", new LuaCSFunction(UpdataHandContainers));
		L.RegFunction("GetCurrentOutPaiPos", new LuaCSFunction(GetCurrentOutPaiPos));
		L.RegFunction("Pool8ToPool", new LuaCSFunction(Pool8ToPool));
		L.RegFunction("PoolToPool8", new LuaCSFunction(PoolToPool8));
		L.RegFunction("GetCurrentPickValue", new LuaCSFunction(GetCurrentPickValue));
		// The __eq entry makes Lua's == operator on two handler values call op_Equality instead of
		// comparing raw userdata. __tostring reuses ToLua's shared converter.
		L.RegFunction("__eq", new LuaCSFunction(op_Equality));
		L.RegFunction("__tostring", new LuaCSFunction(ToLua.op_ToString));
		// RegVar takes a getter and a setter. cardTotal, prefab and mHandList can be read and
		// written from Lua.
		L.RegVar("cardTotal", new LuaCSFunction(get_cardTotal), new LuaCSFunction(set_cardTotal));
		L.RegVar("prefab", new LuaCSFunction(get_prefab), new LuaCSFunction(set_prefab));
		L.RegVar("mHandList", new LuaCSFunction(get_mHandList), new LuaCSFunction(set_mHandList));
		// The setter here is null, so count can be read from Lua but not assigned.
		L.RegVar("count", new LuaCSFunction(get_count), null);
		L.EndClass();
	}

	/// <summary>
	/// The MonoPInvokeCallback attribute lets native Lua call this static method on ahead-of-time
	/// compiled platforms. OnInit needs exactly two slots: the handler, and a Transform in slot 2.
	/// It returns 0 because it pushes nothing.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int OnInit(IntPtr L)
	{
		try
		{
			// CheckArgsCount raises an error when the number of stack slots differs from the
			// expected count. That error is converted by the catch below.
			ToLua.CheckArgsCount(L, 2);
			HZMahJong.Game.MahJongHandler obj = (HZMahJong.Game.MahJongHandler)ToLua.CheckObject(L, 1, typeof(HZMahJong.Game.MahJongHandler));
			UnityEngine.Transform arg0 = (UnityEngine.Transform)ToLua.CheckUnityObject(L, 2, typeof(UnityEngine.Transform));
			obj.OnInit(arg0);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int Reset(IntPtr L)
	{
		try
		{
			// Reset takes only the handler, so any extra argument from Lua fails the count check.
			ToLua.CheckArgsCount(L, 1);
			HZMahJong.Game.MahJongHandler obj = (HZMahJong.Game.MahJongHandler)ToLua.CheckObject(L, 1, typeof(HZMahJong.Game.MahJongHandler));
			obj.Reset();
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int SetValues(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			HZMahJong.Game.MahJongHandler obj = (HZMahJong.Game.MahJongHandler)ToLua.CheckObject(L, 1, typeof(HZMahJong.Game.MahJongHandler));
			// CheckByteBuffer reads slot 2 as a byte buffer. Lua can pass the card values as a
			// single string-like buffer rather than as separate numbers.
			byte[] arg0 = ToLua.CheckByteBuffer(L, 2);
			obj.SetValues(arg0);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int SetHandleCount(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			HZMahJong.Game.MahJongHandler obj = (HZMahJong.Game.MahJongHandler)ToLua.CheckObject(L, 1, typeof(HZMahJong.Game.MahJongHandler));
			// Lua numbers arrive as doubles, and the int cast drops the fraction. For example,
			// 13.9 becomes 13.
			int arg0 = (int)LuaDLL.luaL_checknumber(L, 2);
			obj.SetHandleCount(arg0);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int AddHandleValue(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			HZMahJong.Game.MahJongHandler obj = (HZMahJong.Game.MahJongHandler)ToLua.CheckObject(L, 1, typeof(HZMahJong.Game.MahJongHandler));
			// The byte cast drops the fraction, so 17.6 becomes 17. Values outside 0 to 255 are
			// not range-checked in this wrapper.
			byte arg0 = (byte)LuaDLL.luaL_checknumber(L, 2);
			obj.AddHandleValue(arg0);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int QingZhaPickInsert(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			HZMahJong.Game.MahJongHandler obj = (HZMahJong.Game.MahJongHandler)ToLua.CheckObject(L, 1, typeof(HZMahJong.Game.MahJongHandler));
			// luaL_checkboolean reads slot 2 as a boolean before the handler is called.
			bool arg0 = LuaDLL.luaL_checkboolean(L, 2);
			obj.QingZhaPickInsert(arg0);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int RemoveHandleValue(IntPtr L)
	{
		try
		{
			// RemoveHandleValue takes any number of arguments. lua_gettop returns the total slot
			// count including the handler, so count - 1 values are read starting at slot 2. For
			// example, a handler plus three numbers gives a top of 4 and a three-byte array from
			// slots 2 to 4.
			int count = LuaDLL.lua_gettop(L);
			HZMahJong.Game.MahJongHandler obj = (HZMahJong.Game.MahJongHandler)ToLua.CheckObject(L, 1, typeof(HZMahJong.Game.MahJongHandler));
			byte[] arg0 = ToLua.CheckParamsNumber<byte>(L, 2, count - 1);
			obj.RemoveHandleValue(arg0);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int SortHandleValues(IntPtr L)
	{
		try
		{
			// SortHandleValues needs exactly the handler and one boolean.
			ToLua.CheckArgsCount(L, 2);
			HZMahJong.Game.MahJongHandler obj = (HZMahJong.Game.MahJongHandler)ToLua.CheckObject(L, 1, typeof(HZMahJong.Game.MahJongHandler));
			bool arg0 = LuaDLL.luaL_checkboolean(L, 2);
			obj.SortHandleValues(arg0);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int ClearHuaPaiContainer(IntPtr L)
	{
		try
		{
			// ClearHuaPaiContainer takes only the handler and returns nothing to Lua.
			ToLua.CheckArgsCount(L, 1);
			HZMahJong.Game.MahJongHandler obj = (HZMahJong.Game.MahJongHandler)ToLua.CheckObject(L, 1, typeof(HZMahJong.Game.MahJongHandler));
			obj.ClearHuaPaiContainer();
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int SortHandlePosition(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 3);
			HZMahJong.Game.MahJongHandler obj = (HZMahJong.Game.MahJongHandler)ToLua.CheckObject(L, 1, typeof(HZMahJong.Game.MahJongHandler));
			// Slot 2 must already hold a C# List of MJValue lists. CheckObject checks the type and
			// does not build the list from a plain Lua table.
			System.Collections.Generic.List<System.Collections.Generic.List<HZMahJong.Game.MJValue>> arg0 = (System.Collections.Generic.List<System.Collections.Generic.List<HZMahJong.Game.MJValue>>)ToLua.CheckObject(L, 2, typeof(System.Collections.Generic.List<System.Collections.Generic.List<HZMahJong.Game.MJValue>>));
			bool arg1 = LuaDLL.luaL_checkboolean(L, 3);
			obj.SortHandlePosition(arg0, arg1);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int SetHandContainers(IntPtr L)
	{
		try
		{
			// SetHandContainers and RefreshHandleCards below both take only the handler and push
			// no result.
			ToLua.CheckArgsCount(L, 1);
			HZMahJong.Game.MahJongHandler obj = (HZMahJong.Game.MahJongHandler)ToLua.CheckObject(L, 1, typeof(HZMahJong.Game.MahJongHandler));
			obj.SetHandContainers();
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int RefreshHandleCards(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 1);
			HZMahJong.Game.MahJongHandler obj = (HZMahJong.Game.MahJongHandler)ToLua.CheckObject(L, 1, typeof(HZMahJong.Game.MahJongHandler));
			obj.RefreshHandleCards();
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int SetChi(IntPtr L)
	{
		try
		{
			// SetChi needs five slots: the handler, three bytes from slots 2 to 4, and an int from
			// slot 5. Each number is truncated by its cast.
			ToLua.CheckArgsCount(L, 5);
			HZMahJong.Game.MahJongHandler obj = (HZMahJong.Game.MahJongHandler)ToLua.CheckObject(L, 1, typeof(HZMahJong.Game.MahJongHandler));
			byte arg0 = (byte)LuaDLL.luaL_checknumber(L, 2);
			byte arg1 = (byte)LuaDLL.luaL_checknumber(L, 3);
			byte arg2 = (byte)LuaDLL.luaL_checknumber(L, 4);
			int arg3 = (int)LuaDLL.luaL_checknumber(L, 5);
			obj.SetChi(arg0, arg1, arg2, arg3);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int SetPeng(IntPtr L)
	{
		try
		{
			// SetPeng and SetGang share one shape: a byte buffer in slot 2 followed by an int in
			// slot 3.
			ToLua.CheckArgsCount(L, 3);
			HZMahJong.Game.MahJongHandler obj = (HZMahJong.Game.MahJongHandler)ToLua.CheckObject(L, 1, typeof(HZMahJong.Game.MahJongHandler));
			byte[] arg0 = ToLua.CheckByteBuffer(L, 2);
			int arg1 = (int)LuaDLL.luaL_checknumber(L, 3);
			obj.SetPeng(arg0, arg1);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int SetGang(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 3);
			HZMahJong.Game.MahJongHandler obj = (HZMahJong.Game.MahJongHandler)ToLua.CheckObject(L, 1, typeof(HZMahJong.Game.MahJongHandler));
			byte[] arg0 = ToLua.CheckByteBuffer(L, 2);
			int arg1 = (int)LuaDLL.luaL_checknumber(L, 3);
			obj.SetGang(arg0, arg1);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int SetFan(IntPtr L)
	{
		try
		{
			// SetFan needs four slots: the handler, a byte buffer, and two booleans in slots 3 and
			// 4, in that order.
			ToLua.CheckArgsCount(L, 4);
			HZMahJong.Game.MahJongHandler obj = (HZMahJong.Game.MahJongHandler)ToLua.CheckObject(L, 1, typeof(HZMahJong.Game.MahJongHandler));
			byte[] arg0 = ToLua.CheckByteBuffer(L, 2);
			bool arg1 = LuaDLL.luaL_checkboolean(L, 3);
			bool arg2 = LuaDLL.luaL_checkboolean(L, 4);
			obj.SetFan(arg0, arg1, arg2);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int SetAnFan(IntPtr L)
	{
		try
		{
			// SetAnFan and SetAnGang each take the handler plus one byte buffer in slot 2.
			ToLua.CheckArgsCount(L, 2);
			HZMahJong.Game.MahJongHandler obj = (HZMahJong.Game.MahJongHandler)ToLua.CheckObject(L, 1, typeof(HZMahJong.Game.MahJongHandler));
			byte[] arg0 = ToLua.CheckByteBuffer(L, 2);
			obj.SetAnFan(arg0);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int SetAnGang(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			HZMahJong.Game.MahJongHandler obj = (HZMahJong.Game.MahJongHandler)ToLua.CheckObject(L, 1, typeof(HZMahJong.Game.MahJongHandler));
			byte[] arg0 = ToLua.CheckByteBuffer(L, 2);
			obj.SetAnGang(arg0);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int SetBuGang(IntPtr L)
	{
		try
		{
			// SetBuGang takes one byte-cast number rather than a buffer.
			ToLua.CheckArgsCount(L, 2);
			HZMahJong.Game.MahJongHandler obj = (HZMahJong.Game.MahJongHandler)ToLua.CheckObject(L, 1, typeof(HZMahJong.Game.MahJongHandler));
			byte arg0 = (byte)LuaDLL.luaL_checknumber(L, 2);
			obj.SetBuGang(arg0);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int DisplayAnGang(IntPtr L)
	{
		try
		{
			// DisplayAnGang takes only the handler.
			ToLua.CheckArgsCount(L, 1);
			HZMahJong.Game.MahJongHandler obj = (HZMahJong.Game.MahJongHandler)ToLua.CheckObject(L, 1, typeof(HZMahJong.Game.MahJongHandler));
			obj.DisplayAnGang();
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int SetGroupValue(IntPtr L)
	{
		try
		{
			// SetGroupValue has three C# overloads, and the wrapper chooses one by checking the
			// Lua types in a fixed order. The GroupDirection form is tried first, then the int
			// form, then the form with the group array in slot 2. An enum value therefore reaches
			// the GroupDirection overload before the int overload is considered. All the trailing
			// slots must be numbers, and they are gathered into a byte array.
			int count = LuaDLL.lua_gettop(L);

			// CheckTypes checks the slots starting at slot 1 without raising an error. Because
			// this test has already passed, the unchecked ToObject calls below are enough for the
			// handler and the direction. CheckObjectArray can still raise an error if slot 3
			// cannot be converted.
			if (TypeChecker.CheckTypes(L, 1, typeof(HZMahJong.Game.MahJongHandler), typeof(HZMahJong.Game.GroupDirection), typeof(HZMahJong.Game.MahJongGroup[])) && TypeChecker.CheckParamsType(L, typeof(byte), 4, count - 3))
			{
				HZMahJong.Game.MahJongHandler obj = (HZMahJong.Game.MahJongHandler)ToLua.ToObject(L, 1);
				HZMahJong.Game.GroupDirection arg0 = (HZMahJong.Game.GroupDirection)ToLua.ToObject(L, 2);
				HZMahJong.Game.MahJongGroup[] arg1 = ToLua.CheckObjectArray<HZMahJong.Game.MahJongGroup>(L, 3);
				// The direction and the group array fill slots 2 and 3, so the byte values start
				// at slot 4 and there are count - 3 of them. For example, (handler, dir, groups,
				// 5, 6) gives a top of 5 and the bytes [5, 6].
				byte[] arg2 = ToLua.ToParamsNumber<byte>(L, 4, count - 3);
				obj.SetGroupValue(arg0, arg1, arg2);
				return 0;
			}
			else if (TypeChecker.CheckTypes(L, 1, typeof(HZMahJong.Game.MahJongHandler), typeof(int), typeof(HZMahJong.Game.MahJongGroup[])) && TypeChecker.CheckParamsType(L, typeof(byte), 4, count - 3))
			{
				HZMahJong.Game.MahJongHandler obj = (HZMahJong.Game.MahJongHandler)ToLua.ToObject(L, 1);
				// This branch is reached only when slot 2 is a number rather than a
				// GroupDirection. The cast truncates it to an int.
				int arg0 = (int)LuaDLL.lua_tonumber(L, 2);
				HZMahJong.Game.MahJongGroup[] arg1 = ToLua.CheckObjectArray<HZMahJong.Game.MahJongGroup>(L, 3);
				byte[] arg2 = ToLua.ToParamsNumber<byte>(L, 4, count - 3);
				obj.SetGroupValue(arg0, arg1, arg2);
				return 0;
			}
			else if (TypeChecker.CheckTypes(L, 1, typeof(HZMahJong.Game.MahJongHandler), typeof(HZMahJong.Game.MahJongGroup[])) && TypeChecker.CheckParamsType(L, typeof(byte), 3, count - 2))
			{
				HZMahJong.Game.MahJongHandler obj = (HZMahJong.Game.MahJongHandler)ToLua.ToObject(L, 1);
				// With no direction argument, the group array sits in slot 2 and the bytes start
				// at slot 3. For example, (handler, groups, 1, 2, 3) gives a top of 5 and count -
				// 2 = 3 bytes.
				HZMahJong.Game.MahJongGroup[] arg0 = ToLua.CheckObjectArray<HZMahJong.Game.MahJongGroup>(L, 2);
				byte[] arg1 = ToLua.ToParamsNumber<byte>(L, 3, count - 2);
				obj.SetGroupValue(arg0, arg1);
				return 0;
			}
			else
			{
				// This branch runs when no overload matches, for example when any trailing
				// argument is not a number. luaL_throw raises a Lua error carrying this message.
				return LuaDLL.luaL_throw(L, "invalid arguments to method: HZMahJong.Game.MahJongHandler.SetGroupValue");
			}
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int OutCard(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			HZMahJong.Game.MahJongHandler obj = (HZMahJong.Game.MahJongHandler)ToLua.CheckObject(L, 1, typeof(HZMahJong.Game.MahJongHandler));
			// OutCard takes a single byte value from slot 2.
			byte arg0 = (byte)LuaDLL.luaL_checknumber(L, 2);
			obj.OutCard(arg0);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int SetOutCard(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			HZMahJong.Game.MahJongHandler obj = (HZMahJong.Game.MahJongHandler)ToLua.CheckObject(L, 1, typeof(HZMahJong.Game.MahJongHandler));
			// SetOutCard has the same shape as OutCard: the handler plus one byte.
			byte arg0 = (byte)LuaDLL.luaL_checknumber(L, 2);
			obj.SetOutCard(arg0);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int HideOutCard(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 1);
			HZMahJong.Game.MahJongHandler obj = (HZMahJong.Game.MahJongHandler)ToLua.CheckObject(L, 1, typeof(HZMahJong.Game.MahJongHandler));
			// HideOutCard returns a byte, which is pushed as a Lua number. The callback returns 1
			// so Lua receives that one value.
			byte o = obj.HideOutCard();
			LuaDLL.lua_pushnumber(L, o);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int SetPool(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			HZMahJong.Game.MahJongHandler obj = (HZMahJong.Game.MahJongHandler)ToLua.CheckObject(L, 1, typeof(HZMahJong.Game.MahJongHandler));
			// SetPool takes a byte buffer. SetPoolLast and AddToPool below each take one byte.
			byte[] arg0 = ToLua.CheckByteBuffer(L, 2);
			obj.SetPool(arg0);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int SetPoolLast(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			HZMahJong.Game.MahJongHandler obj = (HZMahJong.Game.MahJongHandler)ToLua.CheckObject(L, 1, typeof(HZMahJong.Game.MahJongHandler));
			byte arg0 = (byte)LuaDLL.luaL_checknumber(L, 2);
			obj.SetPoolLast(arg0);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int AddToPool(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			HZMahJong.Game.MahJongHandler obj = (HZMahJong.Game.MahJongHandler)ToLua.CheckObject(L, 1, typeof(HZMahJong.Game.MahJongHandler));
			byte arg0 = (byte)LuaDLL.luaL_checknumber(L, 2);
			obj.AddToPool(arg0);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetDropEndPos(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			HZMahJong.Game.MahJongHandler obj = (HZMahJong.Game.MahJongHandler)ToLua.CheckObject(L, 1, typeof(HZMahJong.Game.MahJongHandler));
			// ToVector3 reads slot 2 as a Vector3. Nothing is pushed afterwards, so the Lua call
			// returns no values.
			UnityEngine.Vector3 arg0 = ToLua.ToVector3(L, 2);
			obj.GetDropEndPos(arg0);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int RemovePool(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 1);
			HZMahJong.Game.MahJongHandler obj = (HZMahJong.Game.MahJongHandler)ToLua.CheckObject(L, 1, typeof(HZMahJong.Game.MahJongHandler));
			// RemovePool takes only the handler.
			obj.RemovePool();
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetLastPoolPos(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 1);
			HZMahJong.Game.MahJongHandler obj = (HZMahJong.Game.MahJongHandler)ToLua.CheckObject(L, 1, typeof(HZMahJong.Game.MahJongHandler));
			// The Vector3 result is pushed with ToLua.Push, and returning 1 hands it to Lua.
			UnityEngine.Vector3 o = obj.GetLastPoolPos();
			ToLua.Push(L, o);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int SetHandleEnable(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			HZMahJong.Game.MahJongHandler obj = (HZMahJong.Game.MahJongHandler)ToLua.CheckObject(L, 1, typeof(HZMahJong.Game.MahJongHandler));
			// SetHandleEnable reads one boolean from slot 2.
			bool arg0 = LuaDLL.luaL_checkboolean(L, 2);
			obj.SetHandleEnable(arg0);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int SetMode(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			HZMahJong.Game.MahJongHandler obj = (HZMahJong.Game.MahJongHandler)ToLua.CheckObject(L, 1, typeof(HZMahJong.Game.MahJongHandler));
			// SetMode reads slot 2 and truncates it to an int.
			int arg0 = (int)LuaDLL.luaL_checknumber(L, 2);
			obj.SetMode(arg0);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int PlayPickAnimation(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 1);
			HZMahJong.Game.MahJongHandler obj = (HZMahJong.Game.MahJongHandler)ToLua.CheckObject(L, 1, typeof(HZMahJong.Game.MahJongHandler));
			// PlayPickAnimation takes only the handler.
			obj.PlayPickAnimation();
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int InsertItem(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 3);
			HZMahJong.Game.MahJongHandler obj = (HZMahJong.Game.MahJongHandler)ToLua.CheckObject(L, 1, typeof(HZMahJong.Game.MahJongHandler));
			// Both slots 2 and 3 must hold HuaPaiDragDropItem components. CheckUnityObject raises
			// an error for any other type.
			SelneZa.HuaPai.HuaPaiDragDropItem arg0 = (SelneZa.HuaPai.HuaPaiDragDropItem)ToLua.CheckUnityObject(L, 2, typeof(SelneZa.HuaPai.HuaPaiDragDropItem));
			SelneZa.HuaPai.HuaPaiDragDropItem arg1 = (SelneZa.HuaPai.HuaPaiDragDropItem)ToLua.CheckUnityObject(L, 3, typeof(SelneZa.HuaPai.HuaPaiDragDropItem));
			obj.InsertItem(arg0, arg1);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int UpdataHandContainers(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 4);
			HZMahJong.Game.MahJongHandler obj = (HZMahJong.Game.MahJongHandler)ToLua.CheckObject(L, 1, typeof(HZMahJong.Game.MahJongHandler));
			// UpdataHandContainers reads two bytes and then a boolean, in that order, from slots 2
			// to 4.
			byte arg0 = (byte)LuaDLL.luaL_checknumber(L, 2);
			byte arg1 = (byte)LuaDLL.luaL_checknumber(L, 3);
			bool arg2 = LuaDLL.luaL_checkboolean(L, 4);
			obj.UpdataHandContainers(arg0, arg1, arg2);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetCurrentOutPaiPos(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			HZMahJong.Game.MahJongHandler obj = (HZMahJong.Game.MahJongHandler)ToLua.CheckObject(L, 1, typeof(HZMahJong.Game.MahJongHandler));
			// GetCurrentOutPaiPos takes one byte and pushes nothing back to Lua.
			byte arg0 = (byte)LuaDLL.luaL_checknumber(L, 2);
			obj.GetCurrentOutPaiPos(arg0);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int Pool8ToPool(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			HZMahJong.Game.MahJongHandler obj = (HZMahJong.Game.MahJongHandler)ToLua.CheckObject(L, 1, typeof(HZMahJong.Game.MahJongHandler));
			// Pool8ToPool and PoolToPool8 each take a GameObject in slot 2, checked with
			// CheckUnityObject.
			UnityEngine.GameObject arg0 = (UnityEngine.GameObject)ToLua.CheckUnityObject(L, 2, typeof(UnityEngine.GameObject));
			obj.Pool8ToPool(arg0);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int PoolToPool8(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			HZMahJong.Game.MahJongHandler obj = (HZMahJong.Game.MahJongHandler)ToLua.CheckObject(L, 1, typeof(HZMahJong.Game.MahJongHandler));
			UnityEngine.GameObject arg0 = (UnityEngine.GameObject)ToLua.CheckUnityObject(L, 2, typeof(UnityEngine.GameObject));
			obj.PoolToPool8(arg0);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetCurrentPickValue(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 1);
			HZMahJong.Game.MahJongHandler obj = (HZMahJong.Game.MahJongHandler)ToLua.CheckObject(L, 1, typeof(HZMahJong.Game.MahJongHandler));
			// The byte from GetCurrentPickValue is pushed as a Lua number, and the callback
			// returns 1.
			byte o = obj.GetCurrentPickValue();
			LuaDLL.lua_pushnumber(L, o);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int op_Equality(IntPtr L)
	{
		try
		{
			// op_Equality reads both slots without a type check and casts them to
			// UnityEngine.Object. If either slot holds something else, the cast throws and the
			// catch turns that into a Lua error.
			ToLua.CheckArgsCount(L, 2);
			UnityEngine.Object arg0 = (UnityEngine.Object)ToLua.ToObject(L, 1);
			UnityEngine.Object arg1 = (UnityEngine.Object)ToLua.ToObject(L, 2);
			// This comparison uses Unity's overloaded == for UnityEngine.Object, not reference
			// equality. A destroyed component therefore compares equal to null.
			bool o = arg0 == arg1;
			LuaDLL.lua_pushboolean(L, o);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_cardTotal(IntPtr L)
	{
		try
		{
			// cardTotal is static, so no receiver is read from the stack. The value is the same
			// whichever handler Lua indexes.
			LuaDLL.lua_pushinteger(L, HZMahJong.Game.MahJongHandler.cardTotal);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_prefab(IntPtr L)
	{
		// o is declared outside the try so the catch can tell a nil receiver apart from other
		// failures. If slot 1 is nil, o stays null, reading obj.prefab throws, and Lua gets the
		// "index prefab on a nil value" message instead of the raw exception text.
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			HZMahJong.Game.MahJongHandler obj = (HZMahJong.Game.MahJongHandler)o;
			UnityEngine.GameObject ret = obj.prefab;
			ToLua.Push(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index prefab on a nil value" : e.Message);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_mHandList(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			HZMahJong.Game.MahJongHandler obj = (HZMahJong.Game.MahJongHandler)o;
			// The field's array is handed to ToLua.Push as it is.
			SelneZa.HuaPai.HuaPaiContainer[] ret = obj.mHandList;
			ToLua.Push(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index mHandList on a nil value" : e.Message);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_count(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			HZMahJong.Game.MahJongHandler obj = (HZMahJong.Game.MahJongHandler)o;
			// count is only read here, because no setter was registered for it.
			int ret = obj.count;
			LuaDLL.lua_pushinteger(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index count on a nil value" : e.Message);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_cardTotal(IntPtr L)
	{
		try
		{
			// Slot 1 is the value being indexed and slot 2 is the assigned value, truncated to an
			// int. Because the field is static, the assignment changes cardTotal for every
			// handler.
			int arg0 = (int)LuaDLL.luaL_checknumber(L, 2);
			HZMahJong.Game.MahJongHandler.cardTotal = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_prefab(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			HZMahJong.Game.MahJongHandler obj = (HZMahJong.Game.MahJongHandler)o;
			// The receiver comes from slot 1 without a type check, while the new value in slot 2
			// must be a GameObject. Otherwise CheckUnityObject raises an error before the field
			// changes.
			UnityEngine.GameObject arg0 = (UnityEngine.GameObject)ToLua.CheckUnityObject(L, 2, typeof(UnityEngine.GameObject));
			obj.prefab = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index prefab on a nil value" : e.Message);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_mHandList(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			HZMahJong.Game.MahJongHandler obj = (HZMahJong.Game.MahJongHandler)o;
			// CheckObjectArray converts slot 2 into a HuaPaiContainer array and raises an error if
			// it cannot. On success, the handler's mHandList field is replaced with that array.
			SelneZa.HuaPai.HuaPaiContainer[] arg0 = ToLua.CheckObjectArray<SelneZa.HuaPai.HuaPaiContainer>(L, 2);
			obj.mHandList = arg0;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index mHandList on a nil value" : e.Message);
		}
	}
}
