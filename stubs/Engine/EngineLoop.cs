// Stand-in for Unity's player loop: the host calls Frame (or Run) and the engine calls Awake,
// Start and Update by reflection, runs coroutines (WaitForSeconds, WaitForEndOfFrame, yield
// return www), Invoke/InvokeRepeating, tweens, and destroys objects at the end of the frame.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Diagnostics;
using System.Reflection;
using System.Threading;

namespace UnityEngine
{
    public class YieldInstruction
    {
    }

    public sealed class WaitForSeconds : YieldInstruction
    {
        internal readonly float seconds;

        public WaitForSeconds(float seconds)
        {
            this.seconds = seconds;
        }
    }

    public sealed class WaitForEndOfFrame : YieldInstruction
    {
    }

    public sealed class Coroutine : YieldInstruction
    {
        internal MonoBehaviour owner;
        internal IEnumerator routine;
        internal bool done;
        internal bool endOfFrame;
        internal int resumeFrame;
        internal Func<bool> until;
    }

    public static class EngineLoop
    {
        internal class InvokeEntry
        {
            public MonoBehaviour target;
            public string method;
            public float time;
            public float rate;
        }

        internal static readonly List<GameObject> scene = new List<GameObject>();
        internal static readonly List<InvokeEntry> invokes = new List<InvokeEntry>();
        internal static readonly List<Func<float, bool>> tweens = new List<Func<float, bool>>();
        static readonly List<Coroutine> coroutines = new List<Coroutine>();
        static readonly List<Object> toDestroy = new List<Object>();
        static readonly Dictionary<string, MethodInfo> methods = new Dictionary<string, MethodInfo>();

        /// <summary>One frame of dt seconds.</summary>
        public static void Frame(float dt)
        {
            // Time.time grows by the full dt with no cap, whereas Unity limits one frame's delta
            // to Time.maximumDeltaTime, so a long stall in RunUntil becomes one large step here.
            Time.time += dt;
            Time.frameCount++;
            foreach (MonoBehaviour mb in Behaviours())
            {
                if (mb.started) continue;
                mb.started = true;
                IEnumerator routine = Call(mb, "Start", null) as IEnumerator;
                if (routine != null) mb.StartCoroutine(routine);
            }
            // Only Update is sent each frame; Unity also sends FixedUpdate and LateUpdate, which
            // this loop never calls, so code kept in those methods does not run here.
            foreach (MonoBehaviour mb in Behaviours())
                Call(mb, "Update", null);
            RunInvokes();
            RunCoroutines(false);
            // A tween added by another's completion starts with the next frame.
            for (int i = 0, count = tweens.Count; i < count; i++)
            {
                if (!tweens[i](dt))
                {
                    tweens.RemoveAt(i--);
                    count--;
                }
            }
            RunCoroutines(true);
            while (toDestroy.Count > 0)
            {
                Object o = toDestroy[0];
                toDestroy.RemoveAt(0);
                DestroyNow(o);
            }
        }

        /// <summary>Runs frames in real time (about 60 a second) for the given seconds.</summary>
        public static void Run(float seconds)
        {
            RunUntil(() => false, seconds);
        }

        /// <summary>Runs frames in real time until the condition holds or the seconds pass; says which.</summary>
        public static bool RunUntil(Func<bool> condition, float seconds)
        {
            Stopwatch watch = Stopwatch.StartNew();
            double last = 0;
            while (watch.Elapsed.TotalSeconds < seconds)
            {
                if (condition()) return true;
                Thread.Sleep(16);
                double now = watch.Elapsed.TotalSeconds;
                Frame((float)(now - last));
                last = now;
            }
            return condition();
        }

        /// <summary>Unity's pause message: OnApplicationPause(pause) on every behaviour.</summary>
        public static void ApplicationPause(bool pause)
        {
            foreach (MonoBehaviour mb in Behaviours())
                Call(mb, "OnApplicationPause", pause);
        }

        /// <summary>Empties the scene and every queue, as loading a new empty scene would.</summary>
        public static void Reset()
        {
            foreach (GameObject go in scene.ToArray())
                if (go.transform.parent == null) DestroyNow(go);
            scene.Clear();
            invokes.Clear();
            tweens.Clear();
            coroutines.Clear();
            toDestroy.Clear();
        }

        static List<MonoBehaviour> Behaviours()
        {
            List<MonoBehaviour> list = new List<MonoBehaviour>();
            foreach (GameObject go in scene.ToArray())
            {
                if (go.destroyed || !go.activeInHierarchy) continue;
                foreach (Component c in go.components.ToArray())
                {
                    MonoBehaviour mb = c as MonoBehaviour;
                    if (mb != null && mb.enabled && mb.awoken && !mb.destroyed) list.Add(mb);
                }
            }
            return list;
        }

        /// <summary>Calls a method by name with no argument or one, as Unity's messages do; an
        /// exception is logged and the frame goes on.</summary>
        internal static object Call(Component target, string name, object arg)
        {
            Type type = target.GetType();
            string key = type.FullName + "." + name;
            MethodInfo m;
            if (!methods.TryGetValue(key, out m))
            {
                for (Type t = type; t != null && m == null; t = t.BaseType)
                {
                    foreach (MethodInfo candidate in t.GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
                    {
                        if (candidate.Name == name && candidate.GetParameters().Length <= 1)
                        {
                            m = candidate;
                            break;
                        }
                    }
                }
                methods[key] = m;
            }
            if (m == null) return null;
            try
            {
                return m.Invoke(target, m.GetParameters().Length == 0 ? null : new object[] { arg });
            }
            catch (TargetInvocationException e)
            {
                Debug.LogException(e.InnerException);
                return null;
            }
        }

        internal static void Awake(Component c)
        {
            MonoBehaviour mb = c as MonoBehaviour;
            if (mb == null || mb.awoken) return;
            mb.awoken = true;
            // Only Awake is sent; Unity sends OnEnable right after Awake on an active, enabled
            // behaviour, and OnEnable and OnDisable are never called by this engine.
            Call(mb, "Awake", null);
        }

        internal static void AwakeTree(GameObject go)
        {
            if (go.isPrefab || !go.activeInHierarchy) return;
            foreach (Component c in go.components.ToArray()) Awake(c);
            foreach (Transform child in go.transform.children.ToArray()) AwakeTree(child.gameObject);
        }

        internal static void StopCoroutines(GameObject go)
        {
            foreach (Coroutine c in coroutines)
            {
                for (Transform t = c.owner.transform; t != null; t = t.parent)
                    if (t.gameObject == go) c.done = true;
            }
        }

        internal static Coroutine StartCoroutine(MonoBehaviour owner, IEnumerator routine)
        {
            Coroutine c = new Coroutine { owner = owner, routine = routine };
            coroutines.Add(c);
            Step(c);
            return c;
        }

        static void Step(Coroutine c)
        {
            c.endOfFrame = false;
            c.until = null;
            c.resumeFrame = Time.frameCount + 1;
            bool more;
            try
            {
                more = c.routine.MoveNext();
            }
            catch (Exception e)
            {
                Debug.LogException(e);
                more = false;
            }
            if (!more)
            {
                c.done = true;
                return;
            }
            object current = c.routine.Current;
            float start = Time.time;
            if (current is WaitForSeconds)
            {
                float seconds = ((WaitForSeconds)current).seconds;
                c.until = () => Time.time - start >= seconds;
            }
            else if (current is WaitForEndOfFrame)
                c.endOfFrame = true;
            else if (current is WWW)
                c.until = () => ((WWW)current).isDone;
            else if (current is Coroutine)
                c.until = () => ((Coroutine)current).done;
            else if (current is IEnumerator)
            {
                Coroutine inner = StartCoroutine(c.owner, (IEnumerator)current);
                c.until = () => inner.done;
            }
        }

        static void RunCoroutines(bool endOfFrame)
        {
            foreach (Coroutine c in coroutines.ToArray())
            {
                if (c.done || c.owner.destroyed || c.endOfFrame != endOfFrame) continue;
                if (!endOfFrame && (Time.frameCount < c.resumeFrame || (c.until != null && !c.until()))) continue;
                Step(c);
            }
            coroutines.RemoveAll(c => c.done || c.owner.destroyed);
        }

        internal static void AddInvoke(MonoBehaviour target, string method, float time, float rate)
        {
            invokes.Add(new InvokeEntry { target = target, method = method, time = Time.time + time, rate = rate });
        }

        static void RunInvokes()
        {
            while (true)
            {
                InvokeEntry next = null;
                foreach (InvokeEntry e in invokes)
                    if (e.time <= Time.time && (next == null || e.time < next.time)) next = e;
                if (next == null) return;
                if (next.rate > 0f) next.time += next.rate;
                else invokes.Remove(next);
                if (next.target.destroyed) invokes.Remove(next);
                else Call(next.target, next.method, null);
            }
        }

        internal static void Destroy(Object obj)
        {
            if (obj != null && !toDestroy.Contains(obj)) toDestroy.Add(obj);
        }

        static void DestroyNow(Object obj)
        {
            if (obj == null) return;
            GameObject go = obj as GameObject;
            if (go != null)
            {
                foreach (Transform child in go.transform.children.ToArray()) DestroyNow(child.gameObject);
                foreach (Component c in go.components.ToArray()) DestroyNow(c);
                go.destroyed = true;
                if (go.transform.parent != null) go.transform.parent.children.Remove(go.transform);
                scene.Remove(go);
                return;
            }
            Component comp = (Component)obj;
            MonoBehaviour mb = comp as MonoBehaviour;
            if (mb != null && mb.awoken) Call(mb, "OnDestroy", null);
            comp.destroyed = true;
            invokes.RemoveAll(i => ReferenceEquals(i.target, comp));
            if (!(comp is Transform)) comp.gameObject.components.Remove(comp);
        }
    }
}

namespace UnityEngine
{
    static class CodePages
    {
        /// <summary>Mono has GB2312 built in; .NET needs the code-pages provider registered.</summary>
        [System.Runtime.CompilerServices.ModuleInitializer]
        internal static void Register()
        {
            System.Text.Encoding.RegisterProvider(System.Text.CodePagesEncodingProvider.Instance);
        }
    }
}
