// Stand-in for Unity's Resources and WWW/WWWForm. A view is a text file under Resources/ (copied
// from src/Resources): one line per object, its path ('.' for the root), then its component type
// names, 'tag=Name' and 'inactive'. WWW does real HTTP with HttpClient.
using System;
using System.Collections.Generic;
using System.IO;
using System.Net.Http;
using System.Text;
using System.Threading;
using System.Web;

namespace UnityEngine
{
    public static class Resources
    {
        static readonly Dictionary<string, Object> loaded = new Dictionary<string, Object>();

        public static Object Load(string path)
        {
            Object asset;
            if (loaded.TryGetValue(path, out asset)) return asset;
            string file = Path.Combine(AppContext.BaseDirectory, "Resources", path + ".txt");
            if (!File.Exists(file)) return null;
            GameObject root = new GameObject(Path.GetFileName(path), true);
            foreach (string raw in File.ReadAllLines(file))
            {
                string line = raw.Trim();
                if (line.Length == 0 || line.StartsWith("#")) continue;
                string[] words = line.Split(new[] { ' ', '\t' }, StringSplitOptions.RemoveEmptyEntries);
                GameObject go = words[0] == "." ? root : Child(root, words[0]);
                for (int i = 1; i < words.Length; i++)
                {
                    if (words[i].StartsWith("tag=")) go.tag = words[i].Substring(4);
                    else if (words[i] == "inactive") go.SetActive(false);
                    else go.AddComponent(FindType(words[i]));
                }
            }
            loaded[path] = root;
            return root;
        }

        /// <summary>Every asset of the type in a folder; for AudioClip, the folder's files.</summary>
        public static T[] LoadAll<T>(string path) where T : Object
        {
            // Unity's Resources.LoadAll returns the assets of any requested type in the folder;
            // this stub handles AudioClip alone and throws for every other type.
            if (typeof(T) != typeof(AudioClip)) throw new ArgumentException("only clips load by folder here");
            return (T[])(object)ResourcesAudio.LoadClips(path);
        }

        static GameObject Child(GameObject root, string path)
        {
            Transform t = root.transform;
            foreach (string part in path.Split('/'))
            {
                Transform next = t.Find(part);
                if (next == null)
                {
                    GameObject go = new GameObject(part, true);
                    go.transform.SetParent(t, false);
                    next = go.transform;
                }
                t = next;
            }
            return t.gameObject;
        }

        static Type FindType(string name)
        {
            foreach (Type t in typeof(Resources).Assembly.GetTypes())
                if ((t.Name == name || t.FullName == name) && typeof(Component).IsAssignableFrom(t)) return t;
            throw new ArgumentException("no component type " + name);
        }
    }

    public class WWWForm
    {
        readonly StringBuilder fields = new StringBuilder();

        public void AddField(string fieldName, string value)
        {
            if (fields.Length > 0) fields.Append('&');
            fields.Append(WWW.EscapeURL(fieldName, Encoding.UTF8)).Append('=').Append(WWW.EscapeURL(value, Encoding.UTF8));
        }

        public byte[] data
        {
            get { return Encoding.UTF8.GetBytes(fields.ToString()); }
        }
    }

    public class WWW : IDisposable
    {
        static readonly HttpClient client = new HttpClient();
        readonly CancellationTokenSource cancel = new CancellationTokenSource();
        volatile bool done;
        byte[] mBytes = new byte[0];
        string mError;

        public WWW(string url) : this(url, (WWWForm)null) { }

        public WWW(string url, WWWForm form)
        {
            Fetch(url, form);
        }

        async void Fetch(string url, WWWForm form)
        {
            try
            {
                HttpResponseMessage response;
                if (form == null)
                    response = await client.GetAsync(url, cancel.Token);
                else
                {
                    ByteArrayContent content = new ByteArrayContent(form.data);
                    content.Headers.ContentType = new System.Net.Http.Headers.MediaTypeHeaderValue("application/x-www-form-urlencoded");
                    response = await client.PostAsync(url, content, cancel.Token);
                }
                mBytes = await response.Content.ReadAsByteArrayAsync();
                if (!response.IsSuccessStatusCode) mError = (int)response.StatusCode + " " + response.ReasonPhrase;
            }
            catch (Exception e)
            {
                mError = e.Message;
            }
            done = true;
        }

        public bool isDone { get { return done; } }
        public string error { get { return done ? mError : null; } }
        public string text { get { return Encoding.UTF8.GetString(mBytes); } }
        /// <summary>
        /// Progress jumps from 0 to 1 only when the request finishes; Unity's WWW reports
        /// fractional progress while the download runs.
        /// </summary>
        public float progress { get { return done ? 1f : 0f; } }

        public void Dispose()
        {
            cancel.Cancel();
        }

        public static string EscapeURL(string s, Encoding e)
        {
            return HttpUtility.UrlEncode(s, e);
        }
    }
}
