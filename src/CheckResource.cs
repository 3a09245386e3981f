/*
 * Checks for new resources whenever the app returns from the background. OnApplicationPause
 * restarts the OnCheckResUpdate coroutine, which downloads version.txt and then the remote
 * files.txt and compares it with the local files.txt. The outcome goes to the Lua
 * HallManager.OnCheckResUpdate: true when an update is needed and false when a download fails.
 */
using UnityEngine;
using System.Collections;
using System.IO;
using LuaFramework;

public class CheckResource : MonoBehaviour
{
    private Coroutine checkCoroutine;

    void OnApplicationPause(bool pause)
    {
        // Runs only on resume (pause is false), and only while both AppConst flags allow it. Any
        // check still in flight is stopped first, so at most one check runs at a time.
        if (!pause && AppConst.checkResInRunning && !AppConst.isVerify)
        {
            if (checkCoroutine != null)
            {
                StopCoroutine(checkCoroutine);
            }
            checkCoroutine = StartCoroutine(OnCheckResUpdate());
        }
    }

    IEnumerator OnCheckResUpdate()
    {
        // The timestamp makes every request URL differ, so a cached copy of version.txt or
        // files.txt is not reused.
        string random = "?v=" + System.DateTime.Now.ToString("yyyyMMddHHmmss");
        string verUrl = AppConst.WebUrl + "version.txt" + random;
        WWW verWww = new WWW(verUrl);
        yield return verWww;
        if (verWww.error != null)
        {
            Debug.LogError("Download Error: " + verWww.error + "    url: " + verUrl);
            Util.CallMethod("HallManager", "OnCheckResUpdate", false);
            yield break;
        }

        VersionInfo verInfo = new VersionInfo(verWww.text);
        if (verInfo.neddUpdate)
        {
            Util.CallMethod("HallManager", "OnCheckResUpdate", true);
            yield break;
        }

        //获取资源文件中的files.txt
        string filesUrl = verInfo.resUrl + "files.txt" + random;
        WWW filesWww = new WWW(filesUrl);
        yield return filesWww;
        if (filesWww.error != null)
        {
            Debug.LogError("Download Error: " + filesWww.error);
            Util.CallMethod("HallManager", "OnCheckResUpdate", false);
            yield break;
        }

        string filesText = filesWww.text;
        // Remote lines may end in "\r" after splitting on "\n", so they are cleaned below. Local
        // lines come from ReadAllLines and are compared as read.
        string[] files = filesText.Split('\n');
        string[] localFiles = File.ReadAllLines(Util.DataPath + "files.txt");

        string tmpfiles = string.Empty;
        // Lines are compared by position only up to the shorter list, and a blank line on either
        // side is skipped. The first line that differs reports that an update is needed.
        for (int i = 0; i < files.Length && i < localFiles.Length; i++)
        {
            if (string.IsNullOrEmpty(files[i]) || string.IsNullOrEmpty(localFiles[i]))
                continue;
            tmpfiles = files[i].Replace("\r", string.Empty).Trim();
            if (!string.Equals(tmpfiles, localFiles[i]))
            {
                Util.CallMethod("HallManager", "OnCheckResUpdate", true);
                yield break;
            }

        }

    }

}
