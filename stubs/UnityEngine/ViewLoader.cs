// Part of the Unity engine stand-in: reads the plain text views (prefabs and scenes) of DESIGN.md into template objects.
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Reflection;

namespace UnityEngine
{
    /// <summary>
    /// Two spaces of indent make a child; "!" before a name starts it inactive; after ":" come component type names;
    /// "- Type.field = value" under an object sets a field (or property) of that component: a number, true/false,
    /// text, "@path" (an object of the same view, or its component of the field's type) or "@a, @b" for arrays;
    /// a field that holds an asset takes its Resources path (comma-separated for arrays).
    /// </summary>
    public static partial class ViewLoader
    {
        static Dictionary<string, Type> s_types;

        class Pending { public GameObject go; public string type, field, value; public int line; }

        /// <summary>A hidden template (never active) that callers Instantiate. Several top-level objects make a container.</summary>
        public static GameObject LoadTemplate(string file, string name)
        {
            return Parse(File.ReadAllLines(file), name, true, file);
        }

        /// <summary>Builds a view into the scene as live objects (for tests and the host).</summary>
        public static GameObject Build(string text, string name)
        {
            GameObject t = Parse(text.Replace("\r", "").Split('\n'), name, true, name);
            if (t == null) return null;
            List<GameObject> roots = Roots(t);
            foreach (GameObject g in roots) g.RefreshActive(true);
            return roots[0];
        }

        /// <summary>Live copies of a view's top-level objects (of the view itself when it has one), named as in the view;
        /// their Awake/OnEnable wait for the caller's RefreshActive, so that all of them exist first.</summary>
        internal static List<GameObject> Roots(GameObject view)
        {
            List<GameObject> r = new List<GameObject>();
            foreach (Transform c in view.m_container ? view.transform.m_children.ToArray() : new Transform[] { view.transform })
            {
                GameObject g = (GameObject)Cloner.Clone(c.gameObject, null, false);
                g.name = c.name;
                r.Add(g);
            }
            return r;
        }

        static GameObject Parse(string[] lines, string name, bool asset, string where)
        {
            List<GameObject> tops = new List<GameObject>();
            List<KeyValuePair<int, GameObject>> stack = new List<KeyValuePair<int, GameObject>>();
            List<Pending> pending = new List<Pending>();
            List<GameObject> made = new List<GameObject>();
            for (int n = 0; n < lines.Length; n++)
            {
                string raw = lines[n].TrimEnd();
                string body = raw.TrimStart(' ');
                if (body.Length == 0 || body.StartsWith("#") || body.StartsWith("//")) continue;
                int indent = (raw.Length - body.Length) / 2;
                if (body.StartsWith("- "))
                {
                    GameObject owner = null;
                    for (int i = stack.Count - 1; i >= 0; i--) if (stack[i].Key < indent) { owner = stack[i].Value; break; }
                    int eq = body.IndexOf('='), dot = body.IndexOf('.');
                    if (owner == null || eq < 0 || dot < 0 || dot > eq) { Debug.LogError(where + ":" + (n + 1) + ": bad field line"); continue; }
                    pending.Add(new Pending { go = owner, type = body.Substring(2, dot - 2).Trim(), field = body.Substring(dot + 1, eq - dot - 1).Trim(), value = body.Substring(eq + 1).Trim(), line = n + 1 });
                    continue;
                }
                bool inactive = body.StartsWith("!");
                if (inactive) body = body.Substring(1);
                string objName = body, types = null;
                int colon = body.IndexOf(':');
                if (colon >= 0) { objName = body.Substring(0, colon).Trim(); types = body.Substring(colon + 1).Trim(); }
                GameObject go = new GameObject(objName, true);
                go.m_isAsset = asset;
                go.m_active = !inactive;
                made.Add(go);
                while (stack.Count > 0 && stack[stack.Count - 1].Key >= indent) stack.RemoveAt(stack.Count - 1);
                if (stack.Count == 0) tops.Add(go);
                else
                {
                    Transform p = stack[stack.Count - 1].Value.transform;
                    go.transform.m_parent = p;
                    p.m_children.Add(go.transform);
                }
                stack.Add(new KeyValuePair<int, GameObject>(indent, go));
                if (types != null)
                    foreach (string tn in types.Split(new char[] { ' ', ',' }, StringSplitOptions.RemoveEmptyEntries))
                    {
                        Type t = FindType(tn);
                        if (t == null) { Debug.LogError(where + ":" + (n + 1) + ": no component type " + tn); continue; }
                        if (t == typeof(Transform) || go.GetComponent(t) != null) continue;
                        if (t.IsAbstract) { Debug.LogError(where + ":" + (n + 1) + ": " + tn + " is abstract"); continue; }
                        go.Attach((Component)Activator.CreateInstance(t, true));
                    }
            }
            if (tops.Count == 0) return null;
            GameObject root = tops[0];
            if (tops.Count > 1)
            {
                root = new GameObject(name, true) { m_isAsset = asset, m_container = true };
                made.Add(root);
                foreach (GameObject t in tops) { t.transform.m_parent = root.transform; root.transform.m_children.Add(t.transform); }
            }
            foreach (Pending p in pending)
            {
                object target = p.type == "GameObject" ? (object)p.go : p.go.GetComponent(FindType(p.type) ?? typeof(void));
                if (target == null) { Debug.LogError(where + ":" + p.line + ": " + p.go.name + " has no " + p.type); continue; }
                try
                {
                    if (!SetMember(target, p.field, p.value, new Resolver { root = root, here = p.go }))
                        Debug.LogError(where + ":" + p.line + ": " + p.type + " has no field " + p.field);
                }
                catch (Exception e) { Debug.LogError(where + ":" + p.line + ": " + e.Message); }
            }
            foreach (GameObject g in made) g.m_building = false;
            return root;
        }

        internal class Resolver
        {
            public GameObject root, here;
            public GameObject Find(string path)
            {
                path = path.Trim().TrimStart('@').Trim();
                Transform t = root.transform.Find(path);
                if (t != null) return t.gameObject;
                if (path == root.name) return root;
                if (path.StartsWith(root.name + "/")) { t = root.transform.Find(path.Substring(root.name.Length + 1)); if (t != null) return t.gameObject; }
                t = here.transform.Find(path);
                if (t != null) return t.gameObject;
                return ByName(root.transform, path);
            }
            static GameObject ByName(Transform t, string name)
            {
                if (t.name == name) return t.gameObject;
                foreach (Transform c in t.m_children) { GameObject g = ByName(c, name); if (g != null) return g; }
                return null;
            }
        }

        /// <summary>Sets a field or writable property by name from text; false if the member is missing.</summary>
        internal static bool SetMember(object target, string member, string value, Resolver r)
        {
            Type t = target.GetType();
            const BindingFlags all = BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic;
            for (Type k = t; k != null; k = k.BaseType)
            {
                FieldInfo f = k.GetField(member, all | BindingFlags.DeclaredOnly);
                if (f != null) { f.SetValue(target, Value(value, f.FieldType, r)); return true; }
                PropertyInfo p = k.GetProperty(member, all | BindingFlags.DeclaredOnly);
                if (p != null && p.CanWrite) { p.SetValue(target, Value(value, p.PropertyType, r), null); return true; }
            }
            return false;
        }

        static object Value(string text, Type type, Resolver r)
        {
            if (text == "null" && !type.IsValueType) return null;
            Type et0 = type.IsArray ? type.GetElementType() : (type.IsGenericType && type.GetGenericTypeDefinition() == typeof(List<>) ? type.GetGenericArguments()[0] : type);
            if (r != null && !text.StartsWith("@") && typeof(Object).IsAssignableFrom(et0))
            {
                // an asset outside the view: its Resources path (a prefab, a table, blank art)
                string[] paths = text.Split(',');
                Array a = Array.CreateInstance(et0, paths.Length);
                for (int i = 0; i < paths.Length; i++)
                {
                    Object o = Resources.Load(paths[i].Trim(), et0);
                    if (o == null) throw new ArgumentException("no asset " + paths[i].Trim() + " of type " + et0.Name);
                    a.SetValue(o, i);
                }
                if (et0 == type) return a.GetValue(0);
                if (type.IsArray) return a;
                IList l = (IList)Activator.CreateInstance(type);
                foreach (object e in a) l.Add(e);
                return l;
            }
            if (r != null && text.StartsWith("@"))
            {
                if (type.IsArray || (type.IsGenericType && type.GetGenericTypeDefinition() == typeof(List<>)))
                {
                    Type et = type.IsArray ? type.GetElementType() : type.GetGenericArguments()[0];
                    string[] parts = text.Split(',');
                    Array a = Array.CreateInstance(et, parts.Length);
                    for (int i = 0; i < parts.Length; i++) a.SetValue(Ref(parts[i], et, r), i);
                    if (type.IsArray) return a;
                    IList l = (IList)Activator.CreateInstance(type);
                    foreach (object e in a) l.Add(e);
                    return l;
                }
                return Ref(text, type, r);
            }
            return Resources.Parse(text, type);
        }

        static object Ref(string path, Type type, Resolver r)
        {
            GameObject g = r.Find(path);
            if (g == null) throw new ArgumentException("no object " + path.Trim() + " in the view");
            if (type.IsAssignableFrom(typeof(GameObject))) return g;
            Component c = g.GetComponent(type);
            if (c == null) throw new ArgumentException(path.Trim() + " has no " + type.Name);
            return c;
        }

        /// <summary>A component type by name over the loaded assemblies: global namespace first, then UnityEngine, then any.</summary>
        public static Type FindType(string name) { return FindType(name, true); }
        static Type FindType(string name, bool retry)
        {
            if (s_types == null)
            {
                Dictionary<string, Type> d = new Dictionary<string, Type>();
                Dictionary<string, int> rank = new Dictionary<string, int>();
                foreach (Assembly a in AppDomain.CurrentDomain.GetAssemblies())
                {
                    Type[] ts;
                    try { ts = a.GetTypes(); } catch (ReflectionTypeLoadException e) { ts = e.Types; }
                    foreach (Type t in ts)
                    {
                        if (t == null || !typeof(Component).IsAssignableFrom(t) || t.IsGenericTypeDefinition) continue;
                        int k = string.IsNullOrEmpty(t.Namespace) ? 0 : (t.Namespace == "UnityEngine" ? 1 : 2);
                        foreach (string key in new string[] { t.Name, t.FullName })
                        {
                            int old;
                            if (!rank.TryGetValue(key, out old) || k < old) { rank[key] = k; d[key] = t; }
                        }
                    }
                }
                s_types = d;
            }
            Type r;
            if (s_types.TryGetValue(name, out r)) return r;
            if (!retry) return null;
            s_types = null;
            return FindType(name, false);
        }
    }
}
