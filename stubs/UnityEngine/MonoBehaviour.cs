// Part of the Unity engine stand-in: MonoBehaviour (life cycle by reflection, coroutines, Invoke), ScriptableObject.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
    public partial class MonoBehaviour : Behaviour
    {
        internal bool m_awoken, m_started, m_onEnableCalled;

        internal override void OnActivated()
        {
            if (!m_awoken) { m_awoken = true; Messages.Call(this, "Awake", null, false); }
            if (m_enabled && !m_onEnableCalled && !m_destroyed && m_gameObject.activeInHierarchy)
            {
                m_onEnableCalled = true;
                Messages.Call(this, "OnEnable", null, false);
            }
        }
        internal override void OnDeactivated()
        {
            if (m_onEnableCalled) { m_onEnableCalled = false; Messages.Call(this, "OnDisable", null, false); }
            PlayerLoop.StopCoroutines(this, null);
        }
        internal override void OnEnabledChanged(bool value)
        {
            if (value) OnActivated();
            else if (m_onEnableCalled) { m_onEnableCalled = false; Messages.Call(this, "OnDisable", null, false); }
        }
        internal override void OnDestroyed()
        {
            if (m_awoken) Messages.Call(this, "OnDestroy", null, false);
            PlayerLoop.StopCoroutines(this, null);
            PlayerLoop.CancelInvokes(this, null);
        }

        // ---- coroutines ----
        public Coroutine StartCoroutine(IEnumerator routine)
        {
            // A null routine gives null here, while Unity throws a NullReferenceException. There
            // is also no check that refuses to start a coroutine when the game object is inactive,
            // which Unity makes.
            if (routine == null) return null;
            return PlayerLoop.Start(this, routine, null);
        }
        public Coroutine StartCoroutine(string methodName) { return StartCoroutine(methodName, null); }
        public Coroutine StartCoroutine(string methodName, object value)
        {
            MethodInfo m = Messages.Find(GetType(), methodName, value != null) ?? Messages.Find(GetType(), methodName, true);
            if (m == null) { Debug.LogError("Coroutine '" + methodName + "' couldn't be started!"); return null; }
            object[] args = m.GetParameters().Length == 0 ? null : new object[] { value };
            IEnumerator e = m.Invoke(this, args) as IEnumerator;
            return e == null ? null : PlayerLoop.Start(this, e, methodName);
        }
        public void StopCoroutine(string methodName) { PlayerLoop.StopCoroutines(this, methodName); }
        public void StopCoroutine(IEnumerator routine) { PlayerLoop.StopRoutine(this, routine); }
        public void StopAllCoroutines() { PlayerLoop.StopCoroutines(this, null); }

        // ---- invoke ----
        public void Invoke(string methodName, float time) { PlayerLoop.AddInvoke(this, methodName, time, -1f); }
        public void InvokeRepeating(string methodName, float time, float repeatRate) { PlayerLoop.AddInvoke(this, methodName, time, repeatRate); }
        public void CancelInvoke(string methodName) { PlayerLoop.CancelInvokes(this, methodName); }
    }

    public partial class ScriptableObject : Object
    {
        public static ScriptableObject CreateInstance(Type type)
        {
            ScriptableObject o = (ScriptableObject)Activator.CreateInstance(type, true);
            Messages.Call(o, "Awake", null, false);
            Messages.Call(o, "OnEnable", null, false);
            return o;
        }
    }

    /// <summary>Finds and calls the magic methods and messages by name, any access level, most-derived first.</summary>
    internal static class Messages
    {
        static readonly Dictionary<Type, Dictionary<string, MethodInfo>> s_cache = new Dictionary<Type, Dictionary<string, MethodInfo>>();

        /// <summary>A method of that name with no parameter, or (withArg) preferably one with one parameter.</summary>
        internal static MethodInfo Find(Type type, string name, bool withArg)
        {
            Dictionary<string, MethodInfo> d;
            if (!s_cache.TryGetValue(type, out d)) s_cache[type] = d = new Dictionary<string, MethodInfo>();
            string key = withArg ? name + "/1" : name;
            MethodInfo m;
            if (d.TryGetValue(key, out m)) return m;
            for (Type t = type; t != null && m == null && t != typeof(MonoBehaviour); t = t.BaseType)
            {
                foreach (MethodInfo mi in t.GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
                {
                    if (mi.Name != name || mi.IsGenericMethodDefinition) continue;
                    int n = mi.GetParameters().Length;
                    if (n == 0 && m == null) m = mi;
                    else if (n == 1 && withArg) { m = mi; break; }
                }
            }
            d[key] = m;
            return m;
        }

        /// <summary>Calls the method; exceptions are logged as Unity does. Returns whether a receiver existed.</summary>
        internal static bool Call(object target, string name, object arg, bool withArg)
        {
            MethodInfo m = Find(target.GetType(), name, withArg);
            if (m == null) return false;
            ParameterInfo[] ps = m.GetParameters();
            object[] args = null;
            if (ps.Length == 1)
            {
                object a = arg;
                if (a == null && ps[0].ParameterType.IsValueType) a = Activator.CreateInstance(ps[0].ParameterType);
                args = new object[] { a };
            }
            try
            {
                object r = m.Invoke(target, args);
                if (r is IEnumerator && target is MonoBehaviour && (name == "Start" || withArg))
                    PlayerLoop.Start((MonoBehaviour)target, (IEnumerator)r, name);
            }
            catch (TargetInvocationException e) { Debug.LogException(e.InnerException ?? e); }
            catch (ArgumentException e) { Debug.LogException(e); }
            return true;
        }
    }
}
