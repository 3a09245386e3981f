using System;
using UnityEngine;

/// <summary>
/// The server's version.txt: one "key=value" per line, version (e.g. 1.1.2) and resUrl, where
/// files.txt and the resources are served.
/// </summary>
public class VersionInfo
{
    public string version = string.Empty;
    public string resUrl = string.Empty;

    public VersionInfo(string text)
    {
        foreach (string line in text.Split('\n'))
        {
            int eq = line.IndexOf('=');
            if (eq < 0)
            {
                continue;
            }
            string key = line.Substring(0, eq).Trim();
            string value = line.Substring(eq + 1).Trim();
            if (key == "version")
            {
                version = value;
            }
            else if (key == "resUrl")
            {
                resUrl = value;
            }
        }
    }

    /// <summary>
    /// True when the server's version is newer than the app's.
    /// </summary>
    public bool neddUpdate
    {
        get
        {
            Version server, app;
            return Version.TryParse(version, out server) && Version.TryParse(Application.version, out app) && server > app;
        }
    }
}
