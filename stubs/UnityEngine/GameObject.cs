// Part of the Unity engine stand-in: GameObject, Component, Behaviour and the active/enabled life cycle.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
    public sealed partial class GameObject : Object
    {
        internal static readonly List<GameObject> s_all = new List<GameObject>();
        internal readonly List<Component> m_components = new List<Component>();
        internal bool m_active = true;
        internal bool m_isAsset;      // a loaded prefab: never active, no life cycle
        internal bool m_building;     // being cloned: life cycle waits
        internal bool m_dontDestroy;
        internal bool m_container;    // a view with several top-level objects
        internal bool m_wasActive;    // activeInHierarchy as the life cycle last saw it
        Transform m_transform;

        public int layer { get; set; }
        /// <summary>
        /// Any string is accepted as a tag here, while Unity's tag setter throws when the tag is
        /// not defined in the project; layer likewise takes any int, where Unity logs an error
        /// outside 0 to 31.
        /// </summary>
        public string tag { get; set; } = "Untagged";

        public GameObject() : this("New Game Object") { }
        public GameObject(string name) : this(name, false) { RefreshActive(true); }
        internal GameObject(string name, bool building)
        {
            this.name = name;
            m_building = building;
            m_transform = new Transform();
            Attach(m_transform);
            s_all.Add(this);
        }

        internal static List<GameObject> AllLive()
        {
            List<GameObject> r = new List<GameObject>();
            foreach (GameObject g in s_all) if (!g.m_destroyed && !g.m_isAsset) r.Add(g);
            return r;
        }

        public Transform transform { get { return m_transform; } }
        public GameObject gameObject { get { return this; } }
        public bool activeSelf { get { return m_active; } }
        public bool activeInHierarchy
        {
            get
            {
                if (m_isAsset || m_building || m_destroyed) return false;
                Transform p = m_transform.m_parent;
                return m_active && (p == null || p.gameObject.activeInHierarchy);
            }
        }

        public void SetActive(bool value)
        {
            if (m_active == value) return;
            m_active = value;
            RefreshActive(true);
        }

        /// <summary>Fires Awake/OnEnable/OnDisable where activeInHierarchy changed in this subtree.</summary>
        internal void RefreshActive(bool recurse)
        {
            bool now = activeInHierarchy;
            if (now != m_wasActive)
            {
                m_wasActive = now;
                foreach (Component c in m_components.ToArray())
                {
                    if (c.m_destroyed) continue;
                    if (now) c.OnActivated(); else c.OnDeactivated();
                    if (activeInHierarchy != now) return;
                }
            }
            if (recurse)
                foreach (Transform t in m_transform.m_children.ToArray()) t.gameObject.RefreshActive(true);
        }

        internal void Attach(Component c)
        {
            c.m_gameObject = this;
            m_components.Add(c);
            PlayerLoop.Register(c);
        }

        public T AddComponent<T>() where T : Component { return (T)AddComponent(typeof(T)); }
        public Component AddComponent(Type componentType)
        {
            if (componentType == null) { Debug.LogError("AddComponent: type is null"); return null; }
            foreach (object a in componentType.GetCustomAttributes(typeof(RequireComponent), true))
            {
                RequireComponent rc = (RequireComponent)a;
                foreach (Type t in new Type[] { rc.m_Type0, rc.m_Type1, rc.m_Type2 })
                    if (t != null && GetComponent(t) == null) AddComponent(t);
            }
            Component c = (Component)Activator.CreateInstance(componentType, true);
            Attach(c);
            if (m_wasActive) c.OnActivated();
            return c;
        }

        public T GetComponent<T>() { Component c = GetComponent(typeof(T)); return c == null ? default(T) : (T)(object)c; }
        public Component GetComponent(Type type)
        {
            foreach (Component c in m_components) if (!c.m_destroyed && type.IsInstanceOfType(c)) return c;
            return null;
        }
        public Component GetComponent(string type)
        {
            foreach (Component c in m_components) if (!c.m_destroyed && c.GetType().Name == type) return c;
            return null;
        }
        public T[] GetComponents<T>()
        {
            List<T> r = new List<T>();
            foreach (Component c in m_components) if (!c.m_destroyed && c is T) r.Add((T)(object)c);
            return r.ToArray();
        }
        public T GetComponentInChildren<T>() { return GetComponentInChildren<T>(false); }
        public T GetComponentInChildren<T>(bool includeInactive)
        {
            T[] all = GetComponentsInChildren<T>(includeInactive);
            return all.Length > 0 ? all[0] : default(T);
        }
        public T[] GetComponentsInChildren<T>() { return GetComponentsInChildren<T>(false); }
        public T[] GetComponentsInChildren<T>(bool includeInactive)
        {
            List<Component> r = new List<Component>();
            Collect(typeof(T), includeInactive, r);
            T[] a = new T[r.Count];
            for (int i = 0; i < a.Length; i++) a[i] = (T)(object)r[i];
            return a;
        }
        public T GetComponentInParent<T>()
        {
            for (Transform t = m_transform; t != null; t = t.m_parent)
            {
                if (!t.gameObject.activeInHierarchy) continue;
                T c = t.gameObject.GetComponent<T>();
                if (c != null) return c;
            }
            return default(T);
        }
        /// <summary>Active by its own and its parents' flags; what a prefab asset's children report.</summary>
        internal bool ActiveChain { get { Transform p = m_transform.m_parent; return m_active && (p == null || p.gameObject.ActiveChain); } }
        internal void Collect(Type type, bool includeInactive, List<Component> r)
        {
            if (!includeInactive && !(m_isAsset ? ActiveChain : activeInHierarchy)) return;
            foreach (Component c in m_components) if (!c.m_destroyed && type.IsInstanceOfType(c)) r.Add(c);
            foreach (Transform t in m_transform.m_children) t.gameObject.Collect(type, includeInactive, r);
        }

        /// <summary>An active object by name, or by path from a root object.</summary>
        public static GameObject Find(string name)
        {
            if (string.IsNullOrEmpty(name)) return null;
            string path = name.TrimStart('/');
            List<GameObject> live = AllLive();
            if (path.IndexOf('/') >= 0)
            {
                int slash = path.IndexOf('/');
                string first = path.Substring(0, slash), rest = path.Substring(slash + 1);
                foreach (GameObject g in live)
                {
                    if (g.transform.m_parent != null || g.name != first || !g.activeInHierarchy) continue;
                    Transform t = g.transform.Find(rest);
                    if (t != null && t.gameObject.activeInHierarchy) return t.gameObject;
                }
                foreach (GameObject g in live)
                {
                    if (!g.activeInHierarchy || g.name != first) continue;
                    Transform t = g.transform.Find(rest);
                    if (t != null && t.gameObject.activeInHierarchy) return t.gameObject;
                }
                return null;
            }
            foreach (GameObject g in live) if (g.name == path && g.activeInHierarchy) return g;
            return null;
        }
        public void SendMessage(string methodName, object value) { SendMessage(methodName, value, SendMessageOptions.RequireReceiver); }
        public void SendMessage(string methodName, SendMessageOptions options) { SendMessage(methodName, null, options); }
        public void SendMessage(string methodName, object value, SendMessageOptions options)
        {
            bool got = false;
            if (activeInHierarchy)
                foreach (Component c in m_components.ToArray())
                    if (c is MonoBehaviour && !c.m_destroyed) got |= Messages.Call(c, methodName, value, true);
            if (!got && options == SendMessageOptions.RequireReceiver)
                Debug.LogError("SendMessage " + methodName + " has no receiver! (" + name + ")");
        }
        /// <summary>
        /// The options argument is ignored, so no error is logged when nothing in the tree receives
        /// the message, unlike Unity, where RequireReceiver logs an error in that case.
        /// </summary>
        public void BroadcastMessage(string methodName, object parameter, SendMessageOptions options)
        {
            SendMessage(methodName, parameter, SendMessageOptions.DontRequireReceiver);
            foreach (Transform t in m_transform.m_children.ToArray()) t.gameObject.BroadcastMessage(methodName, parameter, SendMessageOptions.DontRequireReceiver);
        }

        internal override void DoDestroy()
        {
            if (m_destroyed) return;
            foreach (Transform t in m_transform.m_children.ToArray()) t.gameObject.DoDestroy();
            bool wasActive = m_wasActive;
            foreach (Component c in m_components.ToArray())
            {
                if (c.m_destroyed) continue;
                if (wasActive) c.OnDeactivated();
            }
            m_wasActive = false;
            foreach (Component c in m_components.ToArray()) if (!c.m_destroyed) c.DoDestroyComponent(false);
            Transform p = m_transform.m_parent;
            if (p != null) p.m_children.Remove(m_transform);
            m_transform.m_parent = null;
            m_destroyed = true;
            s_all.Remove(this);
        }
    }

    public enum SendMessageOptions { RequireReceiver = 0, DontRequireReceiver = 1 }

    public partial class Component : Object
    {
        internal GameObject m_gameObject;

        public GameObject gameObject { get { return m_gameObject; } }
        public Transform transform { get { return m_gameObject == null ? null : m_gameObject.transform; } }
        internal override string GetName() { return m_gameObject == null ? "" : m_gameObject.name; }
        internal override void SetName(string v) { if (m_gameObject != null) m_gameObject.name = v; }

        public T GetComponent<T>() { return m_gameObject.GetComponent<T>(); }
        public Component GetComponent(Type type) { return m_gameObject.GetComponent(type); }
        public Component GetComponent(string type) { return m_gameObject.GetComponent(type); }
        public T GetComponentInChildren<T>() { return m_gameObject.GetComponentInChildren<T>(); }
        public T[] GetComponentsInChildren<T>() { return m_gameObject.GetComponentsInChildren<T>(); }

        /// <summary>The object became active in the hierarchy (or the component was added to an active one).</summary>
        internal virtual void OnActivated() { }
        internal virtual void OnDeactivated() { }
        /// <summary>Called every frame by the player loop for built-in components that animate (Animator, audio, particles).</summary>
        internal virtual void Tick(float dt) { }

        internal override void DoDestroy()
        {
            if (m_destroyed) return;
            // Destroying a Transform tears down its whole GameObject here, while Unity refuses to
            // destroy a Transform and logs an error telling the caller to destroy the GameObject
            // instead.
            if (this is Transform) { m_gameObject.DoDestroy(); return; }
            if (m_gameObject.m_wasActive) OnDeactivated();
            DoDestroyComponent(true);
        }
        internal void DoDestroyComponent(bool detach)
        {
            if (m_destroyed) return;
            OnDestroyed();
            m_destroyed = true;
            if (detach) m_gameObject.m_components.Remove(this);
            PlayerLoop.Unregister(this);
        }
        internal virtual void OnDestroyed() { }
    }

    public partial class Behaviour : Component
    {
        internal bool m_enabled = true;
        public bool enabled
        {
            get { return m_enabled; }
            set
            {
                if (m_enabled == value) return;
                m_enabled = value;
                if (m_gameObject != null && m_gameObject.m_wasActive && !m_destroyed) OnEnabledChanged(value);
            }
        }
        public bool isActiveAndEnabled { get { return m_enabled && m_gameObject != null && m_gameObject.activeInHierarchy; } }
        internal virtual void OnEnabledChanged(bool value) { }
    }
}
