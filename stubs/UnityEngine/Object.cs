// Part of the Unity engine stand-in: Object with Unity's destroyed-equals-null, Instantiate, Destroy, DontDestroyOnLoad.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
    public partial class Object
    {
        string m_name = "";
        internal bool m_destroyed;
        internal bool m_destroyQueued;

        public string name { get { return GetName(); } set { SetName(value); } }
        internal virtual string GetName() { return m_name; }
        internal virtual void SetName(string v) { m_name = v ?? ""; }

        /// <summary>
        /// Unity gives each object its own unique instance ID, but this stub uses the runtime hash
        /// code, and two live objects can share it.
        /// </summary>
        public int GetInstanceID() { return System.Runtime.CompilerServices.RuntimeHelpers.GetHashCode(this); }

        static bool IsNull(Object o) { return ReferenceEquals(o, null) || o.m_destroyed; }

        public static bool operator ==(Object a, Object b)
        {
            bool an = IsNull(a), bn = IsNull(b);
            if (an || bn) return an && bn;
            return ReferenceEquals(a, b);
        }
        public static bool operator !=(Object a, Object b) { return !(a == b); }
        public static implicit operator bool(Object o) { return !IsNull(o); }

        public override bool Equals(object other)
        {
            if (other == null) return m_destroyed;
            if (other is Object) return this == (Object)other;
            return false;
        }
        public override int GetHashCode() { return GetInstanceID(); }
        public override string ToString() { return name + " (" + GetType().FullName + ")"; }

        // ---- destroy ----
        public static void Destroy(Object obj) { Destroy(obj, 0f); }
        public static void Destroy(Object obj, float t)
        {
            if (IsNull(obj) || obj.m_destroyQueued) return;
            if (t > 0f) { PlayerLoop.Delay(t, () => Destroy(obj)); return; }
            obj.m_destroyQueued = true;
            PlayerLoop.s_destroyQueue.Add(obj);
        }
        public static void DestroyImmediate(Object obj) { DestroyImmediate(obj, false); }
        /// <summary>
        /// The stub ignores allowDestroyingAssets and destroys anything it is given, while Unity
        /// refuses to destroy an asset unless that argument is true.
        /// </summary>
        public static void DestroyImmediate(Object obj, bool allowDestroyingAssets)
        {
            if (IsNull(obj)) return;
            obj.DoDestroy();
        }
        internal virtual void DoDestroy() { m_destroyed = true; }

        public static void DontDestroyOnLoad(Object target)
        {
            GameObject go = target as GameObject;
            if (go == null && target is Component) go = ((Component)target).gameObject;
            // The stub marks the root of the hierarchy even when the target is a child, while
            // Unity warns and applies DontDestroyOnLoad only to root GameObjects or their
            // components.
            if (go != null) go.transform.root.gameObject.m_dontDestroy = true;
        }

        public static T FindObjectOfType<T>() where T : Object { return (T)FindObjectOfType(typeof(T)); }
        public static Object FindObjectOfType(Type type)
        {
            foreach (GameObject go in GameObject.AllLive())
            {
                if (!go.activeInHierarchy) continue;
                if (type.IsAssignableFrom(typeof(GameObject))) return go;
                foreach (Component c in go.m_components)
                    if (type.IsInstanceOfType(c) && !c.m_destroyed && (!(c is Behaviour) || ((Behaviour)c).enabled)) return c;
            }
            return null;
        }
        /// <summary>
        /// The stub looks only at components, so asking for GameObject gives an empty array, while
        /// Unity returns the active GameObjects.
        /// </summary>
        public static T[] FindObjectsOfType<T>() where T : Object
        {
            List<T> r = new List<T>();
            foreach (GameObject go in GameObject.AllLive())
            {
                if (!go.activeInHierarchy) continue;
                foreach (Component c in go.m_components) if (c is T && !c.m_destroyed) r.Add((T)(Object)c);
            }
            return r.ToArray();
        }

        // ---- instantiate ----
        public static Object Instantiate(Object original) { return Cloner.Clone(original, null); }
        public static T Instantiate<T>(T original) where T : Object { return (T)Cloner.Clone(original, null); }

        /// <summary>
        /// MemberwiseClone is shallow, so the clone shares any arrays, lists and class objects the
        /// original holds, while Unity's Instantiate deep-copies an asset's serialized data.
        /// </summary>
        internal virtual Object CloneAsset() { return (Object)MemberwiseClone(); }
    }

    /// <summary>Deep clone of a hierarchy as Unity's Instantiate does it.</summary>
    internal static class Cloner
    {
        internal static Object Clone(Object original, Transform parent) { return Clone(original, parent, true); }
        /// <summary>wake false: the clone's Awake/OnEnable wait for the caller's RefreshActive (a scene wakes after all its roots exist).</summary>
        internal static Object Clone(Object original, Transform parent, bool wake)
        {
            if (original == null) throw new ArgumentException("The Object you want to instantiate is null.");
            GameObject srcGo = original as GameObject;
            if (srcGo == null && original is Component) srcGo = ((Component)original).gameObject;
            if (srcGo == null)
            {
                Object o = original.CloneAsset();
                o.m_destroyQueued = false;
                o.name = original.name + "(Clone)";
                return o;
            }
            Dictionary<Object, Object> map = new Dictionary<Object, Object>();
            List<GameObject> made = new List<GameObject>();
            GameObject root = CloneTree(srcGo, map, made);
            foreach (KeyValuePair<Object, Object> kv in new List<KeyValuePair<Object, Object>>(map))
                if (kv.Key is Component && !(kv.Key is Transform))
                {
                    CopyFields(kv.Key, kv.Value, map);
                    if (kv.Key is Behaviour) ((Behaviour)kv.Value).m_enabled = ((Behaviour)kv.Key).m_enabled;
                }
            root.name = srcGo.name + "(Clone)";
            if (parent != null) root.transform.SetParent(parent, false);
            foreach (GameObject g in made) g.m_building = false;
            if (wake) root.RefreshActive(true);
            if (original is GameObject) return root;
            return map[original];
        }

        static GameObject CloneTree(GameObject src, Dictionary<Object, Object> map, List<GameObject> made)
        {
            GameObject go = new GameObject(src.name, true);
            made.Add(go);
            map[src] = go;
            map[src.transform] = go.transform;
            go.m_active = src.m_active;
            go.layer = src.layer;
            go.tag = src.tag;
            Transform st = src.transform, dt = go.transform;
            dt.m_localPosition = st.m_localPosition; dt.m_localRotation = st.m_localRotation; dt.m_localScale = st.m_localScale;
            foreach (Component c in src.m_components)
            {
                if (c is Transform || c.m_destroyed) continue;
                Component n = (Component)Activator.CreateInstance(c.GetType(), true);
                go.Attach(n);
                map[c] = n;
            }
            for (int i = 0; i < st.childCount; i++)
            {
                GameObject child = CloneTree(st.GetChild(i).gameObject, map, made);
                child.transform.m_parent = dt;
                dt.m_children.Add(child.transform);
            }
            return go;
        }

        static readonly Dictionary<Type, List<FieldInfo>> s_fields = new Dictionary<Type, List<FieldInfo>>();

        internal static List<FieldInfo> SerializedFields(Type t)
        {
            List<FieldInfo> r;
            if (s_fields.TryGetValue(t, out r)) return r;
            r = new List<FieldInfo>();
            Assembly engine = typeof(Object).Assembly;
            for (Type k = t; k != null && k != typeof(MonoBehaviour) && k != typeof(Behaviour) && k != typeof(Component) && k != typeof(Object) && k != typeof(object); k = k.BaseType)
            {
                bool builtin = k.Namespace == "UnityEngine" && k.Assembly == engine && k.Name != "MonoBehaviour";
                foreach (FieldInfo f in k.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
                {
                    if (f.IsDefined(typeof(NonSerializedAttribute), false)) continue;
                    if (typeof(Delegate).IsAssignableFrom(f.FieldType) && !builtin) continue;
                    if (builtin || (f.IsPublic && !f.IsInitOnly) || f.IsDefined(typeof(SerializeField), false)) r.Add(f);
                }
            }
            s_fields[t] = r;
            return r;
        }

        internal static void CopyFields(object src, object dst, Dictionary<Object, Object> map)
        {
            foreach (FieldInfo f in SerializedFields(src.GetType()))
            {
                object v;
                if (CopyValue(f.GetValue(src), f.FieldType, map, 0, out v)) f.SetValue(dst, v);
            }
        }

        /// <summary>What Unity serializes: values, strings, object references (remapped into the clone), arrays and
        /// lists of those, and [Serializable] classes. Anything else keeps the clone's own initial value.</summary>
        static bool CopyValue(object v, Type declared, Dictionary<Object, Object> map, int depth, out object r)
        {
            r = v;
            if (v == null) return !typeof(Delegate).IsAssignableFrom(declared);
            Object uo = v as Object;
            if (!ReferenceEquals(uo, null)) { Object m; if (map.TryGetValue(uo, out m)) r = m; return true; }
            Type t = v.GetType();
            if (t.IsValueType || v is string) return true;
            // The stub stops copying below nesting depth 6, while Unity's serialization depth
            // limit is 10.
            if (v is Delegate || depth > 6) return false;
            if (t.IsArray)
            {
                Array a = (Array)v;
                Array b = Array.CreateInstance(t.GetElementType(), a.Length);
                for (int i = 0; i < a.Length; i++) { object e; if (CopyValue(a.GetValue(i), t.GetElementType(), map, depth + 1, out e)) b.SetValue(e, i); }
                r = b;
                return true;
            }
            if (t.IsGenericType && t.GetGenericTypeDefinition() == typeof(List<>))
            {
                IList b = (IList)Activator.CreateInstance(t);
                Type et = t.GetGenericArguments()[0];
                foreach (object e in (IList)v) { object c; b.Add(CopyValue(e, et, map, depth + 1, out c) ? c : null); }
                r = b;
                return true;
            }
            if (t.Namespace != null && t.Namespace.StartsWith("System")) return false;
            if (t.IsDefined(typeof(SerializableAttribute), false) && t.GetConstructor(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, null, Type.EmptyTypes, null) != null)
            {
                object n = Activator.CreateInstance(t, true);
                foreach (FieldInfo f in SerializedFields(t)) { object c; if (CopyValue(f.GetValue(v), f.FieldType, map, depth + 1, out c)) f.SetValue(n, c); }
                r = n;
                return true;
            }
            return false;
        }
    }
}
