// Stand-in for tolua's Lua references (LuaInterface.LuaBaseRef, LuaFunction, LuaTable) on
// KeraLua: each holds a registry reference; two are equal when they name the same Lua value.
using System;
using System.Collections.Generic;
using KeraLua;

namespace LuaInterface
{
    /// <summary>
    /// Unlike tolua's LuaBaseRef, this has no Dispose or reference count, so the registry reference
    /// is never released.
    /// </summary>
    public class LuaBaseRef
    {
        public int reference;
        protected LuaState luaState;

        public LuaBaseRef(int reference, LuaState state)
        {
            this.reference = reference;
            luaState = state;
        }

        internal void Push(IntPtr L)
        {
            LuaState.LuaOf(L).RawGetInteger(LuaRegistry.Index, reference);
        }

        IntPtr Pointer()
        {
            Lua lua = luaState.lua;
            lua.RawGetInteger(LuaRegistry.Index, reference);
            IntPtr p = lua.ToPointer(-1);
            lua.Pop(1);
            return p;
        }

        public static bool operator ==(LuaBaseRef a, LuaBaseRef b)
        {
            if (ReferenceEquals(a, null) || ReferenceEquals(b, null)) return ReferenceEquals(a, b);
            return a.Pointer() == b.Pointer();
        }

        public static bool operator !=(LuaBaseRef a, LuaBaseRef b)
        {
            return !(a == b);
        }

        public override bool Equals(object o)
        {
            return this == (o as LuaBaseRef);
        }

        public override int GetHashCode()
        {
            return Pointer().GetHashCode();
        }
    }

    public class LuaFunction : LuaBaseRef
    {
        public LuaFunction(int reference, LuaState state) : base(reference, state) { }

        /// <summary>Calls the function in protected mode; a Lua error comes back as LuaException.</summary>
        public object[] Call(params object[] args)
        {
            Lua lua = luaState.lua;
            int top = lua.GetTop();
            Push(lua.Handle);
            if (args != null)
                foreach (object a in args) ToLua.Push(lua.Handle, a);
            if (lua.PCall(args == null ? 0 : args.Length, -1, 0) != LuaStatus.OK) throw luaState.Error();
            object[] results = new object[lua.GetTop() - top];
            for (int i = 0; i < results.Length; i++) results[i] = ToLua.ToVarObject(lua.Handle, top + 1 + i);
            lua.SetTop(top);
            return results;
        }
    }

    public class LuaTable : LuaBaseRef
    {
        public LuaTable(int reference, LuaState state) : base(reference, state) { }

        /// <summary>
        /// Both indexers here only read; in tolua, a LuaTable can also be written through its
        /// indexers.
        /// </summary>
        public object this[string key]
        {
            get
            {
                Lua lua = luaState.lua;
                Push(lua.Handle);
                lua.GetField(-1, key);
                object o = ToLua.ToVarObject(lua.Handle, -1);
                lua.Pop(2);
                return o;
            }
        }

        public object this[int key]
        {
            get
            {
                Lua lua = luaState.lua;
                Push(lua.Handle);
                lua.GetInteger(-1, key);
                object o = ToLua.ToVarObject(lua.Handle, -1);
                lua.Pop(2);
                return o;
            }
        }

        public int Length
        {
            get
            {
                Lua lua = luaState.lua;
                Push(lua.Handle);
                int n = (int)lua.Length(-1);
                lua.Pop(1);
                return n;
            }
        }

        /// <summary>The array part, 1 to Length.</summary>
        public object[] ToArray()
        {
            List<object> list = new List<object>();
            for (int i = 1; i <= Length; i++) list.Add(this[i]);
            return list.ToArray();
        }
    }
}
