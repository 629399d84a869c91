// Stand-in for the Unity engine: the player loop, stepped by the host in simulated time.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
    internal static class Engine
    {
        internal static readonly List<GameObject> objects = new List<GameObject>();
        static readonly List<Coroutine> coroutines = new List<Coroutine>();
        static readonly List<(float due, Action action)> timers = new List<(float, Action)>();
        static readonly HashSet<(Collider2D, Collider2D)> touching = new HashSet<(Collider2D, Collider2D)>();
        static readonly Dictionary<(Type, string), MethodInfo> methods = new Dictionary<(Type, string), MethodInfo>();
        internal static bool building, makingPrefab;
        internal static int frame;

        internal static void Add(GameObject go)
        {
            if (makingPrefab) go.prefab = true;
            else objects.Add(go);
        }

        internal static void Call(Component target, string method, params object[] args)
        {
            var key = (target.GetType(), method);
            if (!methods.TryGetValue(key, out MethodInfo m))
                methods[key] = m = key.Item1.GetMethod(method, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
            if (m == null) return;
            try { m.Invoke(target, m.GetParameters().Length == 0 ? null : args); }
            catch (TargetInvocationException e) { System.Runtime.ExceptionServices.ExceptionDispatchInfo.Capture(e.InnerException).Throw(); }
        }

        internal static void Awake(Component c)
        {
            if (building || c.go.prefab || c.awoken) return;
            c.awoken = true;
            if (c is MonoBehaviour) Call(c, "Awake");
        }

        internal static void AwakeTree(GameObject go)
        {
            if (!go.activeInHierarchy) return;
            foreach (Component c in go.components.ToList()) Awake(c);
            foreach (Transform child in go.transform.children.ToList()) AwakeTree(child.gameObject);
        }

        internal static void AwakeAll()
        {
            foreach (GameObject go in objects.ToList())
                if (go.activeInHierarchy)
                    foreach (Component c in go.components.ToList()) Awake(c);
        }

        /// <summary>
        /// The object is destroyed at once and no OnDestroy or OnDisable message is sent; Unity
        /// defers destruction to the end of the frame and sends those messages.
        /// </summary>
        internal static void Destroy(GameObject go)
        {
            if (go is null || go.destroyed) return;
            foreach (Transform child in go.transform.children.ToList()) Destroy(child.gameObject);
            go.destroyed = true;
            foreach (Component c in go.components) c.destroyed = true;
            objects.Remove(go);
        }

        internal static void Later(float due, Action action) { timers.Add((due, action)); }

        /// <summary>A clone gets every component with its field values; references to the original point at the clone.</summary>
        internal static T Clone<T>(T original, Vector3? position) where T : Object
        {
            GameObject source = original is Component oc ? oc.gameObject : original as GameObject;
            GameObject copy = new GameObject(source.name + "(Clone)") { tag = source.tag };
            copy.SetActiveSilently(source.activeSelf);
            var map = new Dictionary<object, object>(ReferenceEqualityComparer.Instance) { [source] = copy, [source.transform] = copy.transform };
            var made = new List<Component>();
            // Only the root object's components are copied; the source's child objects are not
            // cloned, whereas Unity copies the whole hierarchy.
            foreach (Component c in source.components)
            {
                if (c is Transform) continue;
                Component clone = (Component)typeof(object).GetMethod("MemberwiseClone", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(c, null);
                clone.go = copy;
                clone.awoken = clone.started = false;
                copy.components.Add(clone);
                map[c] = clone;
                made.Add(clone);
            }
            foreach (Component clone in made)
                for (Type t = clone.GetType(); t != typeof(Component); t = t.BaseType)
                    foreach (FieldInfo f in t.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
                    {
                        object value = f.GetValue(clone);
                        if (value != null && map.TryGetValue(value, out object mapped)) f.SetValue(clone, mapped);
                    }
            copy.transform.position = position ?? source.transform.position;
            AwakeTree(copy);
            return (T)map[original];
        }

        internal static Coroutine StartCoroutine(MonoBehaviour owner, IEnumerator routine)
        {
            var co = new Coroutine { owner = owner, routine = routine, startFrame = frame };
            if (routine.MoveNext()) coroutines.Add(co);
            return co;
        }

        static List<MonoBehaviour> LiveBehaviours()
        {
            var list = new List<MonoBehaviour>();
            foreach (GameObject go in objects.ToList())
                if (go.activeInHierarchy)
                    foreach (Component c in go.components.ToList())
                        if (c is MonoBehaviour m && m.enabled && m.awoken) list.Add(m);
            return list;
        }

        internal static void Step(float seconds)
        {
            frame++;
            Time.unscaledDeltaTime = seconds;
            Time.deltaTime = seconds * Time.timeScale;
            Time.time += Time.deltaTime;
            Input.NextFrame();

            List<MonoBehaviour> live = LiveBehaviours();
            foreach (MonoBehaviour m in live)
                if (!m.started && m) { m.started = true; Call(m, "Start"); }
            foreach (MonoBehaviour m in live)
                if (m && m.gameObject.activeInHierarchy) Call(m, "Update");

            // Each routine is resumed once per step after Update, whatever it yielded; Unity waits
            // on WaitForSeconds, AsyncOperation or WaitForEndOfFrame, but here each of them lasts
            // a single frame.
            foreach (Coroutine co in coroutines.ToList())
            {
                if (co.startFrame == frame) continue;
                if (!co.owner || !co.owner.gameObject.activeInHierarchy || !co.routine.MoveNext()) coroutines.Remove(co);
            }
            foreach (var timer in timers.Where(t => t.due <= Time.time).ToList())
            {
                timers.Remove(timer);
                timer.action();
            }

            // Bodies move by velocity times deltaTime once per step, after Update; Unity runs
            // physics on its fixed timestep, fixedDeltaTime, which this stub never uses.
            Physics();
            SceneManagement.SceneManager.EndOfFrame();
        }

        static void Physics()
        {
            var colliders = new List<Collider2D>();
            foreach (GameObject go in objects.ToList())
            {
                if (!go.activeInHierarchy) continue;
                Rigidbody2D body = go.GetComponent<Rigidbody2D>();
                if (body != null) body.position += body.velocity * Time.deltaTime;
                Collider2D col = go.GetComponent<Collider2D>();
                if (col != null && col.enabled) colliders.Add(col);
            }
            var now = new HashSet<(Collider2D, Collider2D)>();
            var entered = new List<(Collider2D, Collider2D)>();
            for (int i = 0; i < colliders.Count; i++)
                for (int j = i + 1; j < colliders.Count; j++)
                {
                    Collider2D a = colliders[i], b = colliders[j];
                    if (a.GetComponent<Rigidbody2D>() == null && b.GetComponent<Rigidbody2D>() == null) continue;
                    if (!a.Overlaps(b)) continue;
                    now.Add((a, b));
                    if (!touching.Contains((a, b))) entered.Add((a, b));
                }
            touching.Clear();
            touching.UnionWith(now);
            foreach (var (a, b) in entered)
            {
                if (!a.gameObject.activeInHierarchy || !b.gameObject.activeInHierarchy) continue;
                foreach (Component c in a.gameObject.components.ToList()) if (c is MonoBehaviour && c) Call(c, "OnTriggerEnter2D", b);
                foreach (Component c in b.gameObject.components.ToList()) if (c is MonoBehaviour && c) Call(c, "OnTriggerEnter2D", a);
            }
        }

        /// <summary>Replaces every object but those kept by DontDestroyOnLoad with the scene that build makes.</summary>
        internal static void LoadScene(Action build)
        {
            foreach (GameObject go in objects.ToList())
                if (!go.kept) Destroy(go);
            coroutines.RemoveAll(co => !co.owner);
            building = true;
            try { build(); }
            finally { building = false; }
            AwakeAll();
        }

        internal static void Reset()
        {
            foreach (GameObject go in objects.ToList()) Destroy(go);
            coroutines.Clear();
            timers.Clear();
            touching.Clear();
            frame = 0;
        }
    }

    /// <summary>Host side, not part of the engine that scripts see: the few calls a host makes to run the game headless.</summary>
    public static class Host
    {
        public const float Frame = 1f / 60f;

        /// <summary>Clears every object, timer and input, sets time back to normal and points PlayerPrefs at a file.</summary>
        public static void Reset(string prefsFile = null)
        {
            Engine.Reset();
            SceneManagement.SceneManager.Reset();
            Time.Reset();
            Input.Reset();
            Random.InitState(0);
            Application.internetReachability = NetworkReachability.ReachableViaLocalAreaNetwork;
            if (prefsFile != null) PlayerPrefs.UseFile(prefsFile);
        }

        public static void RegisterScene(string name, int buildIndex, Action build)
        {
            SceneManagement.SceneManager.Register(name, buildIndex, build);
        }

        /// <summary>Opens a scene at once, as the player does with the first scene.</summary>
        public static void Open(string sceneName)
        {
            SceneManagement.SceneManager.LoadNow(sceneName);
        }

        public static void Step(float seconds = Frame) { Engine.Step(seconds); }

        public static void Run(float seconds)
        {
            for (float t = 0; t < seconds; t += Frame) Engine.Step(Frame);
        }

        /// <summary>Makes an object in no scene, never awoken nor updated, only cloned.</summary>
        public static GameObject Prefab(string name, Action<GameObject> fill)
        {
            Engine.makingPrefab = true;
            try
            {
                var go = new GameObject(name);
                fill(go);
                return go;
            }
            finally { Engine.makingPrefab = false; }
        }

        public static void Mouse(bool held, Vector2 position) { Input.mouseHeld = held; Input.mousePosition = position; }

        public static void Touches(params Touch[] touches) { Input.touchList = touches; }

        public static void Key(KeyCode key, bool held)
        {
            if (held) Input.keys.Add(key); else Input.keys.Remove(key);
        }
    }
}
