// Stand-in for the rest of the UnityEngine API the game calls: Time, PlayerPrefs (kept in a file),
// Resources (JSON/text files of the build output's Resources/, blank placeholder sprites, fonts and clips,
// prefabs registered by the host), Debug, Application, Screen, Input (set by the host), Camera,
// Animator (keeps its parameters, plays nothing), audio that makes no sound, colliders and renderers
// that hold their fields, and the Inspector attributes.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Text.Json;

namespace UnityEngine
{
    public static class Time
    {
        public static float time { get; internal set; }
        public static float deltaTime { get; internal set; }
        public static float timeSinceLevelLoad { get; internal set; }
        public static float timeScale { get; set; } = 1f;
    }

    public static class PlayerPrefs
    {
        static Dictionary<string, object> values;
        static readonly string file = Path.Combine(AppContext.BaseDirectory, "PlayerPrefs.json");

        static Dictionary<string, object> Values
        {
            get
            {
                if (values != null) return values;
                values = new Dictionary<string, object>();
                if (File.Exists(file))
                    foreach (JsonProperty p in JsonDocument.Parse(File.ReadAllText(file)).RootElement.EnumerateObject())
                    {
                        JsonElement v = p.Value[1];
                        string kind = p.Value[0].GetString();
                        values[p.Name] = kind == "int" ? v.GetInt32() : kind == "float" ? v.GetSingle() : (object)v.GetString();
                    }
                return values;
            }
        }

        public static int GetInt(string key) { return Values.TryGetValue(key, out object v) && v is int i ? i : 0; }
        public static float GetFloat(string key) { return Values.TryGetValue(key, out object v) && v is float f ? f : 0f; }
        public static string GetString(string key) { return Values.TryGetValue(key, out object v) && v is string s ? s : ""; }
        public static void SetInt(string key, int value) { Values[key] = value; }
        public static void SetFloat(string key, float value) { Values[key] = value; }
        public static void SetString(string key, string value) { Values[key] = value ?? ""; }
        public static bool HasKey(string key) { return Values.ContainsKey(key); }
        public static void DeleteAll() { Values.Clear(); }

        /// <summary>
        /// The file is written only when Save is called, unlike Unity, which also writes
        /// preferences on quit.
        /// </summary>
        public static void Save()
        {
            var o = new Dictionary<string, object[]>();
            foreach (KeyValuePair<string, object> p in Values)
                o[p.Key] = new object[] { p.Value is int ? "int" : p.Value is float ? "float" : "string", p.Value };
            File.WriteAllText(file, JsonSerializer.Serialize(o));
        }
    }

    public class TextAsset : Object
    {
        readonly string text;
        internal TextAsset(string path, string text) { name = path; this.text = text; }
        public override string ToString() { return text; }
    }

    public class Sprite : Object { }
    public class Font : Object { }
    public class AudioClip : Object { }

    public static class Resources
    {
        internal static readonly Dictionary<string, Object> cache = new Dictionary<string, Object>();

        public static T Load<T>(string path) where T : Object
        {
            if (typeof(T) == typeof(GameObject))
                return Host.prefabs.TryGetValue(path, out GameObject prefab) ? (T)(Object)prefab : null;
            if (typeof(T) == typeof(TextAsset))
            {
                foreach (string ext in new[] { ".json", ".txt" })
                {
                    string file = Path.Combine(AppContext.BaseDirectory, "Resources", path + ext);
                    if (File.Exists(file)) return (T)(Object)new TextAsset(path, File.ReadAllText(file));
                }
                return null;
            }
            // Sprites, fonts, clips and other types come back as one empty placeholder per path,
            // never null, unlike Unity, which gives null when no asset is at the path.
            string key = typeof(T).Name + ":" + path;
            if (!cache.TryGetValue(key, out Object placeholder))
            {
                placeholder = (Object)Activator.CreateInstance(typeof(T), true);
                placeholder.name = path;
                cache[key] = placeholder;
            }
            return (T)placeholder;
        }
    }

    public static class Debug
    {
        public static void Log(object message) { Console.WriteLine(message); }
    }

    public enum SystemLanguage { English, Korean, Japanese, ChineseSimplified, ChineseTraditional, Russian, Unknown }
    public enum ThreadPriority { Low, BelowNormal, Normal, High }

    public static class Application
    {
        public static ThreadPriority backgroundLoadingPriority { get; set; } = ThreadPriority.BelowNormal;

        public static SystemLanguage systemLanguage
        {
            get
            {
                CultureInfo c = CultureInfo.CurrentUICulture;
                switch (c.TwoLetterISOLanguageName)
                {
                    case "en": return SystemLanguage.English;
                    case "ko": return SystemLanguage.Korean;
                    case "ja": return SystemLanguage.Japanese;
                    case "ru": return SystemLanguage.Russian;
                    case "zh": return c.Name.Contains("Hant") || c.Name.EndsWith("TW") || c.Name.EndsWith("HK") ? SystemLanguage.ChineseTraditional : SystemLanguage.ChineseSimplified;
                    // Any language outside this enum gives Unknown here, where Unity has its own
                    // member for it, such as French; Logo_Script turns both into English.
                    default: return c.Name == "" ? SystemLanguage.English : SystemLanguage.Unknown;
                }
            }
        }

        public static void OpenURL(string url) { Console.WriteLine("OpenURL: " + url); Host.Opened_Urls.Add(url); }
        public static void Quit() { Console.WriteLine("Application.Quit"); Host.Quit_Called = true; }
    }

    public static class Screen
    {
        /// <summary>
        /// Always 1920, unlike Unity, which reports the real screen or window width.
        /// </summary>
        public static int width { get { return 1920; } }
    }

    public enum KeyCode { None, Escape }
    public enum TouchPhase { Began, Moved, Stationary, Ended, Canceled }

    public struct Touch
    {
        public Vector2 position { get; set; }
        public TouchPhase phase { get; set; }
    }

    /// <summary>Keys pressed this frame, axes and touches: set by the host, read by the game.</summary>
    public static class Input
    {
        static readonly HashSet<KeyCode> keys_down = new HashSet<KeyCode>();
        static readonly Dictionary<string, float> axes = new Dictionary<string, float>();
        static Touch[] touches = new Touch[0];

        public static int touchCount { get { return touches.Length; } }
        public static Touch GetTouch(int index) { return touches[index]; }
        public static float GetAxis(string axisName) { return axes.TryGetValue(axisName, out float v) ? v : 0f; }
        public static bool GetKeyDown(KeyCode key) { return keys_down.Contains(key); }

        /// <summary>Host side: a key goes down for the next frame.</summary>
        public static void Press(KeyCode key) { keys_down.Add(key); }
        /// <summary>Host side: an axis value held until changed.</summary>
        public static void Set_Axis(string axisName, float value) { axes[axisName] = value; }
        /// <summary>Host side: the touches on the screen until changed.</summary>
        public static void Set_Touches(params Touch[] value) { touches = value; }

        internal static void Clear(bool all)
        {
            keys_down.Clear();
            if (all) { axes.Clear(); touches = new Touch[0]; }
        }
    }

    /// <summary>A camera looking along +z, 10 units high on a 1920x1080 screen.</summary>
    public class Camera : Behaviour
    {
        public static Camera main
        {
            get
            {
                foreach (GameObject go in Host.objects)
                    if (go.CompareTag("MainCamera") && go.activeInHierarchy && go.GetComponent<Camera>() is Camera c && c.enabled) return c;
                return null;
            }
        }

        public Vector3 WorldToViewportPoint(Vector3 position)
        {
            Vector3 d = position - transform.position;
            // A fixed view 10 units high at 16:9 around the camera position, ignoring its rotation
            // and projection settings, unlike Unity, which uses them.
            return new Vector3(0.5f + d.x / (10f * 1920f / 1080f), 0.5f + d.y / 10f, d.z);
        }

        /// <summary>
        /// Fixed 1920x1080 screen, where Unity uses the camera's real pixel size.
        /// </summary>
        public Vector3 ViewportToScreenPoint(Vector3 position) { return new Vector3(position.x * 1920f, position.y * 1080f, position.z); }
    }

    /// <summary>Keeps the parameters and state it is given; it plays nothing (animation events are sent by the host).</summary>
    public class Animator : Behaviour
    {
        Dictionary<string, bool> bools = new Dictionary<string, bool>();
        public float speed = 1f;
        internal string state = "";
        internal bool playback;

        public void SetBool(string name, bool value) { bools[name] = value; }
        public bool GetBool(string name) { return bools.TryGetValue(name, out bool v) && v; }
        /// <summary>
        /// Only records the state name; Unity would start playing that state.
        /// </summary>
        public void Play(string stateName) { state = stateName; }
        public void StartPlayback() { playback = true; }
    }

    public class AudioSource : Behaviour
    {
        /// <summary>
        /// Empty body: no sound, where Unity plays the clip once.
        /// </summary>
        public void PlayOneShot(AudioClip clip) { }
    }

    public class AudioListener : Behaviour
    {
        public static float volume = 1f;
    }

    public class Collider : Component
    {
        public bool enabled = true;
    }
    public class CapsuleCollider : Collider { public float radius = 0.5f; }
    public class SphereCollider : Collider { }

    public class Renderer : Component
    {
        public string sortingLayerName = "Default";
    }
    public class SpriteRenderer : Renderer
    {
        public Sprite sprite;
        public Color color = Color.white;
    }
    public class LineRenderer : Renderer
    {
        Vector3[] positions = new Vector3[2];
        public void SetPosition(int index, Vector3 position)
        {
            if (index >= positions.Length) Array.Resize(ref positions, index + 1);
            positions[index] = position;
        }
    }

    [AttributeUsage(AttributeTargets.Field)]
    public sealed class HideInInspector : Attribute { }

    [AttributeUsage(AttributeTargets.Field, AllowMultiple = true)]
    public sealed class SpaceAttribute : Attribute
    {
        public SpaceAttribute(float height) { }
    }
}
