/*
 * Turns a Lua table that describes an HTTP request into a URLRequest. It hands the request to a
 * new URLLoader on its own GameObject, which sends it and destroys itself when done. The
 * recognised fields are Url, Method, Data, Complete, Error, Progress and AttachArg, and only Url
 * is required. The singleton is created on first access.
 */
using UnityEngine;
using LuaInterface;
using LuaFramework;

public class URLLoadManager
{
    private static URLLoadManager _instance = null;
    public static URLLoadManager Instance
    {
        get
        {
            if (_instance == null)
            {
                _instance = new URLLoadManager();
            }

            return _instance;
        }
    }

    public void Load(LuaTable info)
    {
        URLRequest request = new URLRequest();
        string url = (string)info["Url"];
        // A missing or empty Url ends the call before any GameObject is created, so no callback
        // ever fires.
        if (string.IsNullOrEmpty(url))
        {
            return;
        }
        request.url = url;

        string method = (string)info["Method"];
        // If Method is absent, the enum default GET stays in place; any value other than exactly
        // "GET", such as "get" or "PUT", selects POST.
        if (!string.IsNullOrEmpty(method))
        {
            if (method == "GET")
            {
                request.method = URLRequestMethod.GET;
            }
            else
            {
                request.method = URLRequestMethod.POST;
            }
        }

        if (info["Data"] != null)
        {
            LuaTable data = info["Data"] as LuaTable;
            LuaTable[] luaTablearray = Util.ToLuaArray(data);
            for (int i = 0; i < luaTablearray.Length; i++)
            {
                // Data is a list of tables with KEY and VALUE fields; an entry lacking either is
                // skipped, and a repeated KEY overwrites the earlier value.
                if (luaTablearray[i]["KEY"] != null && luaTablearray[i]["VALUE"] != null)
                {
                    string key = (string)luaTablearray[i]["KEY"];
                    string value = (string)luaTablearray[i]["VALUE"];
                    request.data[key] = value;
                }
            }
        }

        if (info["Complete"] != null)
        {
            request.funComplete = info["Complete"] as LuaFunction;
        }

        if (info["Error"] != null)
        {
            request.funError = info["Error"] as LuaFunction;
        }

        if (info["Progress"] != null)
        {
            request.funProgress = info["Progress"] as LuaFunction;
        }

        if (info["AttachArg"] != null)
        {
            request.attachArg = info["AttachArg"];
        }

        // Each request gets its own GameObject, which the URLLoader destroys after completion or
        // error.
        GameObject loaderObj = new GameObject("URLLoaderObj");
        if (loaderObj != null)
        {
            URLLoader loader = loaderObj.AddComponent<URLLoader>();
            if (loader != null)
            {
                loader.SetURLRequest(request);
            }
        }
    }
}
