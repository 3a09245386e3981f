/*
 * Exposes XLMahJong.Game.XueLiuMahJongHandler to Lua through the ToLua binding layer. Register
 * must be run against a LuaState first: it records the Lua-visible names, each bound to one static
 * callback here, along with a constructor, a tostring metamethod and three fields. Each callback
 * receives only the raw Lua state pointer and reads its arguments off the Lua stack, where
 * instance calls put the handler object at index 1. It converts those arguments to C# types,
 * forwards them to the same-named handler method and pushes any result back. The integer a
 * callback returns is the number of values left for Lua, and a C# exception is turned into a Lua
 * error rather than escaping into native code.
 */
using System;
using LuaInterface;

/// <summary>
/// A static-only bridge with no fields or instances. Lua code never names this class; it only sees
/// the handler type that Register describes, so renaming a Lua entry means editing the string in
/// Register, not the callback.
/// </summary>
public class XLMahJong_Game_XueLiuMahJongHandlerWrap
{
	/// <summary>
	/// Must be called once per LuaState before Lua code touches the handler type. The entries sit
	/// between BeginClass and EndClass, so they all attach to the class opened on the next line.
	/// </summary>
	public static void Register(LuaState L)
	{
		// Registers the handler type with System.Object as its base, so Lua sees no base class
		// members beyond what an object offers.
		L.BeginClass(typeof(XLMahJong.Game.XueLiuMahJongHandler), typeof(System.Object));
		// Each RegFunction pairs the string Lua calls with a callback below. Lua resolves calls by
		// the string only, so obj:Reset() works even if the C# callback were named differently.
		L.RegFunction("Reset", Reset);
		L.RegFunction("ResetDiference", ResetDiference);
		L.RegFunction("SetValues", SetValues);
		L.RegFunction("SetHandleCount", SetHandleCount);
		L.RegFunction("AddHandleValue", AddHandleValue);
		L.RegFunction("RemoveHandleValue", RemoveHandleValue);
		L.RegFunction("SortHandleValues", SortHandleValues);
		L.RegFunction("RefreshHandleCards", RefreshHandleCards);
		L.RegFunction("RefreshHandle", RefreshHandle);
		L.RegFunction("AddSafeList", AddSafeList);
		L.RegFunction("AddSafeValue", AddSafeValue);
		L.RegFunction("FirstPlay", FirstPlay);
		L.RegFunction("AddHuaPaiList", AddHuaPaiList);
		L.RegFunction("SetChi", SetChi);
		L.RegFunction("SetPeng", SetPeng);
		L.RegFunction("SetGang", SetGang);
		L.RegFunction("SetAnGang", SetAnGang);
		L.RegFunction("SetBuGang", SetBuGang);
		L.RegFunction("DisplayAnGang", DisplayAnGang);
		L.RegFunction("CheckOwnGangPais", CheckOwnGangPais);
		L.RegFunction("IniteBuHuaList", IniteBuHuaList);
		L.RegFunction("SetBuHua", SetBuHua);
		L.RegFunction("AddToHuaPais", AddToHuaPais);
		L.RegFunction("SetHuaPaiList", SetHuaPaiList);
		L.RegFunction("HuaPaiListSort", HuaPaiListSort);
		L.RegFunction("SetMJhuanFlag", SetMJhuanFlag);
		L.RegFunction("HideHuanFlag", HideHuanFlag);
		L.RegFunction("HuanPaiSetValue", HuanPaiSetValue);
		L.RegFunction("RevertHuanPai", RevertHuanPai);
		L.RegFunction("HuanPaiSelect", HuanPaiSelect);
		L.RegFunction("RemoveSelectedHuanPai", RemoveSelectedHuanPai);
		L.RegFunction("GetSelectHuanPai", GetSelectHuanPai);
		L.RegFunction("ClearSelectHuanPai", ClearSelectHuanPai);
		L.RegFunction("HideSelectHuanPai", HideSelectHuanPai);
		L.RegFunction("ShowSelectHuanPai", ShowSelectHuanPai);
		L.RegFunction("SetUserHuanDirection", SetUserHuanDirection);
		L.RegFunction("ShowOwnHPcompleta", ShowOwnHPcompleta);
		L.RegFunction("RefreshShowOwnHPcompleta", RefreshShowOwnHPcompleta);
		L.RegFunction("ResetOwnHuanPai", ResetOwnHuanPai);
		L.RegFunction("ReplayOwnHuanPai", ReplayOwnHuanPai);
		L.RegFunction("ResetPlayerHuanPaiPos", ResetPlayerHuanPaiPos);
		L.RegFunction("AnimationHuanPai", AnimationHuanPai);
		L.RegFunction("CompareHuanPaiValues", CompareHuanPaiValues);
		L.RegFunction("UserHasZhu", UserHasZhu);
		L.RegFunction("SetWaitTingPais", SetWaitTingPais);
		L.RegFunction("ResetWaitTingFlag", ResetWaitTingFlag);
		L.RegFunction("SubTingValuesOnHu", SubTingValuesOnHu);
		L.RegFunction("ClearTingPaiValues", ClearTingPaiValues);
		L.RegFunction("NewClearTingPaiValues", NewClearTingPaiValues);
		L.RegFunction("AddToTingPais", AddToTingPais);
		L.RegFunction("NewAddTingPais", NewAddTingPais);
		L.RegFunction("AddToWaitTingPais", AddToWaitTingPais);
		L.RegFunction("SetUserTingPaiBtn", SetUserTingPaiBtn);
		L.RegFunction("ClearWaitTingPais", ClearWaitTingPais);
		L.RegFunction("OnPressMJOrTingBtn", OnPressMJOrTingBtn);
		L.RegFunction("NewRefreshTingPais", NewRefreshTingPais);
		L.RegFunction("XuWanTingPais", XuWanTingPais);
		L.RegFunction("ClearTingPai", ClearTingPai);
		L.RegFunction("NewClearTingPai", NewClearTingPai);
		L.RegFunction("HideWaitTingObj", HideWaitTingObj);
		L.RegFunction("PressTingObj", PressTingObj);
		L.RegFunction("SetUersHuPaiValues", SetUersHuPaiValues);
		L.RegFunction("ResetHuPaiList", ResetHuPaiList);
		L.RegFunction("RemoveValueFromHand", RemoveValueFromHand);
		L.RegFunction("SetUersHuPaiScore", SetUersHuPaiScore);
		L.RegFunction("SetGroupValue", SetGroupValue);
		L.RegFunction("OutCard", OutCard);
		L.RegFunction("ReSetWaitFlag", ReSetWaitFlag);
		L.RegFunction("OutHuaCard", OutHuaCard);
		L.RegFunction("SetOutHua", SetOutHua);
		L.RegFunction("SetOutCard", SetOutCard);
		L.RegFunction("HideOutCard", HideOutCard);
		L.RegFunction("SetActiveUserHand", SetActiveUserHand);
		L.RegFunction("ReSetActiveUserHand", ReSetActiveUserHand);
		L.RegFunction("SetPool", SetPool);
		L.RegFunction("SetPoolLast", SetPoolLast);
		L.RegFunction("AddToPool", AddToPool);
		L.RegFunction("RemovePool", RemovePool);
		L.RegFunction("GetLastPoolPos", GetLastPoolPos);
		L.RegFunction("SetHandleEnable", SetHandleEnable);
		L.RegFunction("SetSafeEnable", SetSafeEnable);
		L.RegFunction("SetMode", SetMode);
		L.RegFunction("PlayPickAnimation", PlayPickAnimation);
		L.RegFunction("SetMingPaiByLuatable", SetMingPaiByLuatable);
		L.RegFunction("SetMingPaiValues", SetMingPaiValues);
		L.RegFunction("DisplayMingPai", DisplayMingPai);
		L.RegFunction("SetHuCard", SetHuCard);
		L.RegFunction("Zimo", Zimo);
		L.RegFunction("SelectInPool", SelectInPool);
		L.RegFunction("ResetPool", ResetPool);
		// Lua creates handlers with XueLiuMahJongHandler.New(transform), which lands in the
		// constructor callback. It is a static-style call, so no handler object sits on the stack.
		L.RegFunction("New", _CreateXLMahJong_Game_XueLiuMahJongHandler);
		// Makes tostring(handler) in Lua go through ToLua's shared object-to-string helper, not a
		// handler-specific one.
		L.RegFunction("__tostring", ToLua.op_ToString);
		// cardTotal has both a getter and a setter. Both touch a static field, so the value is
		// shared by every handler rather than being stored per object.
		L.RegVar("cardTotal", get_cardTotal, set_cardTotal);
		// Passing null as the setter makes count read-only from Lua, so an assignment to it raises
		// a Lua error instead of reaching C#.
		L.RegVar("count", get_count, null);
		// GetHuaPaiList is exposed as a read-only field even though its name reads like a method,
		// so Lua reads it as handler.GetHuaPaiList without call parentheses.
		L.RegVar("GetHuaPaiList", get_GetHuaPaiList, null);
		// Closes the class that BeginClass opened; later registrations would no longer attach to
		// this type.
		L.EndClass();
	}

	/// <summary>
	/// Every callback carries this attribute so the native Lua runtime can call the static method
	/// through a function pointer under ahead-of-time compilation. Its only parameter is the Lua
	/// state pointer; all arguments come from the stack.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int _CreateXLMahJong_Game_XueLiuMahJongHandler(IntPtr L)
	{
		try
		{
			// Constructor calls have no self, so the stack holds exactly the user arguments.
			// XueLiuMahJongHandler.New(t) gives a count of 1, and New() or New(t, x) falls through
			// to the error branch.
			int count = LuaDLL.lua_gettop(L);

			if (count == 1)
			{
				// Raises a Lua argument error if index 1 is not a Transform, so the constructor
				// below only ever receives a value of the checked type.
				UnityEngine.Transform arg0 = (UnityEngine.Transform)ToLua.CheckUnityObject(L, 1, typeof(UnityEngine.Transform));
				XLMahJong.Game.XueLiuMahJongHandler obj = new XLMahJong.Game.XueLiuMahJongHandler(arg0);
				// Pushes the new handler as a Lua object. Returning 1 tells Lua there is one
				// result.
				ToLua.PushObject(L, obj);
				return 1;
			}
			else
			{
				// Raises a Lua error naming the constructor. The return statement only satisfies
				// the compiler's need for an int on this path.
				return LuaDLL.luaL_throw(L, "invalid arguments to ctor method: XLMahJong.Game.XueLiuMahJongHandler.New");
			}
		}
		catch(Exception e)
		{
			// Converts any C# exception into a Lua error carrying its message, so failures inside
			// the handler surface in the calling Lua script instead of crashing the native call.
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int Reset(IntPtr L)
	{
		try
		{
			// The count includes self at index 1. A value of 1 means obj:Reset() with any extra
			// argument is rejected before the handler is touched.
			ToLua.CheckArgsCount(L, 1);
			// Self must be a handler object; calling Reset with a dot instead of a colon leaves
			// index 1 empty and fails here.
			XLMahJong.Game.XueLiuMahJongHandler obj = (XLMahJong.Game.XueLiuMahJongHandler)ToLua.CheckObject(L, 1, typeof(XLMahJong.Game.XueLiuMahJongHandler));
			obj.Reset();
			// Returns 0 because the handler method returns nothing, so the Lua call yields no
			// values.
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int ResetDiference(IntPtr L)
	{
		try
		{
			// The same single-argument shape as Reset: self only, no parameters.
			ToLua.CheckArgsCount(L, 1);
			XLMahJong.Game.XueLiuMahJongHandler obj = (XLMahJong.Game.XueLiuMahJongHandler)ToLua.CheckObject(L, 1, typeof(XLMahJong.Game.XueLiuMahJongHandler));
			obj.ResetDiference();
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int SetValues(IntPtr L)
	{
		try
		{
			// Two slots: self plus one byte buffer. Every fixed-arity callback below follows this
			// rule of self plus the C# parameter count.
			ToLua.CheckArgsCount(L, 2);
			XLMahJong.Game.XueLiuMahJongHandler obj = (XLMahJong.Game.XueLiuMahJongHandler)ToLua.CheckObject(L, 1, typeof(XLMahJong.Game.XueLiuMahJongHandler));
			// Reads index 2 as a byte array, the form every byte[] parameter in this class takes.
			byte[] arg0 = ToLua.CheckByteBuffer(L, 2);
			obj.SetValues(arg0);
			return 0;
		}
		catch(Exception e)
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
			XLMahJong.Game.XueLiuMahJongHandler obj = (XLMahJong.Game.XueLiuMahJongHandler)ToLua.CheckObject(L, 1, typeof(XLMahJong.Game.XueLiuMahJongHandler));
			// The Lua number is a double and the cast truncates toward zero, so 13.9 becomes 13
			// and -2.5 becomes -2.
			int arg0 = (int)LuaDLL.luaL_checknumber(L, 2);
			obj.SetHandleCount(arg0);
			return 0;
		}
		catch(Exception e)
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
			XLMahJong.Game.XueLiuMahJongHandler obj = (XLMahJong.Game.XueLiuMahJongHandler)ToLua.CheckObject(L, 1, typeof(XLMahJong.Game.XueLiuMahJongHandler));
			// A byte parameter expects a Lua number in 0 to 255; a fractional value such as 7.6 is
			// truncated to 7 before the handler sees it.
			byte arg0 = (byte)LuaDLL.luaL_checknumber(L, 2);
			obj.AddHandleValue(arg0);
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int RemoveHandleValue(IntPtr L)
	{
		try
		{
			// RemoveHandleValue skips the arity check because it is variadic. The stack height
			// counts self plus all values, so obj:RemoveHandleValue(5, 7, 9) gives a count of 4.
			int count = LuaDLL.lua_gettop(L);
			XLMahJong.Game.XueLiuMahJongHandler obj = (XLMahJong.Game.XueLiuMahJongHandler)ToLua.CheckObject(L, 1, typeof(XLMahJong.Game.XueLiuMahJongHandler));
			// Reads count - 1 numbers starting at index 2, so the example above passes three
			// bytes. A call with no values gives a count of 0.
			byte[] arg0 = ToLua.CheckParamsNumber<byte>(L, 2, count - 1);
			obj.RemoveHandleValue(arg0);
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int SortHandleValues(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			XLMahJong.Game.XueLiuMahJongHandler obj = (XLMahJong.Game.XueLiuMahJongHandler)ToLua.CheckObject(L, 1, typeof(XLMahJong.Game.XueLiuMahJongHandler));
			// A strict boolean check: nil or a number at index 2 raises a Lua error instead of
			// being treated as false.
			bool arg0 = LuaDLL.luaL_checkboolean(L, 2);
			obj.SortHandleValues(arg0);
			return 0;
		}
		catch(Exception e)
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
			XLMahJong.Game.XueLiuMahJongHandler obj = (XLMahJong.Game.XueLiuMahJongHandler)ToLua.CheckObject(L, 1, typeof(XLMahJong.Game.XueLiuMahJongHandler));
			obj.RefreshHandleCards();
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int RefreshHandle(IntPtr L)
	{
		try
		{
			// Self plus one byte; unlike RefreshHandleCards above, this variant takes one value to
			// act on.
			ToLua.CheckArgsCount(L, 2);
			XLMahJong.Game.XueLiuMahJongHandler obj = (XLMahJong.Game.XueLiuMahJongHandler)ToLua.CheckObject(L, 1, typeof(XLMahJong.Game.XueLiuMahJongHandler));
			byte arg0 = (byte)LuaDLL.luaL_checknumber(L, 2);
			obj.RefreshHandle(arg0);
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int AddSafeList(IntPtr L)
	{
		try
		{
			// Three slots: self, then a byte, then a game tile object, in that fixed order.
			ToLua.CheckArgsCount(L, 3);
			XLMahJong.Game.XueLiuMahJongHandler obj = (XLMahJong.Game.XueLiuMahJongHandler)ToLua.CheckObject(L, 1, typeof(XLMahJong.Game.XueLiuMahJongHandler));
			byte arg0 = (byte)LuaDLL.luaL_checknumber(L, 2);
			// Index 3 must be a live XueLiuMahJong Unity object; any other object type raises a
			// Lua error here.
			XLMahJong.Game.XueLiuMahJong arg1 = (XLMahJong.Game.XueLiuMahJong)ToLua.CheckUnityObject(L, 3, typeof(XLMahJong.Game.XueLiuMahJong));
			obj.AddSafeList(arg0, arg1);
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int AddSafeValue(IntPtr L)
	{
		try
		{
			// No parameters beyond self, although the sibling AddSafeList takes a value and an
			// object.
			ToLua.CheckArgsCount(L, 1);
			XLMahJong.Game.XueLiuMahJongHandler obj = (XLMahJong.Game.XueLiuMahJongHandler)ToLua.CheckObject(L, 1, typeof(XLMahJong.Game.XueLiuMahJongHandler));
			obj.AddSafeValue();
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int FirstPlay(IntPtr L)
	{
		try
		{
			// A boolean flag at index 2 is the only parameter; it is checked as strictly as in
			// SortHandleValues.
			ToLua.CheckArgsCount(L, 2);
			XLMahJong.Game.XueLiuMahJongHandler obj = (XLMahJong.Game.XueLiuMahJongHandler)ToLua.CheckObject(L, 1, typeof(XLMahJong.Game.XueLiuMahJongHandler));
			bool arg0 = LuaDLL.luaL_checkboolean(L, 2);
			obj.FirstPlay(arg0);
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int AddHuaPaiList(IntPtr L)
	{
		try
		{
			// Same shape as AddSafeList: a byte at index 2 and a XueLiuMahJong object at index 3.
			ToLua.CheckArgsCount(L, 3);
			XLMahJong.Game.XueLiuMahJongHandler obj = (XLMahJong.Game.XueLiuMahJongHandler)ToLua.CheckObject(L, 1, typeof(XLMahJong.Game.XueLiuMahJongHandler));
			byte arg0 = (byte)LuaDLL.luaL_checknumber(L, 2);
			XLMahJong.Game.XueLiuMahJong arg1 = (XLMahJong.Game.XueLiuMahJong)ToLua.CheckUnityObject(L, 3, typeof(XLMahJong.Game.XueLiuMahJong));
			obj.AddHuaPaiList(arg0, arg1);
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int SetChi(IntPtr L)
	{
		try
		{
			// Five slots: self, three bytes at indexes 2 to 4 and an int at index 5. Lua must pass
			// them in exactly this order because there is no overload matching.
			ToLua.CheckArgsCount(L, 5);
			XLMahJong.Game.XueLiuMahJongHandler obj = (XLMahJong.Game.XueLiuMahJongHandler)ToLua.CheckObject(L, 1, typeof(XLMahJong.Game.XueLiuMahJongHandler));
			byte arg0 = (byte)LuaDLL.luaL_checknumber(L, 2);
			byte arg1 = (byte)LuaDLL.luaL_checknumber(L, 3);
			byte arg2 = (byte)LuaDLL.luaL_checknumber(L, 4);
			int arg3 = (int)LuaDLL.luaL_checknumber(L, 5);
			obj.SetChi(arg0, arg1, arg2, arg3);
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int SetPeng(IntPtr L)
	{
		try
		{
			// Self, a byte and an int; SetGang below uses the identical shape.
			ToLua.CheckArgsCount(L, 3);
			XLMahJong.Game.XueLiuMahJongHandler obj = (XLMahJong.Game.XueLiuMahJongHandler)ToLua.CheckObject(L, 1, typeof(XLMahJong.Game.XueLiuMahJongHandler));
			byte arg0 = (byte)LuaDLL.luaL_checknumber(L, 2);
			int arg1 = (int)LuaDLL.luaL_checknumber(L, 3);
			obj.SetPeng(arg0, arg1);
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int SetGang(IntPtr L)
	{
		try
		{
			// Arguments go to the handler in stack order: byte first, then int.
			ToLua.CheckArgsCount(L, 3);
			XLMahJong.Game.XueLiuMahJongHandler obj = (XLMahJong.Game.XueLiuMahJongHandler)ToLua.CheckObject(L, 1, typeof(XLMahJong.Game.XueLiuMahJongHandler));
			byte arg0 = (byte)LuaDLL.luaL_checknumber(L, 2);
			int arg1 = (int)LuaDLL.luaL_checknumber(L, 3);
			obj.SetGang(arg0, arg1);
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int SetAnGang(IntPtr L)
	{
		try
		{
			// Takes a single byte, unlike SetGang which also takes an int.
			ToLua.CheckArgsCount(L, 2);
			XLMahJong.Game.XueLiuMahJongHandler obj = (XLMahJong.Game.XueLiuMahJongHandler)ToLua.CheckObject(L, 1, typeof(XLMahJong.Game.XueLiuMahJongHandler));
			byte arg0 = (byte)LuaDLL.luaL_checknumber(L, 2);
			obj.SetAnGang(arg0);
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int SetBuGang(IntPtr L)
	{
		try
		{
			// Same single-byte shape as SetAnGang.
			ToLua.CheckArgsCount(L, 2);
			XLMahJong.Game.XueLiuMahJongHandler obj = (XLMahJong.Game.XueLiuMahJongHandler)ToLua.CheckObject(L, 1, typeof(XLMahJong.Game.XueLiuMahJongHandler));
			byte arg0 = (byte)LuaDLL.luaL_checknumber(L, 2);
			obj.SetBuGang(arg0);
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int DisplayAnGang(IntPtr L)
	{
		try
		{
			// No arguments beyond self.
			ToLua.CheckArgsCount(L, 1);
			XLMahJong.Game.XueLiuMahJongHandler obj = (XLMahJong.Game.XueLiuMahJongHandler)ToLua.CheckObject(L, 1, typeof(XLMahJong.Game.XueLiuMahJongHandler));
			obj.DisplayAnGang();
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int CheckOwnGangPais(IntPtr L)
	{
		try
		{
			// One byte value at index 2 is forwarded.
			ToLua.CheckArgsCount(L, 2);
			XLMahJong.Game.XueLiuMahJongHandler obj = (XLMahJong.Game.XueLiuMahJongHandler)ToLua.CheckObject(L, 1, typeof(XLMahJong.Game.XueLiuMahJongHandler));
			byte arg0 = (byte)LuaDLL.luaL_checknumber(L, 2);
			obj.CheckOwnGangPais(arg0);
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int IniteBuHuaList(IntPtr L)
	{
		try
		{
			// No arguments beyond self.
			ToLua.CheckArgsCount(L, 1);
			XLMahJong.Game.XueLiuMahJongHandler obj = (XLMahJong.Game.XueLiuMahJongHandler)ToLua.CheckObject(L, 1, typeof(XLMahJong.Game.XueLiuMahJongHandler));
			obj.IniteBuHuaList();
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int SetBuHua(IntPtr L)
	{
		try
		{
			// Four slots: two byte buffers at indexes 2 and 3, then one byte at index 4.
			ToLua.CheckArgsCount(L, 4);
			XLMahJong.Game.XueLiuMahJongHandler obj = (XLMahJong.Game.XueLiuMahJongHandler)ToLua.CheckObject(L, 1, typeof(XLMahJong.Game.XueLiuMahJongHandler));
			byte[] arg0 = ToLua.CheckByteBuffer(L, 2);
			byte[] arg1 = ToLua.CheckByteBuffer(L, 3);
			byte arg2 = (byte)LuaDLL.luaL_checknumber(L, 4);
			obj.SetBuHua(arg0, arg1, arg2);
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int AddToHuaPais(IntPtr L)
	{
		try
		{
			// Two bytes followed by a strict boolean at index 4.
			ToLua.CheckArgsCount(L, 4);
			XLMahJong.Game.XueLiuMahJongHandler obj = (XLMahJong.Game.XueLiuMahJongHandler)ToLua.CheckObject(L, 1, typeof(XLMahJong.Game.XueLiuMahJongHandler));
			byte arg0 = (byte)LuaDLL.luaL_checknumber(L, 2);
			byte arg1 = (byte)LuaDLL.luaL_checknumber(L, 3);
			bool arg2 = LuaDLL.luaL_checkboolean(L, 4);
			obj.AddToHuaPais(arg0, arg1, arg2);
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int SetHuaPaiList(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			XLMahJong.Game.XueLiuMahJongHandler obj = (XLMahJong.Game.XueLiuMahJongHandler)ToLua.CheckObject(L, 1, typeof(XLMahJong.Game.XueLiuMahJongHandler));
			// Index 2 must already be a C# List of XueLiuMJValue, such as the value read from
			// GetHuaPaiList, rather than a plain Lua array.
			System.Collections.Generic.List<XLMahJong.Game.XueLiuMJValue> arg0 = (System.Collections.Generic.List<XLMahJong.Game.XueLiuMJValue>)ToLua.CheckObject(L, 2, typeof(System.Collections.Generic.List<XLMahJong.Game.XueLiuMJValue>));
			obj.SetHuaPaiList(arg0);
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int HuaPaiListSort(IntPtr L)
	{
		try
		{
			// Five slots: the list, a byte and two strict booleans, forwarded in this order.
			ToLua.CheckArgsCount(L, 5);
			XLMahJong.Game.XueLiuMahJongHandler obj = (XLMahJong.Game.XueLiuMahJongHandler)ToLua.CheckObject(L, 1, typeof(XLMahJong.Game.XueLiuMahJongHandler));
			System.Collections.Generic.List<XLMahJong.Game.XueLiuMJValue> arg0 = (System.Collections.Generic.List<XLMahJong.Game.XueLiuMJValue>)ToLua.CheckObject(L, 2, typeof(System.Collections.Generic.List<XLMahJong.Game.XueLiuMJValue>));
			byte arg1 = (byte)LuaDLL.luaL_checknumber(L, 3);
			bool arg2 = LuaDLL.luaL_checkboolean(L, 4);
			bool arg3 = LuaDLL.luaL_checkboolean(L, 5);
			obj.HuaPaiListSort(arg0, arg1, arg2, arg3);
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int SetMJhuanFlag(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			XLMahJong.Game.XueLiuMahJongHandler obj = (XLMahJong.Game.XueLiuMahJongHandler)ToLua.CheckObject(L, 1, typeof(XLMahJong.Game.XueLiuMahJongHandler));
			// One byte buffer at index 2 is forwarded as is.
			byte[] arg0 = ToLua.CheckByteBuffer(L, 2);
			obj.SetMJhuanFlag(arg0);
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int HideHuanFlag(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 1);
			// No arguments beyond self.
			XLMahJong.Game.XueLiuMahJongHandler obj = (XLMahJong.Game.XueLiuMahJongHandler)ToLua.CheckObject(L, 1, typeof(XLMahJong.Game.XueLiuMahJongHandler));
			obj.HideHuanFlag();
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int HuanPaiSetValue(IntPtr L)
	{
		try
		{
			// One byte buffer at index 2.
			ToLua.CheckArgsCount(L, 2);
			XLMahJong.Game.XueLiuMahJongHandler obj = (XLMahJong.Game.XueLiuMahJongHandler)ToLua.CheckObject(L, 1, typeof(XLMahJong.Game.XueLiuMahJongHandler));
			byte[] arg0 = ToLua.CheckByteBuffer(L, 2);
			obj.HuanPaiSetValue(arg0);
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int RevertHuanPai(IntPtr L)
	{
		try
		{
			// RevertHuanPai has two C# overloads, so the callback chooses one by stack height and
			// argument types instead of using a fixed arity check.
			int count = LuaDLL.lua_gettop(L);

			// Two slots with a handler and a byte array pick the single-argument overload; any
			// other combination moves on to the next test.
			if (count == 2 && TypeChecker.CheckTypes(L, 1, typeof(XLMahJong.Game.XueLiuMahJongHandler), typeof(byte[])))
			{
				// ToObject is enough here because CheckTypes has already confirmed the type at
				// index 1.
				XLMahJong.Game.XueLiuMahJongHandler obj = (XLMahJong.Game.XueLiuMahJongHandler)ToLua.ToObject(L, 1);
				byte[] arg0 = ToLua.CheckByteBuffer(L, 2);
				obj.RevertHuanPai(arg0);
				return 0;
			}
			else if (count == 3 && TypeChecker.CheckTypes(L, 1, typeof(XLMahJong.Game.XueLiuMahJongHandler), typeof(System.Collections.Generic.List<XLMahJong.Game.XueLiuMJValue>), typeof(byte[])))
			{
				// Three slots with the list at index 2 and the byte array at index 3 pick the
				// two-argument overload; obj:RevertHuanPai(list, bytes) lands here.
				XLMahJong.Game.XueLiuMahJongHandler obj = (XLMahJong.Game.XueLiuMahJongHandler)ToLua.ToObject(L, 1);
				System.Collections.Generic.List<XLMahJong.Game.XueLiuMJValue> arg0 = (System.Collections.Generic.List<XLMahJong.Game.XueLiuMJValue>)ToLua.ToObject(L, 2);
				byte[] arg1 = ToLua.CheckByteBuffer(L, 3);
				obj.RevertHuanPai(arg0, arg1);
				return 0;
			}
			else
			{
				// Reached when neither shape matches, for example a call with a byte array but no
				// list and one extra value.
				return LuaDLL.luaL_throw(L, "invalid arguments to method: XLMahJong.Game.XueLiuMahJongHandler.RevertHuanPai");
			}
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int HuanPaiSelect(IntPtr L)
	{
		try
		{
			// HuanPaiSelect is variadic like RemoveHandleValue: obj:HuanPaiSelect(3, 4, 5) gives a
			// count of 4.
			int count = LuaDLL.lua_gettop(L);
			XLMahJong.Game.XueLiuMahJongHandler obj = (XLMahJong.Game.XueLiuMahJongHandler)ToLua.CheckObject(L, 1, typeof(XLMahJong.Game.XueLiuMahJongHandler));
			// Reads count - 1 bytes from index 2, so the example above passes three values.
			byte[] arg0 = ToLua.CheckParamsNumber<byte>(L, 2, count - 1);
			obj.HuanPaiSelect(arg0);
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int RemoveSelectedHuanPai(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 1);
			XLMahJong.Game.XueLiuMahJongHandler obj = (XLMahJong.Game.XueLiuMahJongHandler)ToLua.CheckObject(L, 1, typeof(XLMahJong.Game.XueLiuMahJongHandler));
			obj.RemoveSelectedHuanPai();
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetSelectHuanPai(IntPtr L)
	{
		try
		{
			// Only self is accepted; the result travels back through the push below rather than
			// through a parameter.
			ToLua.CheckArgsCount(L, 1);
			XLMahJong.Game.XueLiuMahJongHandler obj = (XLMahJong.Game.XueLiuMahJongHandler)ToLua.CheckObject(L, 1, typeof(XLMahJong.Game.XueLiuMahJongHandler));
			byte[] o = obj.GetSelectHuanPai();
			// Pushes the returned byte array, and returning 1 gives Lua that single result.
			ToLua.Push(L, o);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int ClearSelectHuanPai(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			XLMahJong.Game.XueLiuMahJongHandler obj = (XLMahJong.Game.XueLiuMahJongHandler)ToLua.CheckObject(L, 1, typeof(XLMahJong.Game.XueLiuMahJongHandler));
			// One byte at index 2.
			byte arg0 = (byte)LuaDLL.luaL_checknumber(L, 2);
			obj.ClearSelectHuanPai(arg0);
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int HideSelectHuanPai(IntPtr L)
	{
		try
		{
			// One byte at index 2, the same shape as ClearSelectHuanPai.
			ToLua.CheckArgsCount(L, 2);
			XLMahJong.Game.XueLiuMahJongHandler obj = (XLMahJong.Game.XueLiuMahJongHandler)ToLua.CheckObject(L, 1, typeof(XLMahJong.Game.XueLiuMahJongHandler));
			byte arg0 = (byte)LuaDLL.luaL_checknumber(L, 2);
			obj.HideSelectHuanPai(arg0);
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int ShowSelectHuanPai(IntPtr L)
	{
		try
		{
			// No arguments beyond self.
			ToLua.CheckArgsCount(L, 1);
			XLMahJong.Game.XueLiuMahJongHandler obj = (XLMahJong.Game.XueLiuMahJongHandler)ToLua.CheckObject(L, 1, typeof(XLMahJong.Game.XueLiuMahJongHandler));
			obj.ShowSelectHuanPai();
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int SetUserHuanDirection(IntPtr L)
	{
		try
		{
			// One byte at index 2.
			ToLua.CheckArgsCount(L, 2);
			XLMahJong.Game.XueLiuMahJongHandler obj = (XLMahJong.Game.XueLiuMahJongHandler)ToLua.CheckObject(L, 1, typeof(XLMahJong.Game.XueLiuMahJongHandler));
			byte arg0 = (byte)LuaDLL.luaL_checknumber(L, 2);
			obj.SetUserHuanDirection(arg0);
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int ShowOwnHPcompleta(IntPtr L)
	{
		try
		{
			// No arguments beyond self.
			ToLua.CheckArgsCount(L, 1);
			XLMahJong.Game.XueLiuMahJongHandler obj = (XLMahJong.Game.XueLiuMahJongHandler)ToLua.CheckObject(L, 1, typeof(XLMahJong.Game.XueLiuMahJongHandler));
			obj.ShowOwnHPcompleta();
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int RefreshShowOwnHPcompleta(IntPtr L)
	{
		try
		{
			// One byte buffer at index 2.
			ToLua.CheckArgsCount(L, 2);
			XLMahJong.Game.XueLiuMahJongHandler obj = (XLMahJong.Game.XueLiuMahJongHandler)ToLua.CheckObject(L, 1, typeof(XLMahJong.Game.XueLiuMahJongHandler));
			byte[] arg0 = ToLua.CheckByteBuffer(L, 2);
			obj.RefreshShowOwnHPcompleta(arg0);
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int ResetOwnHuanPai(IntPtr L)
	{
		try
		{
			// No arguments beyond self.
			ToLua.CheckArgsCount(L, 1);
			XLMahJong.Game.XueLiuMahJongHandler obj = (XLMahJong.Game.XueLiuMahJongHandler)ToLua.CheckObject(L, 1, typeof(XLMahJong.Game.XueLiuMahJongHandler));
			obj.ResetOwnHuanPai();
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int ReplayOwnHuanPai(IntPtr L)
	{
		try
		{
			// One byte buffer at index 2.
			ToLua.CheckArgsCount(L, 2);
			XLMahJong.Game.XueLiuMahJongHandler obj = (XLMahJong.Game.XueLiuMahJongHandler)ToLua.CheckObject(L, 1, typeof(XLMahJong.Game.XueLiuMahJongHandler));
			byte[] arg0 = ToLua.CheckByteBuffer(L, 2);
			obj.ReplayOwnHuanPai(arg0);
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int ResetPlayerHuanPaiPos(IntPtr L)
	{
		try
		{
			// One byte at index 2.
			ToLua.CheckArgsCount(L, 2);
			XLMahJong.Game.XueLiuMahJongHandler obj = (XLMahJong.Game.XueLiuMahJongHandler)ToLua.CheckObject(L, 1, typeof(XLMahJong.Game.XueLiuMahJongHandler));
			byte arg0 = (byte)LuaDLL.luaL_checknumber(L, 2);
			obj.ResetPlayerHuanPaiPos(arg0);
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int AnimationHuanPai(IntPtr L)
	{
		try
		{
			// Two bytes at indexes 2 and 3, forwarded in order.
			ToLua.CheckArgsCount(L, 3);
			XLMahJong.Game.XueLiuMahJongHandler obj = (XLMahJong.Game.XueLiuMahJongHandler)ToLua.CheckObject(L, 1, typeof(XLMahJong.Game.XueLiuMahJongHandler));
			byte arg0 = (byte)LuaDLL.luaL_checknumber(L, 2);
			byte arg1 = (byte)LuaDLL.luaL_checknumber(L, 3);
			obj.AnimationHuanPai(arg0, arg1);
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int CompareHuanPaiValues(IntPtr L)
	{
		try
		{
			// Two bytes at indexes 2 and 3 are compared by the handler.
			ToLua.CheckArgsCount(L, 3);
			XLMahJong.Game.XueLiuMahJongHandler obj = (XLMahJong.Game.XueLiuMahJongHandler)ToLua.CheckObject(L, 1, typeof(XLMahJong.Game.XueLiuMahJongHandler));
			byte arg0 = (byte)LuaDLL.luaL_checknumber(L, 2);
			byte arg1 = (byte)LuaDLL.luaL_checknumber(L, 3);
			bool o = obj.CompareHuanPaiValues(arg0, arg1);
			// The C# bool becomes a Lua boolean, and returning 1 makes it the call's single
			// result.
			LuaDLL.lua_pushboolean(L, o);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int UserHasZhu(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 1);
			XLMahJong.Game.XueLiuMahJongHandler obj = (XLMahJong.Game.XueLiuMahJongHandler)ToLua.CheckObject(L, 1, typeof(XLMahJong.Game.XueLiuMahJongHandler));
			// Takes only self and returns a bool, which is pushed the same way as in
			// CompareHuanPaiValues.
			bool o = obj.UserHasZhu();
			LuaDLL.lua_pushboolean(L, o);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int SetWaitTingPais(IntPtr L)
	{
		try
		{
			// One byte at index 2.
			ToLua.CheckArgsCount(L, 2);
			XLMahJong.Game.XueLiuMahJongHandler obj = (XLMahJong.Game.XueLiuMahJongHandler)ToLua.CheckObject(L, 1, typeof(XLMahJong.Game.XueLiuMahJongHandler));
			byte arg0 = (byte)LuaDLL.luaL_checknumber(L, 2);
			obj.SetWaitTingPais(arg0);
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int ResetWaitTingFlag(IntPtr L)
	{
		try
		{
			// No arguments beyond self.
			ToLua.CheckArgsCount(L, 1);
			XLMahJong.Game.XueLiuMahJongHandler obj = (XLMahJong.Game.XueLiuMahJongHandler)ToLua.CheckObject(L, 1, typeof(XLMahJong.Game.XueLiuMahJongHandler));
			obj.ResetWaitTingFlag();
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int SubTingValuesOnHu(IntPtr L)
	{
		try
		{
			// One byte at index 2.
			ToLua.CheckArgsCount(L, 2);
			XLMahJong.Game.XueLiuMahJongHandler obj = (XLMahJong.Game.XueLiuMahJongHandler)ToLua.CheckObject(L, 1, typeof(XLMahJong.Game.XueLiuMahJongHandler));
			byte arg0 = (byte)LuaDLL.luaL_checknumber(L, 2);
			obj.SubTingValuesOnHu(arg0);
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int ClearTingPaiValues(IntPtr L)
	{
		try
		{
			// No arguments beyond self.
			ToLua.CheckArgsCount(L, 1);
			XLMahJong.Game.XueLiuMahJongHandler obj = (XLMahJong.Game.XueLiuMahJongHandler)ToLua.CheckObject(L, 1, typeof(XLMahJong.Game.XueLiuMahJongHandler));
			obj.ClearTingPaiValues();
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int NewClearTingPaiValues(IntPtr L)
	{
		try
		{
			// Same shape as ClearTingPaiValues: self only.
			ToLua.CheckArgsCount(L, 1);
			XLMahJong.Game.XueLiuMahJongHandler obj = (XLMahJong.Game.XueLiuMahJongHandler)ToLua.CheckObject(L, 1, typeof(XLMahJong.Game.XueLiuMahJongHandler));
			obj.NewClearTingPaiValues();
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int AddToTingPais(IntPtr L)
	{
		try
		{
			// Five slots: four bytes at indexes 2 to 5, forwarded in stack order.
			ToLua.CheckArgsCount(L, 5);
			XLMahJong.Game.XueLiuMahJongHandler obj = (XLMahJong.Game.XueLiuMahJongHandler)ToLua.CheckObject(L, 1, typeof(XLMahJong.Game.XueLiuMahJongHandler));
			byte arg0 = (byte)LuaDLL.luaL_checknumber(L, 2);
			byte arg1 = (byte)LuaDLL.luaL_checknumber(L, 3);
			byte arg2 = (byte)LuaDLL.luaL_checknumber(L, 4);
			byte arg3 = (byte)LuaDLL.luaL_checknumber(L, 5);
			obj.AddToTingPais(arg0, arg1, arg2, arg3);
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int NewAddTingPais(IntPtr L)
	{
		try
		{
			// Two bytes, where AddToTingPais takes four.
			ToLua.CheckArgsCount(L, 3);
			XLMahJong.Game.XueLiuMahJongHandler obj = (XLMahJong.Game.XueLiuMahJongHandler)ToLua.CheckObject(L, 1, typeof(XLMahJong.Game.XueLiuMahJongHandler));
			byte arg0 = (byte)LuaDLL.luaL_checknumber(L, 2);
			byte arg1 = (byte)LuaDLL.luaL_checknumber(L, 3);
			obj.NewAddTingPais(arg0, arg1);
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int AddToWaitTingPais(IntPtr L)
	{
		try
		{
			// One byte at index 2.
			ToLua.CheckArgsCount(L, 2);
			XLMahJong.Game.XueLiuMahJongHandler obj = (XLMahJong.Game.XueLiuMahJongHandler)ToLua.CheckObject(L, 1, typeof(XLMahJong.Game.XueLiuMahJongHandler));
			byte arg0 = (byte)LuaDLL.luaL_checknumber(L, 2);
			obj.AddToWaitTingPais(arg0);
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int SetUserTingPaiBtn(IntPtr L)
	{
		try
		{
			// One byte in and one bool out.
			ToLua.CheckArgsCount(L, 2);
			XLMahJong.Game.XueLiuMahJongHandler obj = (XLMahJong.Game.XueLiuMahJongHandler)ToLua.CheckObject(L, 1, typeof(XLMahJong.Game.XueLiuMahJongHandler));
			byte arg0 = (byte)LuaDLL.luaL_checknumber(L, 2);
			bool o = obj.SetUserTingPaiBtn(arg0);
			// Pushes the handler's bool so Lua receives one value.
			LuaDLL.lua_pushboolean(L, o);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int ClearWaitTingPais(IntPtr L)
	{
		try
		{
			// No arguments beyond self.
			ToLua.CheckArgsCount(L, 1);
			XLMahJong.Game.XueLiuMahJongHandler obj = (XLMahJong.Game.XueLiuMahJongHandler)ToLua.CheckObject(L, 1, typeof(XLMahJong.Game.XueLiuMahJongHandler));
			obj.ClearWaitTingPais();
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int OnPressMJOrTingBtn(IntPtr L)
	{
		try
		{
			// A byte at index 2 followed by a strict boolean at index 3.
			ToLua.CheckArgsCount(L, 3);
			XLMahJong.Game.XueLiuMahJongHandler obj = (XLMahJong.Game.XueLiuMahJongHandler)ToLua.CheckObject(L, 1, typeof(XLMahJong.Game.XueLiuMahJongHandler));
			byte arg0 = (byte)LuaDLL.luaL_checknumber(L, 2);
			bool arg1 = LuaDLL.luaL_checkboolean(L, 3);
			obj.OnPressMJOrTingBtn(arg0, arg1);
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int NewRefreshTingPais(IntPtr L)
	{
		try
		{
			// No arguments beyond self.
			ToLua.CheckArgsCount(L, 1);
			XLMahJong.Game.XueLiuMahJongHandler obj = (XLMahJong.Game.XueLiuMahJongHandler)ToLua.CheckObject(L, 1, typeof(XLMahJong.Game.XueLiuMahJongHandler));
			obj.NewRefreshTingPais();
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int XuWanTingPais(IntPtr L)
	{
		try
		{
			// One byte buffer at index 2.
			ToLua.CheckArgsCount(L, 2);
			XLMahJong.Game.XueLiuMahJongHandler obj = (XLMahJong.Game.XueLiuMahJongHandler)ToLua.CheckObject(L, 1, typeof(XLMahJong.Game.XueLiuMahJongHandler));
			byte[] arg0 = ToLua.CheckByteBuffer(L, 2);
			obj.XuWanTingPais(arg0);
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int ClearTingPai(IntPtr L)
	{
		try
		{
			// No arguments beyond self.
			ToLua.CheckArgsCount(L, 1);
			XLMahJong.Game.XueLiuMahJongHandler obj = (XLMahJong.Game.XueLiuMahJongHandler)ToLua.CheckObject(L, 1, typeof(XLMahJong.Game.XueLiuMahJongHandler));
			obj.ClearTingPai();
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int NewClearTingPai(IntPtr L)
	{
		try
		{
			// Self only, like ClearTingPai.
			ToLua.CheckArgsCount(L, 1);
			XLMahJong.Game.XueLiuMahJongHandler obj = (XLMahJong.Game.XueLiuMahJongHandler)ToLua.CheckObject(L, 1, typeof(XLMahJong.Game.XueLiuMahJongHandler));
			obj.NewClearTingPai();
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int HideWaitTingObj(IntPtr L)
	{
		try
		{
			// No arguments beyond self.
			ToLua.CheckArgsCount(L, 1);
			XLMahJong.Game.XueLiuMahJongHandler obj = (XLMahJong.Game.XueLiuMahJongHandler)ToLua.CheckObject(L, 1, typeof(XLMahJong.Game.XueLiuMahJongHandler));
			obj.HideWaitTingObj();
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int PressTingObj(IntPtr L)
	{
		try
		{
			// One strict boolean at index 2.
			ToLua.CheckArgsCount(L, 2);
			XLMahJong.Game.XueLiuMahJongHandler obj = (XLMahJong.Game.XueLiuMahJongHandler)ToLua.CheckObject(L, 1, typeof(XLMahJong.Game.XueLiuMahJongHandler));
			bool arg0 = LuaDLL.luaL_checkboolean(L, 2);
			obj.PressTingObj(arg0);
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int SetUersHuPaiValues(IntPtr L)
	{
		try
		{
			// Four slots in a mixed order: byte, strict boolean, byte. Swapping the last two in
			// Lua raises a type error.
			ToLua.CheckArgsCount(L, 4);
			XLMahJong.Game.XueLiuMahJongHandler obj = (XLMahJong.Game.XueLiuMahJongHandler)ToLua.CheckObject(L, 1, typeof(XLMahJong.Game.XueLiuMahJongHandler));
			byte arg0 = (byte)LuaDLL.luaL_checknumber(L, 2);
			bool arg1 = LuaDLL.luaL_checkboolean(L, 3);
			byte arg2 = (byte)LuaDLL.luaL_checknumber(L, 4);
			obj.SetUersHuPaiValues(arg0, arg1, arg2);
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int ResetHuPaiList(IntPtr L)
	{
		try
		{
			// No arguments beyond self.
			ToLua.CheckArgsCount(L, 1);
			XLMahJong.Game.XueLiuMahJongHandler obj = (XLMahJong.Game.XueLiuMahJongHandler)ToLua.CheckObject(L, 1, typeof(XLMahJong.Game.XueLiuMahJongHandler));
			obj.ResetHuPaiList();
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int RemoveValueFromHand(IntPtr L)
	{
		try
		{
			// One byte at index 2.
			ToLua.CheckArgsCount(L, 2);
			XLMahJong.Game.XueLiuMahJongHandler obj = (XLMahJong.Game.XueLiuMahJongHandler)ToLua.CheckObject(L, 1, typeof(XLMahJong.Game.XueLiuMahJongHandler));
			byte arg0 = (byte)LuaDLL.luaL_checknumber(L, 2);
			obj.RemoveValueFromHand(arg0);
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int SetUersHuPaiScore(IntPtr L)
	{
		try
		{
			// One int at index 2, truncated from the Lua number like the other int parameters.
			ToLua.CheckArgsCount(L, 2);
			XLMahJong.Game.XueLiuMahJongHandler obj = (XLMahJong.Game.XueLiuMahJongHandler)ToLua.CheckObject(L, 1, typeof(XLMahJong.Game.XueLiuMahJongHandler));
			int arg0 = (int)LuaDLL.luaL_checknumber(L, 2);
			obj.SetUersHuPaiScore(arg0);
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int SetGroupValue(IntPtr L)
	{
		try
		{
			// SetGroupValue has three C# overloads, each ending in a variable number of bytes, so
			// the count only sizes the trailing values and does not pick the overload by itself.
			int count = LuaDLL.lua_gettop(L);

			// Tried first: a GroupDirection at index 2, a group array at index 3, then bytes from
			// index 4. The trailing check requires every value from index 4 on to be a number.
			if (TypeChecker.CheckTypes(L, 1, typeof(XLMahJong.Game.XueLiuMahJongHandler), typeof(XLMahJong.Game.GroupDirection), typeof(XLMahJong.Game.XueLiuMahJongGroup[])) && TypeChecker.CheckParamsType(L, typeof(byte), 4, count - 3))
			{
				XLMahJong.Game.XueLiuMahJongHandler obj = (XLMahJong.Game.XueLiuMahJongHandler)ToLua.ToObject(L, 1);
				XLMahJong.Game.GroupDirection arg0 = (XLMahJong.Game.GroupDirection)ToLua.ToObject(L, 2);
				XLMahJong.Game.XueLiuMahJongGroup[] arg1 = ToLua.CheckObjectArray<XLMahJong.Game.XueLiuMahJongGroup>(L, 3);
				// With obj:SetGroupValue(dir, groups, 1, 2), the count is 5, so 5 - 3 = 2 bytes
				// are read starting at index 4.
				byte[] arg2 = ToLua.ToParamsNumber<byte>(L, 4, count - 3);
				obj.SetGroupValue(arg0,arg1,arg2);
				return 0;
			}
			else if (TypeChecker.CheckTypes(L, 1, typeof(XLMahJong.Game.XueLiuMahJongHandler), typeof(int), typeof(XLMahJong.Game.XueLiuMahJongGroup[])) && TypeChecker.CheckParamsType(L, typeof(byte), 4, count - 3))
			{
				// Tried second: the same layout, except index 2 is a plain int instead of the
				// enum.
				XLMahJong.Game.XueLiuMahJongHandler obj = (XLMahJong.Game.XueLiuMahJongHandler)ToLua.ToObject(L, 1);
				// A non-checking read is used because CheckTypes has already accepted index 2 as a
				// number.
				int arg0 = (int)LuaDLL.lua_tonumber(L, 2);
				XLMahJong.Game.XueLiuMahJongGroup[] arg1 = ToLua.CheckObjectArray<XLMahJong.Game.XueLiuMahJongGroup>(L, 3);
				byte[] arg2 = ToLua.ToParamsNumber<byte>(L, 4, count - 3);
				obj.SetGroupValue(arg0,arg1,arg2);
				return 0;
			}
			else if (TypeChecker.CheckTypes(L, 1, typeof(XLMahJong.Game.XueLiuMahJongHandler), typeof(XLMahJong.Game.XueLiuMahJongGroup[])) && TypeChecker.CheckParamsType(L, typeof(byte), 3, count - 2))
			{
				// Tried last: no direction, with the group array at index 2 and bytes from index
				// 3. obj:SetGroupValue(groups, 1, 2, 3) has a count of 5, fails the first two
				// tests at index 2, and reads 5 - 2 = 3 bytes.
				XLMahJong.Game.XueLiuMahJongHandler obj = (XLMahJong.Game.XueLiuMahJongHandler)ToLua.ToObject(L, 1);
				XLMahJong.Game.XueLiuMahJongGroup[] arg0 = ToLua.CheckObjectArray<XLMahJong.Game.XueLiuMahJongGroup>(L, 2);
				byte[] arg1 = ToLua.ToParamsNumber<byte>(L, 3, count - 2);
				obj.SetGroupValue(arg0,arg1);
				return 0;
			}
			else
			{
				// Reached when no layout matches, for example when a non-number appears among the
				// trailing values.
				return LuaDLL.luaL_throw(L, "invalid arguments to method: XLMahJong.Game.XueLiuMahJongHandler.SetGroupValue");
			}
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int OutCard(IntPtr L)
	{
		try
		{
			// One byte at index 2.
			ToLua.CheckArgsCount(L, 2);
			XLMahJong.Game.XueLiuMahJongHandler obj = (XLMahJong.Game.XueLiuMahJongHandler)ToLua.CheckObject(L, 1, typeof(XLMahJong.Game.XueLiuMahJongHandler));
			byte arg0 = (byte)LuaDLL.luaL_checknumber(L, 2);
			obj.OutCard(arg0);
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int ReSetWaitFlag(IntPtr L)
	{
		try
		{
			// No arguments beyond self.
			ToLua.CheckArgsCount(L, 1);
			XLMahJong.Game.XueLiuMahJongHandler obj = (XLMahJong.Game.XueLiuMahJongHandler)ToLua.CheckObject(L, 1, typeof(XLMahJong.Game.XueLiuMahJongHandler));
			obj.ReSetWaitFlag();
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int OutHuaCard(IntPtr L)
	{
		try
		{
			// One byte at index 2.
			ToLua.CheckArgsCount(L, 2);
			XLMahJong.Game.XueLiuMahJongHandler obj = (XLMahJong.Game.XueLiuMahJongHandler)ToLua.CheckObject(L, 1, typeof(XLMahJong.Game.XueLiuMahJongHandler));
			byte arg0 = (byte)LuaDLL.luaL_checknumber(L, 2);
			obj.OutHuaCard(arg0);
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int SetOutHua(IntPtr L)
	{
		try
		{
			// Four slots: a byte buffer, a byte and a strict boolean, in that order.
			ToLua.CheckArgsCount(L, 4);
			XLMahJong.Game.XueLiuMahJongHandler obj = (XLMahJong.Game.XueLiuMahJongHandler)ToLua.CheckObject(L, 1, typeof(XLMahJong.Game.XueLiuMahJongHandler));
			byte[] arg0 = ToLua.CheckByteBuffer(L, 2);
			byte arg1 = (byte)LuaDLL.luaL_checknumber(L, 3);
			bool arg2 = LuaDLL.luaL_checkboolean(L, 4);
			obj.SetOutHua(arg0,arg1,arg2);
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int SetOutCard(IntPtr L)
	{
		try
		{
			// One byte at index 2.
			ToLua.CheckArgsCount(L, 2);
			XLMahJong.Game.XueLiuMahJongHandler obj = (XLMahJong.Game.XueLiuMahJongHandler)ToLua.CheckObject(L, 1, typeof(XLMahJong.Game.XueLiuMahJongHandler));
			byte arg0 = (byte)LuaDLL.luaL_checknumber(L, 2);
			obj.SetOutCard(arg0);
			return 0;
		}
		catch(Exception e)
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
			XLMahJong.Game.XueLiuMahJongHandler obj = (XLMahJong.Game.XueLiuMahJongHandler)ToLua.CheckObject(L, 1, typeof(XLMahJong.Game.XueLiuMahJongHandler));
			// The handler returns a byte, which is pushed as a Lua number, so Lua sees a value
			// from 0 to 255.
			byte o = obj.HideOutCard();
			LuaDLL.lua_pushnumber(L, o);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int SetActiveUserHand(IntPtr L)
	{
		try
		{
			// Two bytes at indexes 2 and 3, forwarded in order.
			ToLua.CheckArgsCount(L, 3);
			XLMahJong.Game.XueLiuMahJongHandler obj = (XLMahJong.Game.XueLiuMahJongHandler)ToLua.CheckObject(L, 1, typeof(XLMahJong.Game.XueLiuMahJongHandler));
			byte arg0 = (byte)LuaDLL.luaL_checknumber(L, 2);
			byte arg1 = (byte)LuaDLL.luaL_checknumber(L, 3);
			obj.SetActiveUserHand(arg0,arg1);
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int ReSetActiveUserHand(IntPtr L)
	{
		try
		{
			// A byte buffer replaces the two single bytes that SetActiveUserHand takes.
			ToLua.CheckArgsCount(L, 2);
			XLMahJong.Game.XueLiuMahJongHandler obj = (XLMahJong.Game.XueLiuMahJongHandler)ToLua.CheckObject(L, 1, typeof(XLMahJong.Game.XueLiuMahJongHandler));
			byte[] arg0 = ToLua.CheckByteBuffer(L, 2);
			obj.ReSetActiveUserHand(arg0);
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int SetPool(IntPtr L)
	{
		try
		{
			// One byte buffer at index 2.
			ToLua.CheckArgsCount(L, 2);
			XLMahJong.Game.XueLiuMahJongHandler obj = (XLMahJong.Game.XueLiuMahJongHandler)ToLua.CheckObject(L, 1, typeof(XLMahJong.Game.XueLiuMahJongHandler));
			byte[] arg0 = ToLua.CheckByteBuffer(L, 2);
			obj.SetPool(arg0);
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int SetPoolLast(IntPtr L)
	{
		try
		{
			// One byte at index 2.
			ToLua.CheckArgsCount(L, 2);
			XLMahJong.Game.XueLiuMahJongHandler obj = (XLMahJong.Game.XueLiuMahJongHandler)ToLua.CheckObject(L, 1, typeof(XLMahJong.Game.XueLiuMahJongHandler));
			byte arg0 = (byte)LuaDLL.luaL_checknumber(L, 2);
			obj.SetPoolLast(arg0);
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int AddToPool(IntPtr L)
	{
		try
		{
			// One byte at index 2.
			ToLua.CheckArgsCount(L, 2);
			XLMahJong.Game.XueLiuMahJongHandler obj = (XLMahJong.Game.XueLiuMahJongHandler)ToLua.CheckObject(L, 1, typeof(XLMahJong.Game.XueLiuMahJongHandler));
			byte arg0 = (byte)LuaDLL.luaL_checknumber(L, 2);
			obj.AddToPool(arg0);
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int RemovePool(IntPtr L)
	{
		try
		{
			// No arguments beyond self.
			ToLua.CheckArgsCount(L, 1);
			XLMahJong.Game.XueLiuMahJongHandler obj = (XLMahJong.Game.XueLiuMahJongHandler)ToLua.CheckObject(L, 1, typeof(XLMahJong.Game.XueLiuMahJongHandler));
			obj.RemovePool();
			return 0;
		}
		catch(Exception e)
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
			XLMahJong.Game.XueLiuMahJongHandler obj = (XLMahJong.Game.XueLiuMahJongHandler)ToLua.CheckObject(L, 1, typeof(XLMahJong.Game.XueLiuMahJongHandler));
			// The returned Vector3 is pushed through ToLua's Vector3 overload, and returning 1
			// gives Lua that one position.
			UnityEngine.Vector3 o = obj.GetLastPoolPos();
			ToLua.Push(L, o);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int SetHandleEnable(IntPtr L)
	{
		try
		{
			// One strict boolean at index 2.
			ToLua.CheckArgsCount(L, 2);
			XLMahJong.Game.XueLiuMahJongHandler obj = (XLMahJong.Game.XueLiuMahJongHandler)ToLua.CheckObject(L, 1, typeof(XLMahJong.Game.XueLiuMahJongHandler));
			bool arg0 = LuaDLL.luaL_checkboolean(L, 2);
			obj.SetHandleEnable(arg0);
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int SetSafeEnable(IntPtr L)
	{
		try
		{
			// One strict boolean at index 2, the same shape as SetHandleEnable.
			ToLua.CheckArgsCount(L, 2);
			XLMahJong.Game.XueLiuMahJongHandler obj = (XLMahJong.Game.XueLiuMahJongHandler)ToLua.CheckObject(L, 1, typeof(XLMahJong.Game.XueLiuMahJongHandler));
			bool arg0 = LuaDLL.luaL_checkboolean(L, 2);
			obj.SetSafeEnable(arg0);
			return 0;
		}
		catch(Exception e)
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
			XLMahJong.Game.XueLiuMahJongHandler obj = (XLMahJong.Game.XueLiuMahJongHandler)ToLua.CheckObject(L, 1, typeof(XLMahJong.Game.XueLiuMahJongHandler));
			// One int at index 2, truncated from the Lua number.
			int arg0 = (int)LuaDLL.luaL_checknumber(L, 2);
			obj.SetMode(arg0);
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int PlayPickAnimation(IntPtr L)
	{
		try
		{
			// No arguments beyond self.
			ToLua.CheckArgsCount(L, 1);
			XLMahJong.Game.XueLiuMahJongHandler obj = (XLMahJong.Game.XueLiuMahJongHandler)ToLua.CheckObject(L, 1, typeof(XLMahJong.Game.XueLiuMahJongHandler));
			obj.PlayPickAnimation();
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int SetMingPaiByLuatable(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			XLMahJong.Game.XueLiuMahJongHandler obj = (XLMahJong.Game.XueLiuMahJongHandler)ToLua.CheckObject(L, 1, typeof(XLMahJong.Game.XueLiuMahJongHandler));
			// Index 2 must be a Lua table; it reaches the handler as a LuaTable reference, not as
			// a byte array like SetMingPaiValues.
			LuaTable arg0 = ToLua.CheckLuaTable(L, 2);
			obj.SetMingPaiByLuatable(arg0);
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int SetMingPaiValues(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			XLMahJong.Game.XueLiuMahJongHandler obj = (XLMahJong.Game.XueLiuMahJongHandler)ToLua.CheckObject(L, 1, typeof(XLMahJong.Game.XueLiuMahJongHandler));
			// One byte buffer at index 2.
			byte[] arg0 = ToLua.CheckByteBuffer(L, 2);
			obj.SetMingPaiValues(arg0);
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int DisplayMingPai(IntPtr L)
	{
		try
		{
			// No arguments beyond self.
			ToLua.CheckArgsCount(L, 1);
			XLMahJong.Game.XueLiuMahJongHandler obj = (XLMahJong.Game.XueLiuMahJongHandler)ToLua.CheckObject(L, 1, typeof(XLMahJong.Game.XueLiuMahJongHandler));
			obj.DisplayMingPai();
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int SetHuCard(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			XLMahJong.Game.XueLiuMahJongHandler obj = (XLMahJong.Game.XueLiuMahJongHandler)ToLua.CheckObject(L, 1, typeof(XLMahJong.Game.XueLiuMahJongHandler));
			byte arg0 = (byte)LuaDLL.luaL_checknumber(L, 2);
			// Takes one byte and returns a Vector3, which is pushed as the single result.
			UnityEngine.Vector3 o = obj.SetHuCard(arg0);
			ToLua.Push(L, o);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int Zimo(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			XLMahJong.Game.XueLiuMahJongHandler obj = (XLMahJong.Game.XueLiuMahJongHandler)ToLua.CheckObject(L, 1, typeof(XLMahJong.Game.XueLiuMahJongHandler));
			byte arg0 = (byte)LuaDLL.luaL_checknumber(L, 2);
			// The same shape as SetHuCard: one byte in, one Vector3 out.
			UnityEngine.Vector3 o = obj.Zimo(arg0);
			ToLua.Push(L, o);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int SelectInPool(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			XLMahJong.Game.XueLiuMahJongHandler obj = (XLMahJong.Game.XueLiuMahJongHandler)ToLua.CheckObject(L, 1, typeof(XLMahJong.Game.XueLiuMahJongHandler));
			// One byte at index 2.
			byte arg0 = (byte)LuaDLL.luaL_checknumber(L, 2);
			obj.SelectInPool(arg0);
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int ResetPool(IntPtr L)
	{
		try
		{
			// No arguments beyond self.
			ToLua.CheckArgsCount(L, 1);
			XLMahJong.Game.XueLiuMahJongHandler obj = (XLMahJong.Game.XueLiuMahJongHandler)ToLua.CheckObject(L, 1, typeof(XLMahJong.Game.XueLiuMahJongHandler));
			obj.ResetPool();
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_cardTotal(IntPtr L)
	{
		try
		{
			// Reads the static field directly without looking at the stack, so no handler object
			// is needed and the value is the same for every handler.
			LuaDLL.lua_pushinteger(L, XLMahJong.Game.XueLiuMahJongHandler.cardTotal);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_count(IntPtr L)
	{
		// Declared outside the try block so the catch block can tell whether self was nil when the
		// read failed.
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			XLMahJong.Game.XueLiuMahJongHandler obj = (XLMahJong.Game.XueLiuMahJongHandler)o;
			// If index 1 held nil, obj is null and this read throws, which the catch block below
			// reports.
			int ret = obj.count;
			LuaDLL.lua_pushinteger(L, ret);
			return 1;
		}
		catch(Exception e)
		{
			// When self was nil, Lua sees "attempt to index count on a nil value"; otherwise it
			// sees the original exception message.
			return LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index count on a nil value" : e.Message);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_GetHuaPaiList(IntPtr L)
	{
		object o = null;

		try
		{
			// Captured before the cast, so a nil self can be told apart from a failure inside the
			// property.
			o = ToLua.ToObject(L, 1);
			XLMahJong.Game.XueLiuMahJongHandler obj = (XLMahJong.Game.XueLiuMahJongHandler)o;
			System.Collections.Generic.List<XLMahJong.Game.XueLiuMJValue> ret = obj.GetHuaPaiList;
			// Pushes the list as a C# object, which is the form SetHuaPaiList and HuaPaiListSort
			// expect at index 2.
			ToLua.PushObject(L, ret);
			return 1;
		}
		catch(Exception e)
		{
			// Same nil-self message rule as get_count, naming GetHuaPaiList instead.
			return LuaDLL.toluaL_exception(L, e, o == null ? "attempt to index GetHuaPaiList on a nil value" : e.Message);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_cardTotal(IntPtr L)
	{
		try
		{
			// Reads the new value from index 2 and truncates it to an int, so assigning 35.8
			// stores 35.
			int arg0 = (int)LuaDLL.luaL_checknumber(L, 2);
			// Assigns the static field, so the change applies to every handler and to any C# code
			// that reads cardTotal.
			XLMahJong.Game.XueLiuMahJongHandler.cardTotal = arg0;
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}
}
