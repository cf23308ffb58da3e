// Part of the Unity engine stand-in: Transform (hierarchy, Find by path, local and world pose).
using System;
using System.Collections;
using System.Collections.Generic;

namespace UnityEngine
{
    public enum Space { World = 0 }

    public partial class Transform : Component, IEnumerable
    {
        internal Transform m_parent;
        internal readonly List<Transform> m_children = new List<Transform>();
        internal Vector3 m_localPosition = Vector3.zero;
        internal Quaternion m_localRotation = Quaternion.identity;
        internal Vector3 m_localScale = Vector3.one;

        internal Transform() { }

        public Transform parent { get { return m_parent; } set { SetParent(value, true); } }
        public void SetParent(Transform p) { SetParent(p, true); }
        public void SetParent(Transform p, bool worldPositionStays)
        {
            if (p == m_parent) return;
            for (Transform a = p; a != null; a = a.m_parent) if (a == this) { Debug.LogError("SetParent: would make a loop"); return; }
            Vector3 wp = position; Quaternion wr = rotation; Vector3 ws = lossyScale;
            if (m_parent != null) m_parent.m_children.Remove(this);
            m_parent = p;
            if (p != null) p.m_children.Add(this);
            if (worldPositionStays)
            {
                position = wp; rotation = wr;
                Vector3 ps = p == null ? Vector3.one : p.lossyScale;
                m_localScale = new Vector3(Div(ws.x, ps.x), Div(ws.y, ps.y), Div(ws.z, ps.z));
            }
            if (gameObject != null && !gameObject.m_building) gameObject.RefreshActive(true);
        }
        static float Div(float a, float b) { return b == 0f ? 0f : a / b; }

        public Transform root { get { Transform t = this; while (t.m_parent != null) t = t.m_parent; return t; } }
        public int childCount { get { return m_children.Count; } }
        public Transform GetChild(int index) { return m_children[index]; }
        public IEnumerator GetEnumerator() { return new List<Transform>(m_children).GetEnumerator(); }

        /// <summary>A child by slash path of exact names; inactive children are found too.</summary>
        public Transform Find(string path)
        {
            if (path == null) return null;
            Transform t = this;
            foreach (string part in path.Split('/'))
            {
                if (part.Length == 0) continue;
                Transform next = null;
                foreach (Transform c in t.m_children) if (c.name == part && !c.m_destroyed) { next = c; break; }
                if (next == null) return null;
                t = next;
            }
            return t;
        }

        public Vector3 localPosition { get { return m_localPosition; } set { m_localPosition = value; } }
        public Quaternion localRotation { get { return m_localRotation; } set { m_localRotation = value; } }
        public Vector3 localScale { get { return m_localScale; } set { m_localScale = value; } }
        public Vector3 localEulerAngles { get { return m_localRotation.eulerAngles; } set { m_localRotation = Quaternion.Euler(value); } }

        public Vector3 position
        {
            get { return m_parent == null ? m_localPosition : m_parent.TransformPoint(m_localPosition); }
            set { m_localPosition = m_parent == null ? value : m_parent.InverseTransformPoint(value); }
        }
        public Quaternion rotation
        {
            get { return m_parent == null ? m_localRotation : m_parent.rotation * m_localRotation; }
            set { m_localRotation = m_parent == null ? value : Quaternion.Inverse(m_parent.rotation) * value; }
        }
        public Vector3 eulerAngles { get { return rotation.eulerAngles; } set { rotation = Quaternion.Euler(value); } }
        /// <summary>
        /// This multiplies scales down the chain and ignores rotation, so under a rotated parent
        /// with uneven scale it can differ from Unity's lossyScale, which takes rotation into
        /// account.
        /// </summary>
        public Vector3 lossyScale
        {
            get { return m_parent == null ? m_localScale : Vector3.Scale(m_parent.lossyScale, m_localScale); }
        }
        public Vector3 up { get { return rotation * Vector3.up; } }

        public Vector3 TransformPoint(Vector3 p)
        {
            Vector3 v = m_localPosition + m_localRotation * Vector3.Scale(m_localScale, p);
            return m_parent == null ? v : m_parent.TransformPoint(v);
        }
        public Vector3 InverseTransformPoint(Vector3 p)
        {
            Vector3 v = m_parent == null ? p : m_parent.InverseTransformPoint(p);
            v = Quaternion.Inverse(m_localRotation) * (v - m_localPosition);
            return new Vector3(Div(v.x, m_localScale.x), Div(v.y, m_localScale.y), Div(v.z, m_localScale.z));
        }
        public Vector3 TransformDirection(Vector3 d) { return rotation * d; }
        public void Translate(Vector3 t, Space relativeTo)
        {
            if (relativeTo == Space.World) position = position + t;
            else position = position + TransformDirection(t);
        }
    }
}
