// The host's side of the Unity stand-in: what the Unity player does around the game's scripts.
// Not a Unity API. The example and the tests use it to step frames (Awake, Start, Update, Invoke,
// coroutines, deferred Destroy), to build prefabs outside the scene, to register what Resources.Load
// gives for a GameObject path, to send animation events and trigger messages, and to start a fresh scene.
using System;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
    public static class Host
    {
        internal static List<GameObject> objects = new List<GameObject>();
        internal static List<MonoBehaviour> behaviours = new List<MonoBehaviour>();
        internal static List<Coroutine> coroutines = new List<Coroutine>();
        internal static List<Invoke_Entry> invokes = new List<Invoke_Entry>();
        internal static List<KeyValuePair<Object, float>> pending_destroys = new List<KeyValuePair<Object, float>>();
        internal static Dictionary<string, GameObject> prefabs = new Dictionary<string, GameObject>();
        internal static bool building_assets;
        internal static int frame_count;

        /// <summary>Exceptions that the game's Awake/Start/Update, Invoke and coroutines threw (Unity logs them and goes on).</summary>
        public static readonly List<Exception> Errors = new List<Exception>();
        /// <summary>The URLs given to Application.OpenURL, and whether Application.Quit was called.</summary>
        public static readonly List<string> Opened_Urls = new List<string>();
        public static bool Quit_Called;

        internal class Invoke_Entry { public MonoBehaviour owner; public string method; public float at, rate; }

        /// <summary>A fresh, empty scene: every object goes, time restarts, registrations and inputs are cleared.</summary>
        public static void Reset()
        {
            foreach (GameObject go in objects.ToArray()) go.destroyed = true;
            objects.Clear(); behaviours.Clear(); coroutines.Clear(); invokes.Clear(); pending_destroys.Clear();
            prefabs.Clear(); Errors.Clear(); Opened_Urls.Clear(); Quit_Called = false;
            frame_count = 0;
            Time.time = 0f; Time.timeSinceLevelLoad = 0f; Time.deltaTime = 0f; Time.timeScale = 1f;
            AudioListener.volume = 1f;
            Input.Clear(true);
            SceneManagement.SceneManager.active_scene = "";
            UnityEngine.Advertisements.Advertisement.ready_result = null;
            Resources.cache.Clear();
        }

        /// <summary>Builds a prefab (an object outside the scene: it gets no Awake, Start or Update until instantiated).</summary>
        public static GameObject Prefab(string name, Transform parent = null)
        {
            building_assets = true;
            try
            {
                var go = new GameObject(name);
                if (parent != null) go.transform.Attach_To(parent);
                return go;
            }
            finally { building_assets = false; }
        }

        /// <summary>What Resources.Load&lt;GameObject&gt;(path) gives.</summary>
        public static void Register_Prefab(string path, GameObject prefab) { prefabs[path] = prefab; }

        /// <summary>Calls a method by name on every MonoBehaviour of the object, as Unity's animation events and trigger messages do.</summary>
        public static void Send(GameObject target, string message, params object[] args)
        {
            foreach (Component c in target.components.ToArray())
            {
                if (!(c is MonoBehaviour mb) || mb.IsDead) continue;
                MethodInfo m = Find_Method(mb.GetType(), message);
                if (m != null) Call(mb, m, m.GetParameters().Length == 0 ? null : args);
            }
        }

        /// <summary>Advances one frame by the given time (scaled by Time.timeScale).</summary>
        public static void Frame(float seconds = 1f / 30f)
        {
            frame_count++;
            Time.deltaTime = seconds * Time.timeScale;
            Time.time += Time.deltaTime;
            Time.timeSinceLevelLoad += Time.deltaTime;

            Run_Starts();
            // Each frame calls only Update, while Unity also calls FixedUpdate and LateUpdate,
            // which this loop never calls.
            foreach (MonoBehaviour mb in behaviours.ToArray())
                if (mb.started && Runs(mb) && mb.enabled) Lifecycle(mb, "Update");

            foreach (Invoke_Entry i in invokes.ToArray())
            {
                if (!invokes.Contains(i) || Time.time < i.at || !Runs(i.owner)) continue;
                if (i.rate > 0f) i.at += i.rate; else invokes.Remove(i);
                MethodInfo m = Find_Method(i.owner.GetType(), i.method);
                if (m != null) Call(i.owner, m, null);
            }

            foreach (Coroutine c in coroutines.ToArray())
            {
                if (c.done || !Runs(c.owner)) { c.done = true; continue; }
                if (c.Ready)
                {
                    try { c.Step(); }
                    catch (Exception e) { c.done = true; Log_Error(e); }
                }
            }
            coroutines.RemoveAll(c => c.done);

            foreach (KeyValuePair<Object, float> d in pending_destroys.ToArray())
            {
                if (d.Value > Time.time) continue;
                pending_destroys.Remove(d);
                Destroy_Now(d.Key);
            }
            Input.Clear(false);
        }

        /// <summary>Advances frames until the given time has passed.</summary>
        public static void Run(float seconds, float step = 1f / 30f)
        {
            for (float t = 0f; t < seconds - 1E-4f; t += step) Frame(step);
        }

        static bool Runs(MonoBehaviour mb) { return !mb.IsDead && mb.gameObject.activeInHierarchy; }

        static void Run_Starts()
        {
            for (int pass = 0; pass < 10; pass++)
            {
                bool any = false;
                foreach (MonoBehaviour mb in behaviours.ToArray())
                {
                    if (mb.started || !mb.enabled || !Runs(mb)) continue;
                    if (!mb.awoken) Awake(mb);
                    mb.started = true;
                    any = true;
                    Lifecycle(mb, "Start");
                }
                if (!any) break;
            }
        }

        /// <summary>
        /// Only Awake runs here, while Unity also calls OnEnable right after Awake on an enabled
        /// behaviour. This host never calls OnEnable or OnDisable.
        /// </summary>
        internal static void Awake(MonoBehaviour mb)
        {
            mb.awoken = true;
            Lifecycle(mb, "Awake");
        }

        static void Lifecycle(MonoBehaviour mb, string name)
        {
            MethodInfo m = Find_Method(mb.GetType(), name);
            if (m == null || m.GetParameters().Length != 0) return;
            try
            {
                object r = Call(mb, m, null);
                if (r is System.Collections.IEnumerator e) mb.StartCoroutine(e);
            }
            catch (Exception e) { Log_Error(e); }
        }

        static object Call(MonoBehaviour target, MethodInfo m, object[] args)
        {
            try { return m.Invoke(target, args); }
            catch (TargetInvocationException e) { System.Runtime.ExceptionServices.ExceptionDispatchInfo.Capture(e.InnerException).Throw(); return null; }
        }

        static void Log_Error(Exception e)
        {
            Errors.Add(e);
            Console.WriteLine(e.GetType().Name + ": " + e.Message + "\n" + e.StackTrace);
        }

        static readonly Dictionary<(Type, string), MethodInfo> method_cache = new Dictionary<(Type, string), MethodInfo>();
        internal static MethodInfo Find_Method(Type type, string name)
        {
            if (method_cache.TryGetValue((type, name), out MethodInfo found)) return found;
            for (Type t = type; t != null && found == null; t = t.BaseType)
                foreach (MethodInfo m in t.GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
                    if (m.Name == name) { found = m; break; }
            return method_cache[(type, name)] = found;
        }

        internal static void Schedule_Destroy(Object obj, float t) { pending_destroys.Add(new KeyValuePair<Object, float>(obj, Time.time + t)); }

        /// <summary>
        /// Unity calls OnDestroy on the behaviours being destroyed, but this method calls none.
        /// </summary>
        internal static void Destroy_Now(Object obj)
        {
            if (obj is GameObject go)
            {
                if (go.destroyed) return;
                go.destroyed = true;
                if (go.transform.parent is object) go.transform.parent.children.Remove(go.transform);
                Forget(go);
            }
            else if (obj is Component c)
            {
                c.destroyed = true;
                if (c.owner is object) c.owner.components.Remove(c);
                if (c is MonoBehaviour mb) Forget_Behaviour(mb);
            }
            else obj.destroyed = true;
        }

        static void Forget(GameObject go)
        {
            go.destroyed = true;
            objects.Remove(go);
            foreach (Component c in go.components) if (c is MonoBehaviour mb) Forget_Behaviour(mb);
            foreach (Transform child in go.transform.children) Forget(child.gameObject);
        }

        static void Forget_Behaviour(MonoBehaviour mb)
        {
            behaviours.Remove(mb);
            invokes.RemoveAll(i => i.owner == (object)mb);
            foreach (Coroutine c in coroutines) if (c.owner == (object)mb) c.done = true;
        }

        internal static void Unload_Scene()
        {
            foreach (GameObject go in objects.ToArray())
                if (go.transform.parent is null && !go.kept_on_load) Destroy_Now(go);
            Time.timeSinceLevelLoad = 0f;
        }
    }
}
