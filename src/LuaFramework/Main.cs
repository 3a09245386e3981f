using UnityEngine;
using LuaInterface;

namespace LuaFramework
{
    /// <summary>
    /// The start: the object of the first scene. Opens the Lua state, registers the wraps, hands
    /// Lua its own GameObject, transform and managers as globals (gameObject, transform, soundMgr,
    /// threadMgr), adds the resource check, runs the Lua main file and calls Main().
    /// </summary>
    public class Main : MonoBehaviour
    {
        public string luaFile = "main.lua";

        public static LuaState lua;

        void Start()
        {
            lua = new LuaState();
            LuaBinder.Bind(lua);
            lua["gameObject"] = gameObject;
            lua["transform"] = transform;
            lua["soundMgr"] = gameObject.AddComponent<SoundManager>();
            lua["threadMgr"] = gameObject.AddComponent<ThreadManager>();
            gameObject.AddComponent<CheckResource>();
            lua.DoFile(luaFile);
            LuaFunction main = lua.GetFunction("Main");
            if (main != null)
            {
                main.Call();
            }
        }
    }
}
