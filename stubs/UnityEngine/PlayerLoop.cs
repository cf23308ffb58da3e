// Part of the Unity engine stand-in: the player loop (fixed 1/30 s frames) that drives life cycle, coroutines and Invoke.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
    public static partial class PlayerLoop
    {
        public const float FrameTime = 1f / 30f;
        internal static readonly List<MonoBehaviour> s_behaviours = new List<MonoBehaviour>();
        internal static readonly List<Component> s_tickers = new List<Component>();
        internal static readonly List<Coroutine> s_coroutines = new List<Coroutine>();
        internal static readonly List<Object> s_destroyQueue = new List<Object>();
        static readonly List<InvokeEntry> s_invokes = new List<InvokeEntry>();
        static readonly List<KeyValuePair<float, Action>> s_delayed = new List<KeyValuePair<float, Action>>();
        static readonly Queue<Action> s_mainThread = new Queue<Action>();
        internal static readonly List<Action> s_endOfFrame = new List<Action>();
        internal static bool s_inFrame;

        /// <summary>Set when Application.Quit was called.</summary>
        public static bool quitRequested;
        /// <summary>Hooks for other stand-ins: called once a frame after LateUpdate.</summary>
        public static event Action onLateFrame;

        class InvokeEntry { public MonoBehaviour mb; public string name; public float at; public float rate; }

        internal static void Register(Component c)
        {
            MonoBehaviour mb = c as MonoBehaviour;
            if (mb != null) s_behaviours.Add(mb);
            else if (c is Animator || c is AudioSource || c is ParticleSystem || c is Animation) s_tickers.Add(c);
        }
        internal static void Unregister(Component c)
        {
            MonoBehaviour mb = c as MonoBehaviour;
            if (mb != null) s_behaviours.Remove(mb); else s_tickers.Remove(c);
        }

        /// <summary>Runs an action on the loop's thread at the start of the next frame (for background tasks).</summary>
        public static void Post(Action a) { lock (s_mainThread) s_mainThread.Enqueue(a); }
        internal static void Delay(float t, Action a) { s_delayed.Add(new KeyValuePair<float, Action>(Time.time + t, a)); }

        internal static Coroutine Start(MonoBehaviour owner, IEnumerator routine, string method)
        {
            Coroutine c = new Coroutine { m_owner = owner, m_routine = routine, m_method = method };
            if (owner == null || !owner.gameObject.activeInHierarchy)
            {
                Debug.LogError("Coroutine couldn't be started because the game object '" + (owner == null ? "" : owner.name) + "' is inactive!");
                c.m_done = true;
                return c;
            }
            s_coroutines.Add(c);
            c.Step();
            return c;
        }
        internal static void StopCoroutines(MonoBehaviour owner, string method)
        {
            foreach (Coroutine c in s_coroutines.ToArray())
                if (c.m_owner == owner && (method == null || c.m_method == method)) c.Stop();
        }
        internal static void StopRoutine(MonoBehaviour owner, IEnumerator routine)
        {
            foreach (Coroutine c in s_coroutines.ToArray())
                if (c.m_owner == owner && c.m_routine == routine) c.Stop();
        }

        internal static void AddInvoke(MonoBehaviour mb, string name, float t, float rate)
        {
            s_invokes.Add(new InvokeEntry { mb = mb, name = name, at = Time.time + Math.Max(0f, t), rate = rate });
        }
        internal static void CancelInvokes(MonoBehaviour mb, string name)
        {
            s_invokes.RemoveAll(e => e.mb == mb && (name == null || e.name == name));
        }

        static bool Live(MonoBehaviour mb) { return !mb.m_destroyed && mb.m_enabled && mb.m_gameObject.activeInHierarchy; }

        /// <summary>One frame: FixedUpdate, triggers, Start, Update, coroutines, Invoke, animation, LateUpdate, end of frame, Destroy.</summary>
        public static void RunFrame()
        {
            Time.BeginFrame(FrameTime);
            s_inFrame = true;
            try { Frame(); }
            finally { s_inFrame = false; }
        }

        static void Frame()
        {
            lock (s_mainThread) while (s_mainThread.Count > 0) { Action a = s_mainThread.Dequeue(); Safe(a); }

            MonoBehaviour[] all = s_behaviours.ToArray();
            foreach (MonoBehaviour mb in all)
                if (Live(mb) && mb.m_awoken && !mb.m_started) { mb.m_started = true; Messages.Call(mb, "Start", null, false); }
            // FixedUpdate runs exactly once for each frame here, while Unity runs it zero or more
            // times a frame, stepping by Time.fixedDeltaTime.
            foreach (MonoBehaviour mb in all) if (Live(mb) && mb.m_started) Messages.Call(mb, "FixedUpdate", null, false);
            // Triggers are checked once a frame here, while Unity checks them in each physics
            // step.
            Physics.RunTriggers();
            foreach (MonoBehaviour mb in all) if (Live(mb) && mb.m_started) Messages.Call(mb, "Update", null, false);

            foreach (Coroutine c in s_coroutines.ToArray()) if (c.Ready()) c.Step();
            foreach (InvokeEntry e in s_invokes.ToArray())
            {
                if (Time.time < e.at - 1e-5f || !s_invokes.Contains(e)) continue;
                if (e.rate > 0f) e.at += e.rate; else s_invokes.Remove(e);
                if (!e.mb.m_destroyed) Messages.Call(e.mb, e.name, null, false);
            }
            foreach (KeyValuePair<float, Action> d in s_delayed.ToArray())
                if (Time.time >= d.Key - 1e-5f) { s_delayed.Remove(d); Safe(d.Value); }

            foreach (Component t in s_tickers.ToArray())
                if (!t.m_destroyed && t.gameObject.activeInHierarchy && (!(t is Behaviour) || ((Behaviour)t).enabled)) t.Tick(Time.deltaTime);

            foreach (MonoBehaviour mb in all) if (Live(mb) && mb.m_started) Messages.Call(mb, "LateUpdate", null, false);
            if (onLateFrame != null) Safe(onLateFrame);

            foreach (Coroutine c in s_coroutines.ToArray())
                if (!c.m_done && c.m_child == null && c.m_wait is WaitForEndOfFrame) c.Step();
            s_coroutines.RemoveAll(c => c.m_done);

            while (s_destroyQueue.Count > 0)
            {
                Object[] q = s_destroyQueue.ToArray();
                s_destroyQueue.Clear();
                foreach (Object o in q) o.DoDestroy();
            }
            Action[] late = s_endOfFrame.ToArray();
            s_endOfFrame.Clear();
            s_inFrame = false;
            foreach (Action a in late) Safe(a);
            Input.EndFrame();
        }

        public static void RunFrames(int n) { for (int i = 0; i < n && !quitRequested; i++) RunFrame(); }
        public static void RunSeconds(float seconds)
        {
            int n = (int)Math.Ceiling(seconds / FrameTime - 1e-4);
            RunFrames(Math.Max(n, 1));
        }

        static void Safe(Action a)
        {
            try { a(); } catch (Exception e) { Debug.LogException(e is TargetInvocationException && e.InnerException != null ? e.InnerException : e); }
        }

        /// <summary>Destroys every object and clears the loop, Time, Input and the asset cache (for tests).</summary>
        public static void Reset()
        {
            foreach (GameObject g in GameObject.s_all.ToArray()) if (!g.m_destroyed) g.DoDestroy();
            GameObject.s_all.Clear();
            s_behaviours.Clear(); s_tickers.Clear(); s_coroutines.Clear(); s_destroyQueue.Clear();
            s_invokes.Clear(); s_delayed.Clear(); s_endOfFrame.Clear();
            SceneManagement.SceneManager.Reset();
            lock (s_mainThread) s_mainThread.Clear();
            quitRequested = false;
            onLateFrame = null;
            onTap = null; onType = null; onPress = null; onRelease = null;
            Time.Reset();
            Input.Reset();
            Resources.ClearCache();
            Application.openedUrls.Clear();
            Application.platform = RuntimePlatform.Android;
            Screen.SetResolution(1280, 720, true);
            Random.InitState(1);
            Physics.s_pairs.Clear();
        }
    }
}
