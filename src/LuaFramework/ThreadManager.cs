/*
 * Runs download requests off the calling thread and hands their results back through a second
 * queue. AddEvent queues an event with its callback, wakes the worker, and starts the worker on
 * first use. Work takes events one at a time, runs Do outside the lock, and queues every result,
 * errors included, into done. Update then empties done and invokes the callbacks on whichever
 * thread calls it. Each of the two queues is shared between threads and guarded by locking on
 * itself.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Net.Http;
using System.Threading;
using UnityEngine;

/// <summary>
/// Work for the ThreadManager's worker: Key names it, evParams are its arguments.
/// </summary>
public class ThreadEvent
{
    public string Key;
    public List<object> evParams = new List<object>();
}

/// <summary>
/// What a finished event hands its callback.
/// </summary>
public class NotiData
{
    public string evName;
    public object evParam;

    public NotiData(string name, object param)
    {
        evName = name;
        evParam = param;
    }
}

namespace LuaFramework
{
    /// <summary>
    /// Runs queued events on a worker thread and hands each callback its NotiData on the main
    /// thread, in Update. UpdateDownload (evParams: url, local path) downloads the file; it ends
    /// with NotiData(UpdateDownload, path), or NotiData(Error, message) when it fails.
    /// </summary>
    public class ThreadManager : Manager
    {
        public const string UpdateDownload = "UpdateDownload";

        /// <summary>
        /// One client serves every download of every ThreadManager.
        /// </summary>
        static readonly HttpClient client = new HttpClient();
        readonly Queue<KeyValuePair<ThreadEvent, Action<NotiData>>> events = new Queue<KeyValuePair<ThreadEvent, Action<NotiData>>>();
        readonly Queue<KeyValuePair<NotiData, Action<NotiData>>> done = new Queue<KeyValuePair<NotiData, Action<NotiData>>>();
        Thread worker;

        public void AddEvent(ThreadEvent ev, Action<NotiData> func)
        {
            lock (events)
            {
                events.Enqueue(new KeyValuePair<ThreadEvent, Action<NotiData>>(ev, func));
                // Pulse must be called while holding the lock. An event queued before the worker
                // starts waiting is still seen, because Work checks Count before it waits.
                Monitor.Pulse(events);
            }
            if (worker == null)
            {
                worker = new Thread(Work) { IsBackground = true };
                worker.Start();
            }
        }

        void Work()
        {
            while (true)
            {
                KeyValuePair<ThreadEvent, Action<NotiData>> item;
                lock (events)
                {
                    // The loop rechecks Count after every wake, so Wait runs only while the queue
                    // is empty.
                    while (events.Count == 0)
                    {
                        Monitor.Wait(events);
                    }
                    item = events.Dequeue();
                }
                NotiData result;
                try
                {
                    result = Do(item.Key);
                }
                catch (Exception e)
                {
                    // A missing or non-string evParams entry, a failed request or a write error
                    // still produces a NotiData, so every dequeued event yields exactly one entry
                    // in done.
                    result = new NotiData("Error", e.Message);
                }
                lock (done)
                {
                    done.Enqueue(new KeyValuePair<NotiData, Action<NotiData>>(result, item.Value));
                }
            }
        }

        NotiData Do(ThreadEvent ev)
        {
            if (ev.Key != UpdateDownload)
            {
                return new NotiData("Error", "unknown event " + ev.Key);
            }
            string url = (string)ev.evParams[0];
            string path = (string)ev.evParams[1];
            HttpResponseMessage response = client.GetAsync(url).Result;
            response.EnsureSuccessStatusCode();
            // Creates the file's parent folder, resolved against the current directory when the
            // path is relative; for "a/b/c.bin" that folder is "a/b".
            Directory.CreateDirectory(Path.GetDirectoryName(Path.GetFullPath(path)));
            File.WriteAllBytes(path, response.Content.ReadAsByteArrayAsync().Result);
            return new NotiData(ev.Key, path);
        }

        void Update()
        {
            while (true)
            {
                KeyValuePair<NotiData, Action<NotiData>> item;
                lock (done)
                {
                    if (done.Count == 0)
                    {
                        return;
                    }
                    // The lock is released before the callback runs, so the worker can keep
                    // queuing results in the meantime.
                    item = done.Dequeue();
                }
                if (item.Value != null)
                {
                    item.Value(item.Key);
                }
            }
        }
    }
}
