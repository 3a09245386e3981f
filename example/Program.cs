// The example host: does what Unity and the first scene would do and no more. It makes the UI
// root (tagged GuiCamera, with a UIRoot) and the object with Main, then runs the frame loop in
// real time for the seconds given.
// Usage: dotnet run --project example -- FILE.lua SECONDS
using System;
using System.Globalization;
using LuaFramework;
using UnityEngine;

public static class Program
{
    public static int Main(string[] args)
    {
        if (args.Length < 1)
        {
            Console.Error.WriteLine("usage: example FILE.lua [SECONDS]");
            return 2;
        }
        float seconds = args.Length > 1 ? float.Parse(args[1], CultureInfo.InvariantCulture) : 5f;

        GameObject root = new GameObject("UI Root");
        root.tag = "GuiCamera";
        root.AddComponent<UIRoot>();

        GameObject main = new GameObject("Main");
        main.AddComponent<Main>().luaFile = args[0];

        EngineLoop.Run(seconds);
        return 0;
    }
}
