// Part of the Unity engine stand-in: Resources.Load over the build output's Resources/ folder, TextAsset, AssetBundle.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Reflection;
using System.Text;

namespace UnityEngine
{
    public partial class TextAsset : Object
    {
        byte[] m_bytes;
        string m_text;
        public TextAsset() { m_text = ""; }
        internal TextAsset(byte[] bytes) { m_bytes = bytes; }
        public string text { get { if (m_text == null) m_text = Decode(m_bytes); return m_text; } }
        public byte[] bytes { get { if (m_bytes == null) m_bytes = Encoding.UTF8.GetBytes(m_text ?? ""); return m_bytes; } }
        public override string ToString() { return text; }
        static string Decode(byte[] b)
        {
            if (b.Length >= 3 && b[0] == 0xEF && b[1] == 0xBB && b[2] == 0xBF) return Encoding.UTF8.GetString(b, 3, b.Length - 3);
            return Encoding.UTF8.GetString(b);
        }
    }

    public partial class ResourceRequest : AsyncOperation
    {
        internal Object m_asset;
        public Object asset { get { return m_asset; } }
    }

    /// <summary>Reads Resources/&lt;path&gt;.&lt;ext&gt; under the build output; the same asset object on every load.</summary>
    public static partial class Resources
    {
        static readonly Dictionary<string, List<Object>> s_cache = new Dictionary<string, List<Object>>();
        static readonly string[] s_textExt = { ".txt", ".csv", ".json", ".bytes", ".xml", ".lua", ".html", ".htm", ".yaml" };
        static readonly Type[] s_art = { typeof(AudioClip), typeof(Font), typeof(Texture), typeof(Texture2D), typeof(Material), typeof(Sprite), typeof(Shader), typeof(AnimationClip), typeof(RuntimeAnimatorController) };

        /// <summary>The folder the assets are read from: Resources/ beside the program.</summary>
        public static string root
        {
            get { return Path.Combine(AppContext.BaseDirectory, "Resources"); }
        }
        internal static void ClearCache() { s_cache.Clear(); }

        public static Object Load(string path) { return Load(path, typeof(Object)); }
        public static T Load<T>(string path) where T : Object { return Load(path, typeof(T)) as T; }
        public static Object Load(string path, Type systemTypeInstance)
        {
            if (string.IsNullOrEmpty(path)) return null;
            Type type = systemTypeInstance ?? typeof(Object);
            path = path.Replace('\\', '/').Trim('/');
            List<Object> have;
            if (!s_cache.TryGetValue(path, out have)) s_cache[path] = have = new List<Object>();
            foreach (Object h in have)
            {
                if (!h) continue;
                if (type.IsInstanceOfType(h)) return h;
                if (h is GameObject && typeof(Component).IsAssignableFrom(type)) return ((GameObject)h).GetComponent(type);
            }
            Object o = Make(path, type);
            if (o is Component) o = ((Component)o).gameObject;
            if (o != null) have.Add(o);
            if (o is GameObject && typeof(Component).IsAssignableFrom(type)) return ((GameObject)o).GetComponent(type);
            return o;
        }

        static Object Make(string path, Type type)
        {
            string baseName = Path.Combine(root, path);
            string name = Path.GetFileName(path);
            bool wantsAny = type == typeof(Object);
            if (wantsAny || type == typeof(GameObject) || typeof(Component).IsAssignableFrom(type))
            {
                string f = baseName + ".prefab";
                if (File.Exists(f))
                {
                    GameObject go = ViewLoader.LoadTemplate(f, name);
                    if (go == null) return null;
                    if (typeof(Component).IsAssignableFrom(type)) return go.GetComponent(type);
                    return go;
                }
            }
            if (typeof(ScriptableObject).IsAssignableFrom(type))
            {
                string f = FindFile(baseName, s_textExt);
                if (f == null) return null;
                // A ScriptableObject here is built fresh from a text file of field = value lines
                // found under the same base name, whereas Unity deserializes the asset data it
                // built.
                ScriptableObject so = ScriptableObject.CreateInstance(type);
                so.name = name;
                ReadFields(so, File.ReadAllLines(f));
                return so;
            }
            if (wantsAny || type == typeof(TextAsset))
            {
                string f = FindFile(baseName, s_textExt);
                if (f != null) return new TextAsset(File.ReadAllBytes(f)) { name = name };
                if (type == typeof(TextAsset)) return null;
            }
            foreach (Type t in s_art)
                if (type.IsAssignableFrom(t) && ArtExists(baseName))
                {
                    // Art is a blank instance made with the type's parameterless constructor and
                    // given only the asset name; it carries none of the file's content, unlike
                    // Unity, which loads the clip, texture or other data.
                    Object a = (Object)Activator.CreateInstance(t, true);
                    a.name = name;
                    return a;
                }
            return null;
        }

        static string FindFile(string baseName, string[] exts)
        {
            foreach (string e in exts) if (File.Exists(baseName + e)) return baseName + e;
            return null;
        }
        /// <summary>Blank art: any file with that name (a placeholder), or a folder of art of that name.</summary>
        static bool ArtExists(string baseName)
        {
            string dir = Path.GetDirectoryName(baseName), file = Path.GetFileName(baseName);
            if (!Directory.Exists(dir)) return false;
            foreach (string f in Directory.GetFiles(dir, file + ".*"))
                if (Path.GetFileNameWithoutExtension(f) == file && !f.EndsWith(".prefab")) return true;
            return false;
        }

        /// <summary>Sets fields from "field = value" lines (arrays comma-separated; # starts a comment).</summary>
        internal static void ReadFields(object target, string[] lines)
        {
            foreach (string raw in lines)
            {
                string line = raw.Trim();
                if (line.Length == 0 || line.StartsWith("#") || line.StartsWith("//")) continue;
                int eq = line.IndexOf('=');
                if (eq < 0) continue;
                string field = line.Substring(0, eq).Trim(), value = line.Substring(eq + 1).Trim();
                if (!ViewLoader.SetMember(target, field, value, null))
                    Debug.LogWarning(target.GetType().Name + " has no field " + field);
            }
        }

        internal static object Parse(string text, Type t)
        {
            if (t == typeof(string)) return Unquote(text);
            if (t == typeof(bool)) return text == "true" || text == "1" || text == "True";
            if (t.IsEnum) return Enum.Parse(t, text.Trim(), true);
            if (t == typeof(Vector3) || t == typeof(Vector2) || t == typeof(Color))
            {
                string[] p = text.Trim('(', ')', ' ').Split(',');
                float[] f = new float[4];
                for (int i = 0; i < p.Length && i < 4; i++) f[i] = float.Parse(p[i].Trim(), CultureInfo.InvariantCulture);
                if (t == typeof(Vector3)) return new Vector3(f[0], f[1], f[2]);
                if (t == typeof(Vector2)) return new Vector2(f[0], f[1]);
                return new Color(f[0], f[1], f[2], p.Length > 3 ? f[3] : 1f);
            }
            if (t.IsPrimitive || t == typeof(decimal)) return Convert.ChangeType(text.Trim(), t, CultureInfo.InvariantCulture);
            if (t.IsArray)
            {
                string inner = text.Trim();
                if (inner.StartsWith("[") && inner.EndsWith("]")) inner = inner.Substring(1, inner.Length - 2);
                string[] parts = inner.Length == 0 ? new string[0] : inner.Split(',');
                Array a = Array.CreateInstance(t.GetElementType(), parts.Length);
                for (int i = 0; i < parts.Length; i++) a.SetValue(Parse(parts[i].Trim(), t.GetElementType()), i);
                return a;
            }
            if (t.IsGenericType && t.GetGenericTypeDefinition() == typeof(List<>))
            {
                Array a = (Array)Parse(text, t.GetGenericArguments()[0].MakeArrayType());
                System.Collections.IList l = (System.Collections.IList)Activator.CreateInstance(t);
                foreach (object e in a) l.Add(e);
                return l;
            }
            throw new FormatException("cannot read a " + t.Name + " from '" + text + "'");
        }
        static string Unquote(string s)
        {
            s = s.Trim();
            if (s.Length >= 2 && s[0] == '"' && s[s.Length - 1] == '"') return s.Substring(1, s.Length - 2).Replace("\\n", "\n");
            return s;
        }
    }

    public partial class AssetBundleRequest : AsyncOperation
    {
        internal Object m_asset;
        public Object asset { get { return m_asset; } }
    }

    /// <summary>Asset bundles are used only in update mode; this stand-in holds no assets.</summary>
    public partial class AssetBundle : Object
    {
        /// <summary>
        /// Any non-null bytes give an empty bundle without being read, unlike Unity, which parses
        /// the data and returns null when it is not a valid bundle.
        /// </summary>
        public static AssetBundle LoadFromMemory(byte[] binary) { return binary == null ? null : new AssetBundle(); }
        public string[] GetAllAssetNames() { return new string[0]; }
        public Object LoadAsset(string name) { return null; }
        public Object LoadAsset(string name, Type type) { return null; }
        public T LoadAsset<T>(string name) where T : Object { return null; }
        public AssetBundleRequest LoadAssetAsync(string name, Type type)
        {
            // The request is finished before it is returned, so isDone is already true at the
            // caller's first check; in Unity the load runs asynchronously and can still be
            // pending.
            AssetBundleRequest r = new AssetBundleRequest { m_asset = LoadAsset(name, type) };
            r.Complete();
            return r;
        }
        public void Unload(bool unloadAllLoadedObjects) { }
    }

    public partial class AssetBundleManifest : Object
    {
        /// <summary>
        /// Every bundle reports no dependencies here, while Unity returns those the manifest lists.
        /// </summary>
        public string[] GetAllDependencies(string assetBundleName) { return new string[0]; }
    }
}
