// Stand-in for tolua's LuaState (LuaInterface) on KeraLua (Lua 5.4): modules and class tables
// for the *Wrap registrations, C# objects as userdata whose metatable is the class table of their
// type or nearest registered base, files and functions run from C#.
// A Lua error is never raised inside a C# callback: the callback returns an error marker and the
// message, and the Lua closure that wraps every registered function raises it.
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using KeraLua;

namespace LuaInterface
{
    public class LuaException : Exception
    {
        public LuaException(string message) : base(message) { }
    }

    public class LuaState
    {
        const string Bootstrap = @"
local marker = {}
local pack, unpack, rawget, rawequal, error, tostring, type = table.pack, table.unpack, rawget, rawequal, error, tostring, type
local function wrap(f, eq)
  return function(...)
    if eq and type(...) == 'table' then return false end
    local r = pack(f(...))
    if rawequal(r[1], marker) then error(r[2], 2) end
    return unpack(r, 1, r.n)
  end
end
local function newclass(cls)
  cls['.get'], cls['.set'] = {}, {}
  cls.__index = function(t, k)
    local c = cls
    while c do
      local v = rawget(c, k)
      if v ~= nil then return v end
      local g = rawget(c, '.get')[k]
      if g then return g(t) end
      c = rawget(c, '.base')
    end
  end
  cls.__newindex = function(t, k, v)
    local c = cls
    while c do
      local s = rawget(c, '.set')[k]
      if s then s(t, v) return end
      if rawget(c, '.get')[k] then error('property ' .. tostring(k) .. ' is read-only', 2) end
      c = rawget(c, '.base')
    end
    error('field or property ' .. tostring(k) .. ' does not exist', 2)
  end
  return setmetatable(cls, cls)
end
return marker, wrap, newclass, setmetatable({}, { __mode = 'v' }), {}";

        static readonly Dictionary<IntPtr, LuaState> states = new Dictionary<IntPtr, LuaState>();

        internal readonly Lua lua;
        // The collector of a userdata lets go of its C# object; a class table, or the plain metatable of an
        // object of no registered type, holds it as __gc.
        static readonly KeraLua.LuaFunction collect = Collect;

        internal readonly int markerRef, wrapRef, newClassRef, uboxRef, plainRef;
        readonly List<KeraLua.LuaFunction> keepAlive = new List<KeraLua.LuaFunction>();
        readonly Dictionary<int, object> objects = new Dictionary<int, object>();
        int lastId;
        readonly Dictionary<object, int> ids = new Dictionary<object, int>(ReferenceEqualityComparer.Instance);
        readonly Dictionary<Type, int> classRefs = new Dictionary<Type, int>();
        readonly Dictionary<Type, List<int>> waitingForBase = new Dictionary<Type, List<int>>();

        public LuaState()
        {
            // The Lua 5.4 standard libraries are opened, while tolua runs on LuaJIT. Lua 5.1
            // globals such as unpack and setfenv are therefore missing, and 5.4 additions such as
            // integer division and utf8 are present.
            lua = new Lua(true);
            lua.Encoding = System.Text.Encoding.UTF8;
            states[lua.Handle] = this;
            if (lua.DoString(Bootstrap)) throw new LuaException(lua.ToString(-1, false));
            SetCollector();
            plainRef = lua.Ref(LuaRegistry.Index);
            uboxRef = lua.Ref(LuaRegistry.Index);
            newClassRef = lua.Ref(LuaRegistry.Index);
            wrapRef = lua.Ref(LuaRegistry.Index);
            markerRef = lua.Ref(LuaRegistry.Index);
        }

        internal static LuaState Get(IntPtr L)
        {
            LuaState state;
            if (states.TryGetValue(L, out state)) return state;
            return states[Lua.FromIntPtr(L).MainThread.Handle];
        }

        internal static Lua LuaOf(IntPtr L)
        {
            LuaState state = Get(L);
            if (state.lua.Handle == L) return state.lua;
            Lua thread = Lua.FromIntPtr(L);
            thread.Encoding = System.Text.Encoding.UTF8;
            return thread;
        }

        /// <summary>Opens (or makes) a table in the current one; null opens the global table.</summary>
        public void BeginModule(string name)
        {
            if (name == null)
            {
                lua.PushGlobalTable();
                return;
            }
            if (lua.GetField(-1, name) != LuaType.Table)
            {
                lua.Pop(1);
                lua.NewTable();
                lua.PushCopy(-1);
                lua.SetField(-3, name);
            }
        }

        public void EndModule()
        {
            lua.Pop(1);
        }

        public void BeginClass(Type t, Type baseType, string name = null)
        {
            lua.RawGetInteger(LuaRegistry.Index, newClassRef);
            lua.NewTable();
            lua.PCall(1, 1, 0);
            SetCollector();
            lua.PushCopy(-1);
            int reference = lua.Ref(LuaRegistry.Index);
            classRefs[t] = reference;
            lua.PushCopy(-1);
            lua.SetField(-3, name ?? t.Name);
            List<int> children;
            if (waitingForBase.TryGetValue(t, out children))
            {
                foreach (int child in children)
                {
                    lua.RawGetInteger(LuaRegistry.Index, child);
                    lua.PushString(".base");
                    lua.PushCopy(-3);
                    lua.RawSet(-3);
                    lua.Pop(1);
                }
                waitingForBase.Remove(t);
            }
            int baseRef;
            if (baseType == null || baseType == typeof(object)) return;
            if (classRefs.TryGetValue(baseType, out baseRef))
            {
                lua.PushString(".base");
                lua.RawGetInteger(LuaRegistry.Index, baseRef);
                lua.RawSet(-3);
            }
            else
            {
                if (!waitingForBase.ContainsKey(baseType)) waitingForBase[baseType] = new List<int>();
                waitingForBase[baseType].Add(reference);
            }
        }

        public void EndClass()
        {
            lua.Pop(1);
        }

        /// <summary>Puts the wrapped function in the class table (raw: metamethods like __eq too).</summary>
        public void RegFunction(string name, LuaCSFunction func)
        {
            lua.PushString(name);
            PushWrapped(func, name == "__eq");
            lua.RawSet(-3);
        }

        public void RegVar(string name, LuaCSFunction get, LuaCSFunction set)
        {
            if (get != null)
            {
                lua.GetField(-1, ".get");
                PushWrapped(get);
                lua.SetField(-2, name);
                lua.Pop(1);
            }
            if (set != null)
            {
                lua.GetField(-1, ".set");
                PushWrapped(set);
                lua.SetField(-2, name);
                lua.Pop(1);
            }
        }

        /// <summary>__eq of two class tables (no objects) answers false without calling the C# side.</summary>
        void PushWrapped(LuaCSFunction func, bool eq = false)
        {
            KeraLua.LuaFunction native = new KeraLua.LuaFunction(func);
            keepAlive.Add(native);
            lua.RawGetInteger(LuaRegistry.Index, wrapRef);
            lua.PushCFunction(native);
            lua.PushBoolean(eq);
            lua.PCall(2, 1, 0);
        }

        void SetCollector()
        {
            lua.PushString("__gc");
            lua.PushCFunction(collect);
            lua.RawSet(-3);
        }

        static int Collect(IntPtr L)
        {
            LuaState state = Get(L);
            int id = Marshal.ReadInt32(LuaOf(L).ToUserData(1));
            object o;
            int current;
            if (state.objects.Remove(id, out o) && state.ids.TryGetValue(o, out current) && current == id) state.ids.Remove(o);
            return 0;
        }

        public void DoFile(string fileName)
        {
            // fileName is passed to LoadFile as a plain path. tolua's DoFile instead looks the
            // name up through its own file loader and search paths.
            if (lua.LoadFile(fileName) != LuaStatus.OK) throw Error();
            if (lua.PCall(0, 0, 0) != LuaStatus.OK) throw Error();
        }

        public void DoString(string chunk, string chunkName = "chunk")
        {
            if (lua.LoadString(chunk, chunkName) != LuaStatus.OK) throw Error();
            if (lua.PCall(0, 0, 0) != LuaStatus.OK) throw Error();
        }

        internal LuaException Error()
        {
            string message = lua.ToString(-1, false);
            lua.Pop(1);
            return new LuaException(message);
        }

        /// <summary>Pushes the value at a dotted path from the globals ("Module.func").</summary>
        internal void PushPath(string path)
        {
            lua.PushGlobalTable();
            foreach (string part in path.Split('.'))
            {
                if (lua.Type(-1) != LuaType.Table)
                {
                    lua.Pop(1);
                    lua.PushNil();
                    return;
                }
                lua.GetField(-1, part);
                lua.Remove(-2);
            }
        }

        public LuaFunction GetFunction(string name)
        {
            PushPath(name);
            object f = ToLua.ToVarObject(lua.Handle, -1);
            lua.Pop(1);
            return f as LuaFunction;
        }

        public LuaTable GetTable(string name)
        {
            PushPath(name);
            object t = ToLua.ToVarObject(lua.Handle, -1);
            lua.Pop(1);
            return t as LuaTable;
        }

        public object this[string name]
        {
            get
            {
                PushPath(name);
                object o = ToLua.ToVarObject(lua.Handle, -1);
                lua.Pop(1);
                return o;
            }
            set
            {
                ToLua.Push(lua.Handle, value);
                // The whole name becomes one global key, so "A.b" sets a global named "A.b".
                // tolua's setter walks the dotted path and sets field b of table A.
                lua.SetGlobal(name);
            }
        }

        internal void PushObject(IntPtr L, object o)
        {
            Lua l = LuaOf(L);
            int id;
            l.RawGetInteger(LuaRegistry.Index, uboxRef);
            if (ids.TryGetValue(o, out id))
            {
                if (l.RawGetInteger(-1, id) == LuaType.UserData)
                {
                    l.Remove(-2);
                    return;
                }
                l.Pop(1);
            }
            // A new userdata takes a new id: the one Lua dropped may still wait for its collector.
            id = ++lastId;
            objects[id] = o;
            ids[o] = id;
            IntPtr block = l.NewUserData(sizeof(int));
            Marshal.WriteInt32(block, id);
            int reference, metatable = plainRef;
            for (Type t = o.GetType(); t != null; t = t.BaseType)
                if (classRefs.TryGetValue(t, out reference))
                {
                    metatable = reference;
                    break;
                }
            l.RawGetInteger(LuaRegistry.Index, metatable);
            l.SetMetaTable(-2);
            l.PushCopy(-1);
            l.RawSetInteger(-3, id);
            l.Remove(-2);
        }

        internal object GetObject(IntPtr block)
        {
            object o;
            objects.TryGetValue(Marshal.ReadInt32(block), out o);
            return o;
        }
    }
}
