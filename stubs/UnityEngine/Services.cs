// Part of the Unity engine stand-in: Time, Application, Screen, Input, Debug, PlayerPrefs, SystemInfo, JsonUtility, attributes.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Reflection;
using System.Text;

namespace UnityEngine
{
    public static partial class Time
    {
        static float s_time, s_dt = PlayerLoop.FrameTime;
        static int s_frame;
        public static float deltaTime { get { return s_dt; } }
        public static float time { get { return s_time; } }
        public static int frameCount { get { return s_frame; } }
        public static float timeScale { get; set; } = 1f;
        static float s_levelStart;
        internal static void LevelLoaded() { s_levelStart = s_time; }
        internal static void BeginFrame(float dt) { s_frame++; s_dt = dt; s_time += dt; }
        internal static void Reset() { s_time = 0; s_frame = 0; s_dt = PlayerLoop.FrameTime; s_levelStart = 0; timeScale = 1f; }
    }

    public enum RuntimePlatform
    {
IPhonePlayer = 8, Android = 11    }

    public enum LogType { Error = 0, Warning = 2, Log = 3, Exception = 4 }

    public static partial class Application
    {
        public delegate void LogCallback(string condition, string stackTrace, LogType type);
        public delegate void LowMemoryCallback();
        public delegate void AdvertisingIdentifierCallback(string advertisingId, bool trackingEnabled, string errorMsg);

        /// <summary>Every URL the code opened, in order (the stand-in opens nothing).</summary>
        public static readonly List<string> openedUrls = new List<string>();
        public static event LogCallback logMessageReceived;

        /// <summary>
        /// Settable here and Android until something sets it; in Unity this property is read-only
        /// and reports the platform the player is running on.
        /// </summary>
        public static RuntimePlatform platform { get; set; } = RuntimePlatform.Android;
        /// <summary>
        /// Always true in this stub, while Unity gives false in the editor outside play mode.
        /// </summary>
        public static bool isPlaying { get { return true; } }
        public static string dataPath { get { return Trim(AppContext.BaseDirectory); } }
        public static string streamingAssetsPath { get { return Path.Combine(dataPath, "StreamingAssets"); } }
        /// <summary>A folder in the build output; the environment variable UNITY_PERSISTENT_DATA_PATH moves it (tests isolate it so).</summary>
        public static string persistentDataPath
        {
            get
            {
                string p = Environment.GetEnvironmentVariable("UNITY_PERSISTENT_DATA_PATH");
                if (string.IsNullOrEmpty(p)) p = Path.Combine(dataPath, "PersistentData");
                p = Trim(p);
                Directory.CreateDirectory(p);
                return p;
            }
        }
        static string Trim(string p) { return p.Replace('\\', '/').TrimEnd('/'); }

        public static void OpenURL(string url) { openedUrls.Add(url); Debug.Log("OpenURL " + url); }
        /// <summary>
        /// This only marks the quit and sends OnApplicationQuit to the behaviours that are active
        /// and enabled, and a second call does nothing; the process keeps running, whereas Unity's
        /// player exits.
        /// </summary>
        public static void Quit()
        {
            if (PlayerLoop.quitRequested) return;
            PlayerLoop.quitRequested = true;
            foreach (MonoBehaviour mb in PlayerLoop.s_behaviours.ToArray())
                if (!mb.m_destroyed && mb.isActiveAndEnabled) Messages.Call(mb, "OnApplicationQuit", null, false);
        }
        public static void LoadLevel(string name) { SceneManagement.SceneManager.LoadScene(name); }
        public static AsyncOperation LoadLevelAsync(string name) { return SceneManagement.SceneManager.LoadSceneAsync(name); }

        internal static void RaiseLog(string msg, string stack, LogType t)
        {
            LogCallback cb = logMessageReceived;
            if (cb != null) cb(msg, stack, t);
        }
    }

    public static partial class Screen
    {
        public static int width { get; private set; } = 1280;
        public static int height { get; private set; } = 720;
        public static bool fullScreen { get; set; } = true;
        public static void SetResolution(int w, int h, bool fullscreen) { width = w; height = h; fullScreen = fullscreen; }
    }

    public static partial class Input
    {
        static readonly HashSet<KeyCode> s_down = new HashSet<KeyCode>();
        static readonly HashSet<KeyCode> s_held = new HashSet<KeyCode>();
        /// <summary>Settable: the device and tests put the pointer where a tap would be.</summary>
        public static Vector3 mousePosition { get; set; }
        public static bool GetKeyDown(KeyCode key) { return s_down.Contains(key); }
        /// <summary>The key is down for the next frame only.</summary>
        public static void PressKey(KeyCode key) { s_down.Add(key); }
        internal static void EndFrame() { s_down.Clear(); }
        internal static void Reset() { s_down.Clear(); s_held.Clear(); mousePosition = Vector3.zero; }
    }

    public static partial class Debug
    {
        /// <summary>Set false to silence the log (the messages still reach Application.logMessageReceived).</summary>
        public static bool echo = true;
        static void Write(LogType t, object message)
        {
            string s = message == null ? "Null" : message.ToString();
            if (echo) Console.Error.WriteLine((t == LogType.Log ? "" : t + ": ") + s);
            // The stack trace passed on is always empty here, while Unity can pass one with the
            // message.
            Application.RaiseLog(s, "", t);
        }
        public static void Log(object message) { Write(LogType.Log, message); }
        public static void LogWarning(object message) { Write(LogType.Warning, message); }
        public static void LogError(object message) { Write(LogType.Error, message); }
        public static void LogException(Exception e) { Write(LogType.Exception, e); }
    }

    /// <summary>Keeps its values in a file under Application.persistentDataPath.</summary>
    public static partial class PlayerPrefs
    {
        static Dictionary<string, object> s_values;
        static string s_file;

        static string FilePath { get { return Path.Combine(Application.persistentDataPath, "PlayerPrefs.txt"); } }
        static Dictionary<string, object> Values
        {
            get
            {
                string f = FilePath;
                if (s_values != null && s_file == f) return s_values;
                s_file = f;
                s_values = new Dictionary<string, object>();
                if (File.Exists(f))
                    foreach (string line in File.ReadAllLines(f))
                    {
                        string[] p = line.Split(new char[] { '\t' }, 3);
                        if (p.Length < 3) continue;
                        string v = Unescape(p[2]);
                        if (p[1] == "i") s_values[Unescape(p[0])] = int.Parse(v, CultureInfo.InvariantCulture);
                        else if (p[1] == "f") s_values[Unescape(p[0])] = float.Parse(v, CultureInfo.InvariantCulture);
                        else s_values[Unescape(p[0])] = v;
                    }
                return s_values;
            }
        }
        static string Escape(string s) { return s.Replace("\\", "\\\\").Replace("\t", "\\t").Replace("\n", "\\n").Replace("\r", "\\r"); }
        static string Unescape(string s)
        {
            StringBuilder b = new StringBuilder();
            for (int i = 0; i < s.Length; i++)
            {
                if (s[i] != '\\' || i + 1 == s.Length) { b.Append(s[i]); continue; }
                char c = s[++i];
                b.Append(c == 't' ? '\t' : c == 'n' ? '\n' : c == 'r' ? '\r' : c);
            }
            return b.ToString();
        }
        /// <summary>
        /// Each set rewrites the whole file at once; Unity keeps changes in memory until Save is
        /// called or the application quits.
        /// </summary>
        static void Set(string key, object v) { Values[key] = v; Save(); }

        public static bool HasKey(string key) { return Values.ContainsKey(key); }
        public static void SetInt(string key, int value) { Set(key, value); }
        public static void SetFloat(string key, float value) { Set(key, value); }
        public static void SetString(string key, string value) { Set(key, value ?? ""); }
        public static int GetInt(string key) { return GetInt(key, 0); }
        public static int GetInt(string key, int defaultValue) { object v; return Values.TryGetValue(key, out v) && v is int ? (int)v : defaultValue; }
        public static float GetFloat(string key, float defaultValue) { object v; return Values.TryGetValue(key, out v) && v is float ? (float)v : defaultValue; }
        public static void Save()
        {
            StringBuilder b = new StringBuilder();
            foreach (KeyValuePair<string, object> kv in Values)
            {
                string t = kv.Value is int ? "i" : kv.Value is float ? "f" : "s";
                string v = kv.Value is float ? ((float)kv.Value).ToString("R", CultureInfo.InvariantCulture) : Convert.ToString(kv.Value, CultureInfo.InvariantCulture);
                b.Append(Escape(kv.Key)).Append('\t').Append(t).Append('\t').Append(Escape(v)).Append('\n');
            }
            File.WriteAllText(FilePath, b.ToString());
        }
    }

    public static partial class SystemInfo
    {
        public static string deviceUniqueIdentifier
        {
            // A fixed identifier unless UNITY_DEVICE_ID is set, unlike Unity, which reports one
            // for the device.
            get { string v = Environment.GetEnvironmentVariable("UNITY_DEVICE_ID"); return string.IsNullOrEmpty(v) ? "0f1e2d3c4b5a69788796a5b4c3d2e1f0" : v; }
        }
    }

    /// <summary>Unity's JSON of public and [SerializeField] fields.</summary>
    public static partial class JsonUtility
    {
        public static string ToJson(object obj) { return ToJson(obj, false); }
        /// <summary>
        /// prettyPrint is ignored and the output is always compact, unlike Unity, which indents the
        /// text when it is true.
        /// </summary>
        public static string ToJson(object obj, bool prettyPrint)
        {
            if (obj == null) return "";
            StringBuilder b = new StringBuilder();
            WriteObject(b, obj, 0);
            return b.ToString();
        }
        static void WriteObject(StringBuilder b, object o, int depth)
        {
            b.Append('{');
            bool first = true;
            foreach (FieldInfo f in o.GetType().GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic))
            {
                if (f.IsDefined(typeof(NonSerializedAttribute), false)) continue;
                if (!f.IsPublic && !f.IsDefined(typeof(SerializeField), false)) continue;
                if (!first) b.Append(',');
                first = false;
                b.Append('"').Append(f.Name).Append("\":");
                WriteValue(b, f.GetValue(o), depth + 1);
            }
            b.Append('}');
        }
        static void WriteValue(StringBuilder b, object v, int depth)
        {
            if (v == null) { b.Append("\"\""); return; }
            if (v is string) { WriteString(b, (string)v); return; }
            if (v is bool) { b.Append((bool)v ? "true" : "false"); return; }
            if (v is Enum) { b.Append(Convert.ToInt64(v)); return; }
            if (v is IFormattable && v.GetType().IsPrimitive) { b.Append(((IFormattable)v).ToString(null, CultureInfo.InvariantCulture)); return; }
            if (v is IList)
            {
                b.Append('[');
                bool first = true;
                foreach (object e in (IList)v) { if (!first) b.Append(','); first = false; WriteValue(b, e, depth + 1); }
                b.Append(']');
                return;
            }
            if (depth > 10) { b.Append("{}"); return; }
            WriteObject(b, v, depth);
        }
        static void WriteString(StringBuilder b, string s)
        {
            b.Append('"');
            foreach (char c in s)
            {
                if (c == '"' || c == '\\') b.Append('\\').Append(c);
                else if (c == '\n') b.Append("\\n");
                else if (c == '\r') b.Append("\\r");
                else if (c == '\t') b.Append("\\t");
                else if (c < 32) b.Append("\\u").Append(((int)c).ToString("x4"));
                else b.Append(c);
            }
            b.Append('"');
        }
    }

    public partial class UnityException : Exception
    {
        public UnityException() { }
    }

    [AttributeUsage(AttributeTargets.Field)] public sealed partial class SerializeField : Attribute { }
    [AttributeUsage(AttributeTargets.Field)] public sealed partial class HideInInspector : Attribute { }
    [AttributeUsage(AttributeTargets.Class, AllowMultiple = true)]
    public sealed partial class RequireComponent : Attribute
    {
        public Type m_Type0, m_Type1, m_Type2;
        public RequireComponent(Type requiredComponent) { m_Type0 = requiredComponent; }
    }
    [AttributeUsage(AttributeTargets.Class)] public sealed partial class ExecuteInEditMode : Attribute { }
}
