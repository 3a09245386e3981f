using System;
using System.IO;
using LuaFramework;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>Starts the program as the example host does, with the given Lua as its main file.</summary>
static class Game
{
    public static GameObject Root;
    /// <summary>Lua that gathers what a test adds with add(s); Log() reads it back joined by commas.</summary>
    public const string Log = "log = {} function add(s) log[#log + 1] = s end function Log() return table.concat(log, ',') end ";

    public static GameObject Start(string lua)
    {
        EngineLoop.Reset();
        Root = new GameObject("UI Root");
        Root.tag = "GuiCamera";
        Root.AddComponent<UIRoot>();
        string file = Path.Combine(Path.GetTempPath(), "main_" + Guid.NewGuid().ToString("N") + ".lua");
        File.WriteAllText(file, lua);
        GameObject main = new GameObject("Main");
        main.AddComponent<Main>().luaFile = file;
        EngineLoop.Frame(0.02f);
        return main;
    }

    public static object[] Lua(string module, string func, params object[] args)
    {
        return Util.CallMethod(module, func, args);
    }

    /// <summary>Frames of dt seconds until the given time has passed.</summary>
    public static void Advance(float seconds, float dt = 0.05f)
    {
        for (float t = 0; t < seconds; t += dt) EngineLoop.Frame(dt);
    }
}
