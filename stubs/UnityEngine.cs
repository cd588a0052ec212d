// Stand-in for the Unity engine, the host program, which is not rebuilt: the scene, the life cycle
// of the scripts and the frame loop, with only the members that src/, the example and the tests
// call. No physics and no drawing: the host places objects and reports contacts.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text.Json;

namespace UnityEngine
{
    public class Object
    {
        public string name;

        /// <summary>Clones a GameObject with its components and their field values, as a new root.</summary>
        public static T Instantiate<T>(T original) where T : Object
        {
            GameObject source = original as GameObject;
            GameObject copy = new GameObject(source.name + "(Clone)") { tag = source.tag };
            copy.transform.position = source.transform.position;
            copy.activeSelf = source.activeSelf;
            foreach (Component c in source.components.Skip(1))
                copy.Add((Component)c.MemberwiseClone());
            return copy as T;
        }

        /// <summary>Takes the object and its children out of the scene.</summary>
        public static void Destroy(Object obj)
        {
            foreach (GameObject g in Host.objects.ToArray())
                if (g.IsIn((GameObject)obj))
                {
                    g.destroyed = true;
                    Host.objects.Remove(g);
                    Host.behaviours.RemoveAll(b => b.gameObject == g);
                }
        }

        public static void DontDestroyOnLoad(Object target)
        {
            ((target as Component)?.gameObject ?? (GameObject)target).kept = true;
        }

        /// <summary>The first component of type T on an active object.</summary>
        public static T FindObjectOfType<T>() where T : Object
        {
            return Host.objects.Where(g => g.activeInHierarchy).SelectMany(g => g.components.OfType<T>()).FirstOrDefault();
        }
    }

    public class GameObject : Object
    {
        internal readonly List<Component> components = new List<Component>();
        internal bool kept, destroyed;
        public string tag = "Untagged";
        public bool activeSelf { get; internal set; } = true;
        public Transform transform => (Transform)components[0];

        public GameObject(string name)
        {
            this.name = name;
            Host.objects.Add(this);
            Add(new Transform());
        }

        public bool activeInHierarchy =>
            !destroyed && activeSelf && (transform.parent == null || transform.parent.gameObject.activeInHierarchy);

        internal bool IsIn(GameObject root)
        {
            for (Transform t = transform; t != null; t = t.parent)
                if (t.gameObject == root) return true;
            return false;
        }

        internal void Add(Component c)
        {
            c.gameObject = this;
            components.Add(c);
            if (c is MonoBehaviour b)
            {
                b.awoken = b.started = false;
                Host.behaviours.Add(b);
                Host.Wake(b);
            }
        }

        public T AddComponent<T>() where T : Component, new()
        {
            T c = new T();
            Add(c);
            return c;
        }

        public T GetComponent<T>() => components.OfType<T>().FirstOrDefault();

        public T[] GetComponents<T>() => components.OfType<T>().ToArray();

        /// <summary>Activating wakes the scripts below that have not woken yet and enables the others.</summary>
        public void SetActive(bool value)
        {
            bool was = activeInHierarchy;
            activeSelf = value;
            if (!was && activeInHierarchy)
                foreach (MonoBehaviour b in Host.behaviours.ToArray())
                    if (b.gameObject.IsIn(this)) Host.Wake(b);
        }

        public void SendMessage(string methodName, object value)
        {
            foreach (Component c in components.ToArray())
                Host.Call(c, methodName, value);
        }

        public static GameObject[] FindGameObjectsWithTag(string tag) =>
            Host.objects.Where(g => g.tag == tag && g.activeInHierarchy).ToArray();
    }

    public class Component : Object
    {
        public GameObject gameObject { get; internal set; }
        public Transform transform => gameObject.transform;
        public T GetComponent<T>() => gameObject.GetComponent<T>();
        public T[] GetComponents<T>() => gameObject.GetComponents<T>();
    }

    public class Behaviour : Component
    {
        public bool enabled = true;
    }

    public class MonoBehaviour : Behaviour
    {
        internal bool awoken, started;

        public static void print(object message) => Console.Error.WriteLine(message);
    }

    /// <summary>Position without rotation or scale: a child's position is its parent's plus its local one.</summary>
    public class Transform : Component
    {
        public Transform parent;
        public Vector3 localPosition;
        public Quaternion rotation;

        public Vector3 position
        {
            get => parent == null ? localPosition : parent.position + localPosition;
            set => localPosition = parent == null ? value : value - parent.position;
        }
    }

    /// <summary>The host's side of the engine, not Unity's: the live objects, the scenes it registered, the frame loop.</summary>
    public static class Host
    {
        public static readonly List<GameObject> objects = new List<GameObject>();
        internal static readonly List<MonoBehaviour> behaviours = new List<MonoBehaviour>();
        public static readonly Dictionary<string, Action> scenes = new Dictionary<string, Action>();
        public static string scene;
        internal static bool loading;

        /// <summary>One frame of 1/60 s: Start on each new behaviour, then Update on all, in the order they were made.</summary>
        public static void Frame()
        {
            Time.deltaTime = Time.timeScale / 60f;
            Time.time += Time.deltaTime;
            MonoBehaviour[] now = behaviours.ToArray();
            foreach (MonoBehaviour b in now)
                if (!b.started && Live(b))
                {
                    b.started = true;
                    Call(b, "Start");
                }
            foreach (MonoBehaviour b in now)
                if (b.started && Live(b)) Call(b, "Update");
            Input.touches = new Touch[0];
        }

        static bool Live(MonoBehaviour b) => b.enabled && b.gameObject.activeInHierarchy;

        // A scene being loaded wakes as a whole once it is built, as its fields are set by then.
        internal static void Wake(MonoBehaviour b)
        {
            if (loading || !b.gameObject.activeInHierarchy) return;
            if (!b.awoken)
            {
                b.awoken = true;
                Call(b, "Awake");
            }
            if (b.enabled) Call(b, "OnEnable");
        }

        internal static void Call(object target, string method, params object[] args)
        {
            MethodInfo m = target.GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
            if (m != null && m.GetParameters().Length == args.Length)
                m.Invoke(target, BindingFlags.DoNotWrapExceptions, null, args, null);
        }
    }

    public static class Time
    {
        public static float time, deltaTime;
        public static float timeScale = 1;
    }

    public enum TouchPhase { Began, Moved }

    public struct Touch
    {
        public TouchPhase phase;
    }

    /// <summary>The touches that the host sets for one frame.</summary>
    public static class Input
    {
        public static Touch[] touches = new Touch[0];
        public static int touchCount => touches.Length;
        public static Touch GetTouch(int index) => touches[index];
    }

    public static class Application
    {
        public static string persistentDataPath = Directory.CreateDirectory(
            Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData), "Blob")).FullName;
    }

    public static class JsonUtility
    {
        static readonly JsonSerializerOptions fields = new JsonSerializerOptions { IncludeFields = true };
        public static string ToJson(object obj) => JsonSerializer.Serialize(obj, obj.GetType(), fields);
        public static T FromJson<T>(string json) => JsonSerializer.Deserialize<T>(json, fields);
    }

    public static class Random
    {
        static readonly System.Random random = new System.Random();
        public static float value => (float)random.NextDouble();
        public static float Range(float min, float max) => min + value * (max - min);

        public static Vector2 insideUnitCircle
        {
            get
            {
                double angle = random.NextDouble() * 2 * Math.PI, radius = Math.Sqrt(random.NextDouble());
                return new Vector2((float)(radius * Math.Cos(angle)), (float)(radius * Math.Sin(angle)));
            }
        }
    }

    public static class Mathf
    {
        public static float Sign(float f) => f >= 0 ? 1 : -1;
        public static float Lerp(float a, float b, float t) => a + (b - a) * Math.Clamp(t, 0, 1);
        public static int RoundToInt(float f) => (int)Math.Round(f);
        public static int Clamp(int value, int min, int max) => Math.Clamp(value, min, max);
    }
}
