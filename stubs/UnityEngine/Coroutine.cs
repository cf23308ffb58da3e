// Part of the Unity engine stand-in: coroutines and the yield instructions.
using System;
using System.Collections;
using System.Collections.Generic;

namespace UnityEngine
{
    public partial class YieldInstruction { }

    public sealed partial class WaitForSeconds : YieldInstruction
    {
        internal float m_Seconds;
        public WaitForSeconds(float seconds) { m_Seconds = seconds; }
    }
    public sealed partial class WaitForEndOfFrame : YieldInstruction { }

    public abstract partial class CustomYieldInstruction : IEnumerator
    {
        public abstract bool keepWaiting { get; }
        public object Current { get { return null; } }
        public bool MoveNext() { return keepWaiting; }
        public virtual void Reset() { }
    }

    public sealed partial class WaitUntil : CustomYieldInstruction
    {
        readonly Func<bool> m_p;
        public override bool keepWaiting { get { return !m_p(); } }
    }
    public sealed partial class WaitWhile : CustomYieldInstruction
    {
        readonly Func<bool> m_p;
        public override bool keepWaiting { get { return m_p(); } }
    }

    public partial class AsyncOperation : YieldInstruction
    {
        internal bool m_done;
        internal float m_progress;
        public bool isDone { get { return m_done; } }
        public float progress { get { return m_done ? 1f : m_progress; } }
        /// <summary>
        /// A handler added after Complete has run is never called in this stub, whereas Unity calls
        /// a handler registered on an already finished operation at once.
        /// </summary>
        public event Action<AsyncOperation> completed;
        internal void Complete()
        {
            if (m_done) return;
            m_done = true;
            if (completed != null) completed(this);
        }
    }

    public sealed partial class Coroutine : YieldInstruction
    {
        internal MonoBehaviour m_owner;
        internal IEnumerator m_routine;
        internal string m_method;
        internal bool m_done;
        internal Coroutine m_child;          // nested coroutine this one waits for
        internal Coroutine m_parent;         // the coroutine that waits for this one
        internal object m_wait;              // what it waits on
        internal int m_yieldFrame;
        internal float m_resumeAt;

        internal void Stop()
        {
            if (m_done) return;
            m_done = true;
            if (m_child != null && m_child.m_parent == this && m_child.m_implicit) m_child.Stop();
        }
        internal bool m_implicit;

        /// <summary>Runs the routine to its next yield and decides what it waits on.</summary>
        internal void Step()
        {
            if (m_done) return;
            bool more;
            try { more = m_routine.MoveNext(); }
            catch (Exception e) { Debug.LogException(e); more = false; }
            if (m_done) return;
            if (!more) { Finish(); return; }
            object y = m_routine.Current;
            m_wait = y;
            m_child = null;
            m_yieldFrame = Time.frameCount;
            WaitForSeconds w = y as WaitForSeconds;
            if (w != null) m_resumeAt = Time.time + w.m_Seconds;
            Coroutine c = y as Coroutine;
            if (c != null)
            {
                if (c.m_done) { m_wait = null; return; }
                m_child = c; c.m_parent = this;
                return;
            }
            IEnumerator e2 = y as IEnumerator;
            if (e2 != null && !(y is CustomYieldInstruction))
            {
                Coroutine n = PlayerLoop.Start(m_owner, e2, null);
                n.m_implicit = true;
                m_wait = n;
                if (!n.m_done) { m_child = n; n.m_parent = this; }
                else m_wait = null;
            }
        }

        void Finish()
        {
            m_done = true;
            Coroutine p = m_parent;
            if (p != null && !p.m_done && p.m_child == this) { p.m_child = null; p.Step(); }
        }

        /// <summary>Whether the coroutine may go on in the update phase of this frame.</summary>
        internal bool Ready()
        {
            if (m_done || m_child != null) return false;
            if (Time.frameCount <= m_yieldFrame) return false;
            object y = m_wait;
            if (y is WaitForEndOfFrame) return false;
            WaitForSeconds w = y as WaitForSeconds;
            if (w != null) return Time.time >= m_resumeAt - 1e-5f;
            AsyncOperation a = y as AsyncOperation;
            if (a != null) return a.isDone;
            CustomYieldInstruction cy = y as CustomYieldInstruction;
            if (cy != null)
            {
                bool keep;
                try { keep = cy.keepWaiting; } catch (Exception e) { Debug.LogException(e); keep = false; }
                return !keep;
            }
            return true;
        }
    }
}
