using System;
using System.Collections.Generic;
using LuaInterface;
using UnityEngine;

namespace LuaFramework
{
    public static class Util
    {
        /// <summary>
        /// The app's own files (files.txt and the resources it has).
        /// </summary>
        public static string DataPath
        {
            get { return Application.persistentDataPath + "/"; }
        }

        /// <summary>
        /// Rounds to two decimals, so a progress of 0.5 shows as 50%.
        /// </summary>
        public static float Float(object o)
        {
            return (float)Math.Round(Convert.ToSingle(o), 2);
        }

        public static void LogError(string str)
        {
            Debug.LogError(str);
        }

        /// <summary>
        /// Calls Lua module.func(args) in Main's state and returns its results; null when the
        /// function does not exist.
        /// </summary>
        public static object[] CallMethod(string module, string func, params object[] args)
        {
            if (Main.lua == null)
            {
                return null;
            }
            LuaFunction luaFunc = Main.lua.GetFunction(module + "." + func);
            if (luaFunc == null)
            {
                return null;
            }
            return luaFunc.Call(args);
        }

        /// <summary>
        /// The tables in the array part of a Lua table, in order.
        /// </summary>
        public static LuaTable[] ToLuaArray(LuaTable table)
        {
            List<LuaTable> list = new List<LuaTable>();
            foreach (object o in table.ToArray())
            {
                LuaTable item = o as LuaTable;
                if (item != null)
                {
                    list.Add(item);
                }
            }
            return list.ToArray();
        }
    }
}
