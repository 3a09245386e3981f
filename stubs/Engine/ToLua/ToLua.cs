// Stand-in for tolua's stack helpers (LuaInterface.ToLua, LuaDLL, TypeChecker) on KeraLua.
// The check helpers throw a C# LuaException; toluaL_exception and luaL_throw push the error
// marker and the message, which the Lua-side wrapper raises (see LuaState).
using System;
using KeraLua;

namespace LuaInterface
{
    public enum LuaTypes
    {
        LUA_TNONE = -1,
        LUA_TNIL = 0,
        LUA_TBOOLEAN = 1,
        LUA_TLIGHTUSERDATA = 2,
        LUA_TNUMBER = 3,
        LUA_TSTRING = 4,
        LUA_TTABLE = 5,
        LUA_TFUNCTION = 6,
        LUA_TUSERDATA = 7,
        LUA_TTHREAD = 8,
    }

    public struct Lua_Debug
    {
        public int eventcode;
        public int currentline;
    }

    [AttributeUsage(AttributeTargets.Method)]
    public class MonoPInvokeCallbackAttribute : Attribute
    {
        public MonoPInvokeCallbackAttribute(Type type) { }
    }

    /// <summary>Marks a byte[] that goes to Lua as a string.</summary>
    public class LuaByteBufferAttribute : Attribute
    {
    }

    public static class LuaDLL
    {
        public static int lua_gettop(IntPtr L) { return LuaState.LuaOf(L).GetTop(); }
        public static LuaTypes lua_type(IntPtr L, int index) { return (LuaTypes)(int)LuaState.LuaOf(L).Type(index); }
        public static void lua_pushboolean(IntPtr L, bool value) { LuaState.LuaOf(L).PushBoolean(value); }
        /// <summary>tolua's Lua has one number type; a whole number goes as a 5.4 integer so that it
        /// prints and concatenates as it would there.</summary>
        public static void lua_pushnumber(IntPtr L, double value)
        {
            if (Math.Floor(value) == value && Math.Abs(value) < 9e15) LuaState.LuaOf(L).PushInteger((long)value);
            else LuaState.LuaOf(L).PushNumber(value);
        }
        public static void lua_pushinteger(IntPtr L, long value) { LuaState.LuaOf(L).PushInteger(value); }
        public static void lua_pushstring(IntPtr L, string value) { LuaState.LuaOf(L).PushString(value); }
        public static double lua_tonumber(IntPtr L, int index) { return LuaState.LuaOf(L).ToNumber(index); }

        public static double luaL_checknumber(IntPtr L, int index)
        {
            Lua lua = LuaState.LuaOf(L);
            if (lua.Type(index) != LuaType.Number) throw ToLua.ArgError(L, index, "number");
            return lua.ToNumber(index);
        }

        /// <summary>Lua 5.4 integers carry all 64 bits; a float is cut to a whole number.</summary>
        public static long tolua_checkint64(IntPtr L, int index)
        {
            Lua lua = LuaState.LuaOf(L);
            if (lua.IsInteger(index)) return lua.ToInteger(index);
            return (long)luaL_checknumber(L, index);
        }

        public static ulong tolua_checkuint64(IntPtr L, int index)
        {
            Lua lua = LuaState.LuaOf(L);
            if (lua.IsInteger(index)) return unchecked((ulong)lua.ToInteger(index));
            return (ulong)luaL_checknumber(L, index);
        }

        public static bool luaL_checkboolean(IntPtr L, int index)
        {
            Lua lua = LuaState.LuaOf(L);
            if (lua.Type(index) != LuaType.Boolean) throw ToLua.ArgError(L, index, "boolean");
            return lua.ToBoolean(index);
        }

        /// <summary>Returns the error to the Lua wrapper, which raises it.</summary>
        public static int luaL_throw(IntPtr L, string message)
        {
            Lua lua = LuaState.LuaOf(L);
            // Unlike tolua, where this call raises the Lua error and never returns, this pushes
            // the marker and the message and returns 2. A callback must return that count at once,
            // and any code after the call still runs.
            lua.RawGetInteger(LuaRegistry.Index, LuaState.Get(L).markerRef);
            lua.PushString(message);
            return 2;
        }

        public static int toluaL_exception(IntPtr L, Exception e, string message = null)
        {
            return luaL_throw(L, message ?? e.Message);
        }
    }

    public static class ToLua
    {
        internal static LuaException ArgError(IntPtr L, int index, string expected)
        {
            Lua lua = LuaState.LuaOf(L);
            return new LuaException(string.Format("bad argument #{0} ({1} expected, got {2})", index, expected, lua.TypeName(lua.Type(index))));
        }

        public static void CheckArgsCount(IntPtr L, int count)
        {
            int n = LuaDLL.lua_gettop(L);
            if (n != count) throw new LuaException(string.Format("no overload for method takes '{0}' arguments", n));
        }

        /// <summary>nil gives null; an enum type takes a number.</summary>
        public static object CheckObject(IntPtr L, int index, Type type)
        {
            Lua lua = LuaState.LuaOf(L);
            if (type.IsEnum && lua.Type(index) == LuaType.Number) return Enum.ToObject(type, (long)lua.ToNumber(index));
            if (lua.Type(index) == LuaType.Nil && !type.IsValueType) return null;
            object o = lua.Type(index) == LuaType.UserData ? ToObject(L, index) : null;
            if (o == null || !type.IsInstanceOfType(o)) throw ArgError(L, index, type.FullName);
            return o;
        }

        public static object CheckUnityObject(IntPtr L, int index, Type type)
        {
            return CheckObject(L, index, type);
        }

        public static string CheckString(IntPtr L, int index)
        {
            Lua lua = LuaState.LuaOf(L);
            if (lua.Type(index) == LuaType.Nil) return null;
            if (!lua.IsStringOrNumber(index)) throw ArgError(L, index, "string");
            return lua.ToString(index, false);
        }

        public static string ToString(IntPtr L, int index)
        {
            Lua lua = LuaState.LuaOf(L);
            return lua.IsStringOrNumber(index) ? lua.ToString(index, false) : null;
        }

        public static byte[] CheckByteBuffer(IntPtr L, int index)
        {
            Lua lua = LuaState.LuaOf(L);
            if (lua.Type(index) == LuaType.Nil) return null;
            if (lua.Type(index) != LuaType.String) throw ArgError(L, index, "string");
            return lua.ToBuffer(index, false);
        }

        public static LuaFunction CheckLuaFunction(IntPtr L, int index)
        {
            LuaType t = LuaState.LuaOf(L).Type(index);
            if (t != LuaType.Nil && t != LuaType.Function) throw ArgError(L, index, "function");
            return ToLuaFunction(L, index);
        }

        public static LuaFunction ToLuaFunction(IntPtr L, int index)
        {
            return ToVarObject(L, index) as LuaFunction;
        }

        public static LuaTable CheckLuaTable(IntPtr L, int index)
        {
            LuaType t = LuaState.LuaOf(L).Type(index);
            if (t != LuaType.Nil && t != LuaType.Table) throw ArgError(L, index, "table");
            return ToVarObject(L, index) as LuaTable;
        }

        /// <summary>The C# object of a userdata; any other value as ToVarObject gives it.</summary>
        public static object ToObject(IntPtr L, int index)
        {
            return ToVarObject(L, index);
        }

        public static object ToVarObject(IntPtr L, int index)
        {
            Lua lua = LuaState.LuaOf(L);
            switch (lua.Type(index))
            {
                case LuaType.Boolean: return lua.ToBoolean(index);
                case LuaType.Number: return lua.ToNumber(index);
                case LuaType.String: return lua.ToString(index, false);
                case LuaType.UserData: return LuaState.Get(L).GetObject(lua.ToUserData(index));
                case LuaType.Table:
                case LuaType.Function:
                    lua.PushCopy(index);
                    int reference = lua.Ref(LuaRegistry.Index);
                    if (lua.Type(index) == LuaType.Table) return new LuaTable(reference, LuaState.Get(L));
                    return new LuaFunction(reference, LuaState.Get(L));
                default: return null;
            }
        }

        /// <summary>Numbers, strings, booleans and byte[] go as Lua values, other arrays as tables, Lua references as
        /// themselves, a destroyed Unity object as nil, anything else as userdata.</summary>
        public static void Push(IntPtr L, object o)
        {
            Lua lua = LuaState.LuaOf(L);
            if (o == null || (o is UnityEngine.Object && (UnityEngine.Object)o == null)) lua.PushNil();
            else if (o is string) lua.PushString((string)o);
            else if (o is bool) lua.PushBoolean((bool)o);
            else if (o is byte[]) lua.PushBuffer((byte[])o);
            else if (o is Enum) lua.PushInteger(Convert.ToInt64(o));
            else if (o is long) lua.PushInteger((long)o);
            else if (o is ulong) lua.PushInteger(unchecked((long)(ulong)o));
            else if (o is IConvertible && o.GetType().IsPrimitive) LuaDLL.lua_pushnumber(L, Convert.ToDouble(o));
            else if (o is LuaBaseRef) ((LuaBaseRef)o).Push(L);
            else if (o is UnityEngine.Vector3)
            {
                UnityEngine.Vector3 v = (UnityEngine.Vector3)o;
                // The table gets no metatable. tolua gives a pushed Vector3 its Lua Vector3 class,
                // so methods and operators such as v + w or v:Normalize() do not work on this
                // table.
                lua.CreateTable(0, 3);
                LuaDLL.lua_pushnumber(L, v.x);
                lua.SetField(-2, "x");
                LuaDLL.lua_pushnumber(L, v.y);
                lua.SetField(-2, "y");
                LuaDLL.lua_pushnumber(L, v.z);
                lua.SetField(-2, "z");
            }
            else if (o is Array)
            {
                // A C# array becomes a fresh Lua table that is a copy. tolua pushes an array as a
                // userdata that refers to the array itself, so here writes from Lua never reach
                // the C# array.
                Array array = (Array)o;
                lua.CreateTable(array.Length, 0);
                for (int i = 0; i < array.Length; i++)
                {
                    Push(L, array.GetValue(i));
                    lua.RawSetInteger(-2, i + 1);
                }
            }
            else LuaState.Get(L).PushObject(L, o);
        }

        /// <summary>The numbers from index on, count of them.</summary>
        public static T[] CheckParamsNumber<T>(IntPtr L, int index, int count)
        {
            T[] values = new T[Math.Max(count, 0)];
            for (int i = 0; i < values.Length; i++)
                values[i] = (T)Convert.ChangeType(LuaDLL.luaL_checknumber(L, index + i), typeof(T));
            return values;
        }

        public static T[] ToParamsNumber<T>(IntPtr L, int index, int count)
        {
            return CheckParamsNumber<T>(L, index, count);
        }

        /// <summary>A Lua table (array part) of objects of type T; nil gives null.</summary>
        public static T[] CheckObjectArray<T>(IntPtr L, int index)
        {
            LuaTable table = CheckLuaTable(L, index);
            if (table == null) return null;
            object[] items = table.ToArray();
            T[] result = new T[items.Length];
            for (int i = 0; i < items.Length; i++)
            {
                if (!(items[i] is T)) throw new LuaException(string.Format("bad argument #{0} ({1}[] expected)", index, typeof(T).FullName));
                result[i] = (T)items[i];
            }
            return result;
        }

        /// <summary>A Vector3 goes to Lua as a table {x, y, z}; this reads one back.</summary>
        public static UnityEngine.Vector3 ToVector3(IntPtr L, int index)
        {
            LuaTable t = ToVarObject(L, index) as LuaTable;
            if (t == null) return UnityEngine.Vector3.zero;
            return new UnityEngine.Vector3(Convert.ToSingle(t["x"] ?? 0.0), Convert.ToSingle(t["y"] ?? 0.0), Convert.ToSingle(t["z"] ?? 0.0));
        }

        public static void PushObject(IntPtr L, object o)
        {
            Push(L, o);
        }

        public static int op_ToString(IntPtr L)
        {
            object o = ToObject(L, 1);
            LuaState.LuaOf(L).PushString(o == null ? "null" : o.ToString());
            return 1;
        }
    }

    public static class TypeChecker
    {
        /// <summary>Whether the values from index on can be read as the given types.</summary>
        public static bool CheckTypes(IntPtr L, int index, params Type[] types)
        {
            for (int i = 0; i < types.Length; i++)
                if (!CheckType(L, index + i, types[i])) return false;
            return true;
        }

        public static bool CheckTypes<T1>(IntPtr L, int index) { return CheckTypes(L, index, typeof(T1)); }
        public static bool CheckTypes<T1, T2>(IntPtr L, int index) { return CheckTypes(L, index, typeof(T1), typeof(T2)); }
        public static bool CheckTypes<T1, T2, T3, T4>(IntPtr L, int index) { return CheckTypes(L, index, typeof(T1), typeof(T2), typeof(T3), typeof(T4)); }

        /// <summary>Whether count values from index on can be read as t.</summary>
        public static bool CheckParamsType(IntPtr L, Type t, int index, int count)
        {
            for (int i = 0; i < count; i++)
                if (!CheckType(L, index + i, t)) return false;
            return true;
        }

        static bool CheckType(IntPtr L, int index, Type t)
        {
            LuaType lt = LuaState.LuaOf(L).Type(index);
            if (t == typeof(object)) return true;
            if (t == typeof(string)) return lt == LuaType.String || lt == LuaType.Nil;
            if (t == typeof(bool)) return lt == LuaType.Boolean;
            if (t.IsPrimitive) return lt == LuaType.Number;
            if (t == typeof(LuaFunction)) return lt == LuaType.Function || lt == LuaType.Nil;
            if (t == typeof(byte[])) return lt == LuaType.String || lt == LuaType.Nil;
            if (t == typeof(LuaTable) || t.IsArray) return lt == LuaType.Table || lt == LuaType.Nil;
            if (lt == LuaType.Nil) return !t.IsValueType;
            return lt == LuaType.UserData && t.IsInstanceOfType(ToLua.ToObject(L, index));
        }
    }
}
