/*
 * Runs one HTTP request per GameObject with Unity's WWW and reports back through the URLRequest's
 * C# actions and Lua functions. SetURLRequest stores the request and starts a coroutine that
 * builds the WWW and then polls it once per frame. While the request runs, progress is reported.
 * When it finishes, Complete or Error fires, and Close disposes the WWW, clears the request and
 * destroys the GameObject.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using System.Text;
using LuaInterface;
using UnityEngine.Events;

public class URLLoader : MonoBehaviour
{
    private URLRequest request = null;
    private WWW www = null;

    void Start()
    {
    }

    /// <summary>
    /// Must be called once, right after AddComponent; Start does nothing, so the request begins
    /// only here.
    /// </summary>
    public void SetURLRequest(URLRequest request)
    {
        this.request = request;
        StartCoroutine(this.initWWW());
    }

    IEnumerator initWWW()
    {
        // GET sends data as a query string built by getUrl; POST sends it as form fields and
        // leaves the URL unchanged.
        if (request.method == URLRequestMethod.GET)
        {
            www = new WWW(this.getUrl());
        }
        else
        {
            WWWForm writeForm = new WWWForm();
            if (request.data.Count > 0)
            {
                foreach (string key in request.data.Keys)
                {
                    writeForm.AddField(key, request.data[key]);
                }
            }
            www = new WWW(this.getUrl(), writeForm);
        }
        // Close sets www to null, which ends this loop right after the callback that finished it;
        // no progress is reported on the frame the request completes.
        while (www != null)
        {
            if (www.isDone)
            {
                if (string.IsNullOrEmpty(www.error))
                {
                    this.Complete(www);
                }
                else
                {
                    this.Error(www.error);
                }
            }
            else
            {
                this.Progress(www.progress);
            }
            yield return null;
        }
    }

    private void Complete(WWW _www)
    {
        // In each callback the C# action runs before the Lua function.
        if (request.actionComplete != null)
        {
            request.actionComplete(_www);
        }
        if (request.funComplete != null)
        {
            // attachArg is passed only here, to the Lua completion callback; the error and
            // progress Lua functions receive just their value.
            request.funComplete.Call(_www, request.attachArg);
        }
        this.Close();
    }

    private void Error(string _error)
    {
        if (request.actionError != null)
        {
            request.actionError(_error);
        }
        if (request.funError != null)
        {
            request.funError.Call(_error);
        }
        this.Close();
    }

    private void Progress(float _progress)
    {
        if (request.actionProgress != null)
        {
            request.actionProgress(_progress);
        }
        if (request.funProgress != null)
        {
            request.funProgress.Call(_progress);
        }
    }

    private string getUrl()
    {
        string url = string.Empty;
        if (request.method == URLRequestMethod.GET)
        {
            // Example: url "u" with data a=1 and b=2 yields "u?a=1&b=2"; values are URL-escaped as
            // UTF-8, keys are not, and pair order follows dictionary enumeration.
            url = request.data.Count > 0 ? request.url + "?" : request.url;
            if (request.data.Count > 0)
            {
                int index = 0;
                foreach (string key in request.data.Keys)
                {
                    url += (index == 0 ? string.Empty : "&") + key + "=" + WWW.EscapeURL(request.data[key], Encoding.UTF8);
                    index++;
                }
            }
        }
        else
        {
            url = request.url;
        }
        return url;
    }

    private void Close()
    {
        if (www != null)
        {
            www.Dispose();
            www = null;
        }
        request = null;
        GameObject.Destroy(this.gameObject);
    }

    /// <summary>
    /// If the object is destroyed by other means, the WWW is still disposed through Close.
    /// </summary>
    void OnDestroy()
    {
        this.Close();
    }
}

/// <summary>
/// Settings for one request; each callback may be a C# action, a Lua function, both or neither, and
/// unset ones are skipped.
/// </summary>
public class URLRequest
{
    public string url = string.Empty;
    public URLRequestMethod method;
    public Dictionary<string, string> data = new Dictionary<string, string>();
    public UnityAction<WWW> actionComplete;
    public UnityAction<string> actionError;
    public UnityAction<float> actionProgress;
    public LuaFunction funComplete;
    public LuaFunction funError;
    public LuaFunction funProgress;
    public object attachArg;
}
