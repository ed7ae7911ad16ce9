// Stand-in for the Unity engine (namespace UnityEngine), with only what the scripts, the example
// and the tests call: GameObjects in a scene with a Transform hierarchy, components, SendMessage,
// the lifecycle (Awake, Start, Update, coroutines) and the engine's loop, PlayerPrefs in memory.
// There is no renderer, physics, device, browser or store here: the host delivers OnTriggerEnter
// and OnCollisionEnter by SendMessage, and Application, Screen, QualitySettings and Texture2D
// keep and print what they were asked.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using UnityEngine.SceneManagement;

namespace UnityEngine
{
    /// <summary>
    /// This Object has no == overload, so a destroyed object still compares non-null. In Unity, a
    /// destroyed object compares equal to null.
    /// </summary>
    public class Object
    {
        public string name;
        internal bool destroyed;

        /// <summary>
        /// Destruction happens at once, and a GameObject's children go with it. Unity defers
        /// Destroy to the end of the current frame.
        /// </summary>
        public static void Destroy(Object obj)
        {
            if (obj is GameObject go) Engine.remove(go);
            if (obj is Component c) c.gameObject.components.Remove(c);
            obj.destroyed = true;
        }
    }

    public class GameObject : Object
    {
        internal readonly List<Component> components = new List<Component>();
        public string tag = "Untagged";
        public bool activeSelf { get; private set; } = true;
        public Transform transform { get; }

        public GameObject(string name, Transform parent = null)
        {
            this.name = name;
            transform = attach(new Transform());
            transform.parent = parent;
            Engine.objects.Add(this);
        }

        public bool activeInHierarchy =>
            activeSelf && !destroyed && (transform.parent == null || transform.parent.gameObject.activeInHierarchy);

        public void SetActive(bool value) { activeSelf = value; }

        T attach<T>(T c) where T : Component
        {
            c.gameObject = this;
            components.Add(c);
            return c;
        }

        public T AddComponent<T>() where T : Component, new() => attach(new T());

        public T GetComponent<T>() => components.OfType<T>().FirstOrDefault();

        public T GetComponentInChildren<T>()
        {
            if (!activeInHierarchy) return default;
            T own = GetComponent<T>();
            if (own != null) return own;
            foreach (Transform child in transform.children)
            {
                T found = child.gameObject.GetComponentInChildren<T>();
                if (found != null) return found;
            }
            return default;
        }

        public Component GetComponentInParent(Type type)
        {
            for (Transform t = transform; t != null; t = t.parent)
            {
                Component c = t.gameObject.components.FirstOrDefault(type.IsInstanceOfType);
                if (c != null) return c;
            }
            return null;
        }

        public void SendMessage(string methodName) => send(methodName, new object[0]);

        public void SendMessage(string methodName, object value) => send(methodName, new[] { value });

        /// <summary>
        /// Messages reach an object's behaviours even when the object is inactive. Unity does not
        /// send messages to inactive objects.
        /// </summary>
        void send(string methodName, object[] args)
        {
            bool received = false;
            foreach (MonoBehaviour b in components.OfType<MonoBehaviour>().ToList())
            {
                MethodInfo m = Engine.method(b.GetType(), methodName, args.Length)
                    ?? (args.Length == 1 ? Engine.method(b.GetType(), methodName, 0) : null);
                if (m == null) continue;
                received = true;
                ParameterInfo[] ps = m.GetParameters();
                object[] given = ps.Length == 0 ? new object[0] : args;
                if (ps.Length == 1 && given[0] is IConvertible && !ps[0].ParameterType.IsInstanceOfType(given[0]))
                    given = new[] { Convert.ChangeType(given[0], ps[0].ParameterType) };
                Engine.invoke(b, m, given);
            }
            if (!received)
                Console.Error.WriteLine("SendMessage " + methodName + " has no receiver! (" + name + ")");
        }

        /// <summary>
        /// Finds an active object by name, or by a path that matches the end of its path.
        /// </summary>
        public static GameObject Find(string name) =>
            Engine.objects.FirstOrDefault(o => o.activeInHierarchy && (o.path == name || o.path.EndsWith("/" + name)));

        string path => transform.parent == null ? name : transform.parent.gameObject.path + "/" + name;
    }

    public class Component : Object
    {
        public GameObject gameObject { get; internal set; }
        public Transform transform => gameObject.transform;
        public T GetComponent<T>() => gameObject.GetComponent<T>();
        public Component GetComponentInParent(Type type) => gameObject.GetComponentInParent(type);
    }

    public class Transform : Component
    {
        Transform parentTransform;
        internal readonly List<Transform> children = new List<Transform>();
        /// <summary>
        /// Position is a plain field, so moving a parent leaves its children where they are. In
        /// Unity, position is the world position and follows the hierarchy.
        /// </summary>
        public Vector3 position;
        public Quaternion rotation = Quaternion.identity;

        public Transform parent
        {
            get => parentTransform;
            set
            {
                parentTransform?.children.Remove(this);
                parentTransform = value;
                value?.children.Add(this);
            }
        }
    }

    public class Behaviour : Component
    {
        public bool enabled = true;
    }

    public class MonoBehaviour : Behaviour
    {
        internal bool awoken, started;

        public void StartCoroutine(IEnumerator routine) => Engine.startCoroutine(this, routine);

        public static void print(object message) => Console.WriteLine(message);
    }

    [AttributeUsage(AttributeTargets.Field)]
    public class HideInInspector : Attribute { }

    /// <summary>
    /// The engine's part for the host: the objects of the scene, the lifecycle and the frame loop.
    /// One frame is frameTime seconds long.
    /// </summary>
    public static class Engine
    {
        public const double frameTime = 0.02;
        public static double time { get; private set; }
        internal static List<GameObject> objects = new List<GameObject>();
        static List<Routine> routines = new List<Routine>();
        internal static bool inFrame;
        internal static string pendingScene;

        class Routine
        {
            public MonoBehaviour owner;
            public IEnumerator steps;
            public double resumeAt;
            public bool endOfFrame;
        }

        /// <summary>
        /// Forgets the scene, its coroutines, the time and the saved PlayerPrefs.
        /// </summary>
        public static void Reset()
        {
            newScene();
            time = 0;
            pendingScene = null;
            SceneManager.activeScene = null;
            PlayerPrefs.DeleteAll();
            QualitySettings.level = QualitySettings.defaultLevel;
        }

        internal static void newScene()
        {
            objects = new List<GameObject>();
            routines.Clear();
        }

        internal static void remove(GameObject go)
        {
            foreach (Transform child in go.transform.children.ToList()) Object.Destroy(child.gameObject);
            go.transform.parent = null;
            objects.Remove(go);
        }

        /// <summary>
        /// Awake, then Start, for each active behaviour that has not had them yet.
        /// </summary>
        internal static void lifecycle()
        {
            List<MonoBehaviour> live = liveBehaviours();
            foreach (MonoBehaviour b in live.Where(b => !b.awoken))
            {
                b.awoken = true;
                call(b, "Awake");
            }
            foreach (MonoBehaviour b in live.Where(b => !b.started && b.enabled && b.gameObject.activeInHierarchy))
            {
                b.started = true;
                if (call(b, "Start") is IEnumerator routine) startCoroutine(b, routine);
            }
        }

        static List<MonoBehaviour> liveBehaviours() =>
            objects.Where(o => o.activeInHierarchy).SelectMany(o => o.components.OfType<MonoBehaviour>()).ToList();

        /// <summary>
        /// Runs frames for the given number of seconds.
        /// </summary>
        public static void Run(double seconds)
        {
            double end = time + seconds - frameTime / 2;
            while (time < end) Frame();
        }

        public static void Frame()
        {
            inFrame = true;
            time += frameTime;
            lifecycle();
            foreach (MonoBehaviour b in liveBehaviours().Where(b => b.started && b.enabled && b.gameObject.activeInHierarchy))
                call(b, "Update");
            foreach (Routine r in routines.Where(r => !r.endOfFrame && r.resumeAt <= time + 1e-9).ToList()) step(r);
            foreach (Routine r in routines.Where(r => r.endOfFrame).ToList()) step(r);
            inFrame = false;
            if (pendingScene != null)
            {
                string scene = pendingScene;
                pendingScene = null;
                SceneManager.LoadScene(scene);
            }
        }

        internal static void startCoroutine(MonoBehaviour owner, IEnumerator steps)
        {
            Routine r = new Routine { owner = owner, steps = steps };
            routines.Add(r);
            step(r);
        }

        static void step(Routine r)
        {
            if (!routines.Contains(r)) return;
            if (r.owner.destroyed || !r.owner.gameObject.activeInHierarchy || !r.steps.MoveNext())
            {
                routines.Remove(r);
                return;
            }
            r.endOfFrame = r.steps.Current is WaitForEndOfFrame;
            r.resumeAt = time + (r.steps.Current is WaitForSeconds w ? w.seconds : frameTime);
        }

        static object call(MonoBehaviour b, string name)
        {
            MethodInfo m = method(b.GetType(), name, 0);
            return m == null ? null : invoke(b, m, new object[0]);
        }

        internal static MethodInfo method(Type type, string name, int parameters)
        {
            for (Type t = type; t != null && t != typeof(MonoBehaviour); t = t.BaseType)
            {
                MethodInfo m = t.GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly)
                    .FirstOrDefault(x => x.Name == name && x.GetParameters().Length == parameters);
                if (m != null) return m;
            }
            return null;
        }

        internal static object invoke(MonoBehaviour b, MethodInfo m, object[] args) =>
            m.Invoke(b, BindingFlags.DoNotWrapExceptions, null, args, null);
    }

    public class WaitForSeconds
    {
        internal readonly float seconds;
        public WaitForSeconds(float seconds) { this.seconds = seconds; }
    }

    public class WaitForEndOfFrame { }

    public static class PlayerPrefs
    {
        /// <summary>
        /// Values live in memory only and are lost with the process. Unity saves PlayerPrefs so
        /// they last between runs.
        /// </summary>
        static readonly Dictionary<string, int> values = new Dictionary<string, int>();
        public static int GetInt(string key) => values.TryGetValue(key, out int v) ? v : 0;
        public static void SetInt(string key, int value) { values[key] = value; }
        public static void DeleteAll() { values.Clear(); }
    }

    public static class Application
    {
        public static string openedURL;
        public static bool quitRequested;

        public static void LoadLevel(string name) => SceneManager.LoadScene(name);

        public static void OpenURL(string url)
        {
            openedURL = url;
            Console.WriteLine("[Application] OpenURL " + url);
        }

        public static void Quit()
        {
            quitRequested = true;
            Console.WriteLine("[Application] Quit");
        }
    }

    public static class SleepTimeout
    {
        public const int NeverSleep = -1;
    }

    public static class Screen
    {
        public static int width = 1280, height = 720;
        public static int sleepTimeout;
    }

    public static class QualitySettings
    {
        public const int defaultLevel = 3;
        internal static int level = defaultLevel;
        public static int GetQualityLevel() => level;

        public static void SetQualityLevel(int index)
        {
            level = index;
            Console.WriteLine("[QualitySettings] level " + index);
        }
    }

    public static class Random
    {
        static readonly System.Random random = new System.Random();
        public static int Range(int min, int max) => random.Next(min, max);
    }

    public struct Color
    {
        public float r, g, b, a;
        public Color(float r, float g, float b, float a) { this.r = r; this.g = g; this.b = b; this.a = a; }
    }

    public struct Rect
    {
        public float x, y, width, height;
        public Rect(float x, float y, float width, float height) { this.x = x; this.y = y; this.width = width; this.height = height; }
    }

    public struct Vector3
    {
        public float x, y, z;
        public Vector3(float x, float y, float z) { this.x = x; this.y = y; this.z = z; }
        public static Vector3 operator -(Vector3 a, Vector3 b) => new Vector3(a.x - b.x, a.y - b.y, a.z - b.z);
        public static Vector3 forward => new Vector3(0, 0, 1);
    }

    public struct Quaternion
    {
        public float x, y, z, w;
        public Quaternion(float x, float y, float z, float w) { this.x = x; this.y = y; this.z = z; this.w = w; }
        public static Quaternion identity => new Quaternion(0, 0, 0, 1);

        /// <summary>
        /// The rotation whose forward axis is the given direction, with the world's up kept up.
        /// </summary>
        public static Quaternion LookRotation(Vector3 forward)
        {
            Vector3 f = normalize(forward);
            Vector3 r = normalize(cross(new Vector3(0, 1, 0), f));
            Vector3 u = cross(f, r);
            float trace = r.x + u.y + f.z;
            if (trace > 0)
            {
                float s = MathF.Sqrt(trace + 1) * 2;
                return new Quaternion((u.z - f.y) / s, (f.x - r.z) / s, (r.y - u.x) / s, s / 4);
            }
            if (r.x > u.y && r.x > f.z)
            {
                float s = MathF.Sqrt(1 + r.x - u.y - f.z) * 2;
                return new Quaternion(s / 4, (u.x + r.y) / s, (f.x + r.z) / s, (u.z - f.y) / s);
            }
            if (u.y > f.z)
            {
                float s = MathF.Sqrt(1 + u.y - r.x - f.z) * 2;
                return new Quaternion((u.x + r.y) / s, s / 4, (f.y + u.z) / s, (f.x - r.z) / s);
            }
            float t = MathF.Sqrt(1 + f.z - r.x - u.y) * 2;
            return new Quaternion((f.x + r.z) / t, (f.y + u.z) / t, t / 4, (r.y - u.x) / t);
        }

        public static Vector3 operator *(Quaternion q, Vector3 v)
        {
            Vector3 qv = new Vector3(q.x, q.y, q.z);
            Vector3 t = cross(qv, v);
            t = new Vector3(2 * t.x, 2 * t.y, 2 * t.z);
            Vector3 c = cross(qv, t);
            return new Vector3(v.x + q.w * t.x + c.x, v.y + q.w * t.y + c.y, v.z + q.w * t.z + c.z);
        }

        static Vector3 cross(Vector3 a, Vector3 b) =>
            new Vector3(a.y * b.z - a.z * b.y, a.z * b.x - a.x * b.z, a.x * b.y - a.y * b.x);

        static Vector3 normalize(Vector3 v)
        {
            float m = MathF.Sqrt(v.x * v.x + v.y * v.y + v.z * v.z);
            return new Vector3(v.x / m, v.y / m, v.z / m);
        }
    }

    public class Sprite : Object
    {
        public Sprite(string name) { this.name = name; }
    }

    public enum TextureFormat { RGB24 }

    public class Texture2D : Object
    {
        public readonly int width, height;
        public bool pixelsRead, applied;

        public Texture2D(int width, int height, TextureFormat format = TextureFormat.RGB24, bool mipChain = false)
        {
            this.width = width;
            this.height = height;
        }

        public void ReadPixels(Rect source, int destX, int destY)
        {
            pixelsRead = true;
            Console.WriteLine("[Texture2D] ReadPixels " + source.width + "x" + source.height);
        }

        public void Apply() { applied = true; }
    }

    public class Canvas : Behaviour { }

    public class Animator : Behaviour
    {
        readonly Dictionary<string, object> parameters = new Dictionary<string, object>();
        public void SetBool(string name, bool value) { parameters[name] = value; }
        public bool GetBool(string name) => parameters.TryGetValue(name, out object v) && (bool)v;
        public void SetInteger(string name, int value) { parameters[name] = value; }
        public int GetInteger(string name) => parameters.TryGetValue(name, out object v) ? (int)v : 0;
    }

    public class Animation : Behaviour { }

    public class AudioClip : Object
    {
        public readonly float length;
        public AudioClip(string name, float length) { this.name = name; this.length = length; }
    }

    public class AudioSource : Behaviour
    {
        public AudioClip clip;
        AudioClip playing;
        double startedAt;

        public void Play()
        {
            playing = clip;
            startedAt = Engine.time;
        }

        public bool isPlaying => playing != null && Engine.time < startedAt + playing.length - 1e-9;
    }

    public class Collider : Component { }

    public class Collision
    {
        public GameObject gameObject { get; }
        public Collision(GameObject other) { gameObject = other; }
    }

    [Flags]
    public enum RigidbodyConstraints { FreezePositionX = 2, FreezePositionY = 4, FreezePositionZ = 8 }

    public class Rigidbody : Component
    {
        public RigidbodyConstraints constraints;
    }

    public class NavMeshAgent : Behaviour
    {
        public Vector3 destination;

        /// <summary>
        /// The agent only records the target and never moves, and the call always returns true.
        /// Unity's agent plans a path and moves along it, and the call can return false.
        /// </summary>
        public bool SetDestination(Vector3 target)
        {
            destination = target;
            return true;
        }
    }
}

namespace UnityEngine.SceneManagement
{
    public static class SceneManager
    {
        /// <summary>
        /// What each scene file would hold: the host gives a builder for each scene's name.
        /// </summary>
        public static readonly Dictionary<string, Action> sceneBuilders = new Dictionary<string, Action>();
        public static string activeScene { get; internal set; }

        /// <summary>
        /// Ends the scene and makes the named one; inside a frame, at the end of that frame.
        /// </summary>
        public static void LoadScene(string name)
        {
            // Outside a frame the new scene is built and started at once. Unity finishes a
            // LoadScene in the next frame even then.
            if (Engine.inFrame)
            {
                Engine.pendingScene = name;
                return;
            }
            Console.WriteLine("[SceneManager] loading scene " + name);
            Engine.newScene();
            activeScene = name;
            sceneBuilders[name]();
            Engine.lifecycle();
        }
    }
}
