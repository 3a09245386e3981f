// Stand-in for the Unity engine (UnityEngine): objects with Unity's ==/bool rules, the
// GameObject/Transform hierarchy, components, tags, Instantiate and Destroy. No rendering and no
// physics; EngineLoop.cs runs the frames, Resources.cs reads the views.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
    public class Object
    {
        string mName = string.Empty;
        internal bool destroyed;

        public virtual string name
        {
            get { return mName; }
            set { mName = value; }
        }

        static bool IsNull(Object o)
        {
            return ReferenceEquals(o, null) || o.destroyed;
        }

        public static bool operator ==(Object a, Object b)
        {
            bool an = IsNull(a), bn = IsNull(b);
            if (an || bn) return an && bn;
            return ReferenceEquals(a, b);
        }

        public static bool operator !=(Object a, Object b)
        {
            return !(a == b);
        }

        public static implicit operator bool(Object o)
        {
            return !IsNull(o);
        }

        /// <summary>By reference, so that lists of objects never mix up two destroyed ones.</summary>
        public override bool Equals(object other)
        {
            return ReferenceEquals(this, other) || (other == null && destroyed);
        }

        public override int GetHashCode()
        {
            return base.GetHashCode();
        }

        public override string ToString()
        {
            return name + " (" + GetType().FullName + ")";
        }

        public static Object Instantiate(Object original)
        {
            GameObject go = original as GameObject;
            if (go != null) return go.Clone();
            Component c = (Component)original;
            return c.gameObject.Clone().GetComponent(c.GetType());
        }

        /// <summary>Marks the object; it is removed at the end of the frame, as in Unity.</summary>
        public static void Destroy(Object obj)
        {
            EngineLoop.Destroy(obj);
        }
    }

    public sealed class GameObject : Object
    {
        internal readonly List<Component> components = new List<Component>();
        internal bool isPrefab;
        bool active = true;
        /// <summary>
        /// Any string is accepted as a tag here. Unity throws when a tag is set that is not defined
        /// in the project.
        /// </summary>
        public string tag = "Untagged";

        public GameObject(string name) : this(name, false) { }

        internal GameObject(string name, bool prefab)
        {
            this.name = name;
            isPrefab = prefab;
            Transform t = new Transform();
            t.gameObject = this;
            components.Add(t);
            if (!prefab) EngineLoop.scene.Add(this);
        }

        public Transform transform
        {
            get { return (Transform)components[0]; }
        }

        public bool activeSelf
        {
            get { return active; }
        }

        public bool activeInHierarchy
        {
            get { return active && (transform.parent == null || transform.parent.gameObject.activeInHierarchy); }
        }

        public void SetActive(bool value)
        {
            if (active == value) return;
            active = value;
            if (value) EngineLoop.AwakeTree(this);
            else EngineLoop.StopCoroutines(this);
        }

        public bool CompareTag(string value)
        {
            return tag == value;
        }

        public T GetComponent<T>()
        {
            foreach (Component c in components)
                if (c is T) return (T)(object)c;
            return default(T);
        }

        public Component GetComponent(Type type)
        {
            foreach (Component c in components)
                if (type.IsInstanceOfType(c)) return c;
            return null;
        }

        public T GetComponentInParent<T>()
        {
            for (Transform t = transform; t != null; t = t.parent)
            {
                T c = t.gameObject.GetComponent<T>();
                if (c != null) return c;
            }
            return default(T);
        }

        public T AddComponent<T>() where T : Component
        {
            return (T)AddComponent(typeof(T));
        }

        public Component AddComponent(Type type)
        {
            Component c = (Component)Activator.CreateInstance(type, true);
            c.gameObject = this;
            components.Add(c);
            if (!isPrefab && activeInHierarchy) EngineLoop.Awake(c);
            return c;
        }

        /// <summary>Calls the named method on every component that has it, as Unity's messages do.</summary>
        public void SendMessage(string methodName, object value = null)
        {
            foreach (Component c in components.ToArray())
                EngineLoop.Call(c, methodName, value);
        }

        /// <summary>
        /// An undefined tag simply gives null in this stub, unlike Unity, which throws for a tag
        /// that is not defined.
        /// </summary>
        public static GameObject FindWithTag(string tag)
        {
            foreach (GameObject go in EngineLoop.scene)
                if (!go.destroyed && go.tag == tag && go.activeInHierarchy) return go;
            return null;
        }

        public static GameObject FindGameObjectWithTag(string tag)
        {
            return FindWithTag(tag);
        }

        /// <summary>Deep copy of the hierarchy: public fields are copied, references into the copied
        /// hierarchy point at the copies, everything else starts as the class's initialisers set it.</summary>
        internal GameObject Clone()
        {
            Dictionary<Object, Object> map = new Dictionary<Object, Object>();
            GameObject copy = CloneTree(this, null, map);
            foreach (KeyValuePair<Object, Object> pair in map)
            {
                Component source = pair.Key as Component;
                if (source == null || source is Transform) continue;
                for (Type t = source.GetType(); t != typeof(Component); t = t.BaseType)
                {
                    foreach (FieldInfo f in t.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
                    {
                        if (!(f.IsPublic || f.IsDefined(typeof(SerializeField), false)) || f.IsDefined(typeof(NonSerializedAttribute), false)) continue;
                        f.SetValue(pair.Value, Remap(f.GetValue(source), map));
                    }
                }
            }
            if (copy.activeInHierarchy) EngineLoop.AwakeTree(copy);
            return copy;
        }

        static GameObject CloneTree(GameObject source, Transform parent, Dictionary<Object, Object> map)
        {
            GameObject copy = new GameObject(parent == null ? source.name + "(Clone)" : source.name);
            copy.tag = source.tag;
            copy.active = source.active;
            map[source] = copy;
            map[source.transform] = copy.transform;
            if (parent != null) copy.transform.SetParent(parent, false);
            copy.transform.localPosition = source.transform.localPosition;
            copy.transform.localRotation = source.transform.localRotation;
            copy.transform.localScale = source.transform.localScale;
            for (int i = 1; i < source.components.Count; i++)
            {
                Component c = (Component)Activator.CreateInstance(source.components[i].GetType(), true);
                c.gameObject = copy;
                copy.components.Add(c);
                map[source.components[i]] = c;
            }
            foreach (Transform child in source.transform.children)
                CloneTree(child.gameObject, copy.transform, map);
            return copy;
        }

        /// <summary>References into the copied hierarchy go to the copies; arrays and lists are
        /// copied, as Unity's serialisation copies them.</summary>
        static object Remap(object value, Dictionary<Object, Object> map)
        {
            Object o = value as Object;
            Object mapped;
            if (o != null && map.TryGetValue(o, out mapped)) return mapped;
            IList list = value as IList;
            if (list == null) return value;
            IList copy = list is Array ? (IList)((Array)list).Clone() : (IList)Activator.CreateInstance(list.GetType());
            for (int i = 0; i < list.Count; i++)
            {
                if (list is Array) copy[i] = Remap(list[i], map);
                else copy.Add(Remap(list[i], map));
            }
            return copy;
        }
    }

    public class Component : Object
    {
        public GameObject gameObject { get; internal set; }

        public Transform transform
        {
            get { return gameObject.transform; }
        }

        public override string name
        {
            get { return gameObject.name; }
            set { gameObject.name = value; }
        }

        public T GetComponent<T>()
        {
            return gameObject.GetComponent<T>();
        }

        public T GetComponentInParent<T>()
        {
            return gameObject.GetComponentInParent<T>();
        }
    }

    public class Behaviour : Component
    {
        /// <summary>
        /// A plain field: setting it calls no OnEnable or OnDisable, as Unity's enabled property
        /// does.
        /// </summary>
        public bool enabled = true;
    }

    public class Collider : Component
    {
        public bool enabled = true;
    }

    public class BoxCollider : Collider
    {
    }

    public class MonoBehaviour : Behaviour
    {
        internal bool awoken;
        internal bool started;

        public Coroutine StartCoroutine(IEnumerator routine)
        {
            return EngineLoop.StartCoroutine(this, routine);
        }

        public void StopCoroutine(Coroutine routine)
        {
            if (routine != null) routine.done = true;
        }

        public void Invoke(string methodName, float time)
        {
            EngineLoop.AddInvoke(this, methodName, time, -1f);
        }

        public void InvokeRepeating(string methodName, float time, float repeatRate)
        {
            EngineLoop.AddInvoke(this, methodName, time, repeatRate);
        }

        public void CancelInvoke(string methodName)
        {
            EngineLoop.invokes.RemoveAll(i => ReferenceEquals(i.target, this) && i.method == methodName);
        }

        public bool IsInvoking(string methodName)
        {
            return EngineLoop.invokes.Exists(i => ReferenceEquals(i.target, this) && i.method == methodName);
        }
    }

    public class Transform : Component, IEnumerable
    {
        Transform mParent;
        internal readonly List<Transform> children = new List<Transform>();
        public Vector3 localPosition = Vector3.zero;
        public Quaternion localRotation = Quaternion.identity;
        public Vector3 localScale = Vector3.one;

        /// <summary>Setting it keeps the world position, as Unity's parent property does.</summary>
        public Transform parent
        {
            get { return mParent; }
            set { SetParent(value, true); }
        }

        public void SetParent(Transform value, bool worldPositionStays)
        {
            Vector3 world = position;
            if (mParent != null) mParent.children.Remove(this);
            mParent = value;
            if (value != null) value.children.Add(this);
            if (worldPositionStays) position = world;
            if (value != null && gameObject.activeInHierarchy) EngineLoop.AwakeTree(gameObject);
        }

        /// <summary>Translation only: no rotation or scale is applied.</summary>
        public Vector3 position
        {
            get { return mParent == null ? localPosition : mParent.position + localPosition; }
            set { localPosition = mParent == null ? value : value - mParent.position; }
        }

        public Transform Find(string path)
        {
            Transform t = this;
            foreach (string part in path.Split('/'))
            {
                Transform next = null;
                foreach (Transform child in t.children)
                {
                    if (child.name == part && !child.destroyed)
                    {
                        next = child;
                        break;
                    }
                }
                if (next == null) return null;
                t = next;
            }
            return t;
        }

        public Transform FindChild(string path)
        {
            return Find(path);
        }

        public IEnumerator GetEnumerator()
        {
            return children.ToArray().GetEnumerator();
        }
    }

    [AttributeUsage(AttributeTargets.Field)]
    public class HideInInspector : Attribute
    {
    }

    [AttributeUsage(AttributeTargets.Field)]
    public class SerializeField : Attribute
    {
    }

    public static class Debug
    {
        public static void Log(object message)
        {
            Console.WriteLine(message);
        }

        public static void LogWarning(object message)
        {
            Console.WriteLine("Warning: " + message);
        }

        public static void LogError(object message)
        {
            Console.Error.WriteLine("Error: " + message);
        }

        public static void LogException(Exception e)
        {
            Console.Error.WriteLine("Exception: " + e);
        }
    }

    public static class Time
    {
        public static float time { get; internal set; }
        public static int frameCount { get; internal set; }
    }
}

namespace UnityEngine.Events
{
    public delegate void UnityAction<T0>(T0 arg0);
}

namespace UnityEngine.SceneManagement
{
    public struct Scene
    {
        public string name;
    }

    public class AsyncOperation : UnityEngine.YieldInstruction
    {
    }

    /// <summary>There are no scenes here: loading one records its name as the active scene.</summary>
    public static class SceneManager
    {
        static Scene active = new Scene { name = "Main" };

        public static AsyncOperation LoadSceneAsync(string sceneName)
        {
            // Only the name changes. Unity's single-mode load also destroys the objects of the
            // current scene, but here every object in EngineLoop.scene stays, and the new scene is
            // active at once instead of after the operation finishes.
            active = new Scene { name = sceneName };
            return new AsyncOperation();
        }

        public static Scene GetActiveScene()
        {
            return active;
        }
    }
}
