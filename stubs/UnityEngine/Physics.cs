// Part of the Unity engine stand-in: colliders as boxes, Physics.RaycastAll with layer masks, trigger enter between colliders.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
    public partial class Collider : Component
    {
        public bool m_enabled = true;
        public bool isTrigger;
        public bool enabled { get { return m_enabled; } set { m_enabled = value; } }
        /// <summary>The world-space box around the collider.</summary>
        public virtual Bounds bounds { get { Vector3 s = transform.lossyScale; return new Bounds(transform.position, new Vector3(Math.Abs(s.x), Math.Abs(s.y), Math.Abs(s.z))); } }
        internal bool Live { get { return m_enabled && !m_destroyed && gameObject.activeInHierarchy; } }
    }

    public partial class BoxCollider : Collider
    {
        public Vector3 center = Vector3.zero;
        public Vector3 size = Vector3.one;
        public override Bounds bounds
        {
            get
            {
                Vector3 h = size * 0.5f;
                Bounds b = new Bounds(transform.TransformPoint(center - h), Vector3.zero);
                for (int i = 1; i < 8; i++)
                    b.Encapsulate(transform.TransformPoint(center + new Vector3((i & 1) != 0 ? h.x : -h.x, (i & 2) != 0 ? h.y : -h.y, (i & 4) != 0 ? h.z : -h.z)));
                return b;
            }
        }
    }
    public partial class SphereCollider : Collider
    {
        public Vector3 center = Vector3.zero;
        public float radius = 0.5f;
        public override Bounds bounds { get { Vector3 s = transform.lossyScale; float r = radius * Math.Max(Math.Abs(s.x), Math.Max(Math.Abs(s.y), Math.Abs(s.z))); return new Bounds(transform.TransformPoint(center), Vector3.one * 2f * r); } }
    }

    public static partial class Physics
    {
        public const int DefaultRaycastLayers = -5;
        internal static readonly HashSet<KeyValuePair<Collider, Collider>> s_pairs = new HashSet<KeyValuePair<Collider, Collider>>();

        static List<Collider> LiveColliders()
        {
            List<Collider> r = new List<Collider>();
            foreach (GameObject g in GameObject.AllLive())
            {
                if (!g.activeInHierarchy) continue;
                foreach (Component c in g.m_components) if (c is Collider && ((Collider)c).Live) r.Add((Collider)c);
            }
            return r;
        }
        public static RaycastHit[] RaycastAll(Vector3 origin, Vector3 direction, float maxDistance) { return RaycastAll(new Ray(origin, direction), maxDistance, DefaultRaycastLayers); }
        public static RaycastHit[] RaycastAll(Ray ray, float maxDistance, int layerMask)
        {
            List<RaycastHit> hits = new List<RaycastHit>();
            foreach (Collider c in LiveColliders())
            {
                if ((layerMask & (1 << c.gameObject.layer)) == 0) continue;
                // as in Unity, a collider the ray starts inside (a bullet's own, its ray cast down from it) is not hit
                float d;
                // The stub tests the ray only against the collider's axis-aligned bounds, while
                // Unity tests the real shape of the collider.
                if (!c.bounds.IntersectRay(ray, out d) || d == 0 || d > maxDistance) continue;
                // The stub reports the reverse of the ray as the normal, while Unity reports the
                // surface normal at the hit point.
                hits.Add(new RaycastHit { m_Collider = c, point = ray.GetPoint(d), distance = d, normal = -ray.direction });
            }
            return hits.ToArray();
        }

        /// <summary>OnTriggerEnter/OnTriggerExit for each pair of overlapping colliders of which one is a trigger.</summary>
        internal static void RunTriggers()
        {
            List<Collider> all = LiveColliders();
            HashSet<KeyValuePair<Collider, Collider>> now = new HashSet<KeyValuePair<Collider, Collider>>();
            foreach (Collider t in all)
            {
                if (!t.isTrigger) continue;
                Bounds tb = t.bounds;
                foreach (Collider o in all)
                {
                    if (o == t || o.gameObject == t.gameObject || (o.isTrigger && o.GetInstanceID() < t.GetInstanceID())) continue;
                    if (!tb.Intersects(o.bounds) || !Overlaps(t, o) || !Overlaps(o, t)) continue;
                    KeyValuePair<Collider, Collider> p = new KeyValuePair<Collider, Collider>(t, o);
                    now.Add(p);
                    if (s_pairs.Contains(p)) continue;
                    Send(t.gameObject, "OnTriggerEnter", o);
                    Send(o.gameObject, "OnTriggerEnter", t);
                }
            }
            foreach (KeyValuePair<Collider, Collider> p in s_pairs)
                if (!now.Contains(p) && p.Key && p.Value && p.Key.Live && p.Value.Live)
                {
                    Send(p.Key.gameObject, "OnTriggerExit", p.Value);
                    Send(p.Value.gameObject, "OnTriggerExit", p.Key);
                }
            s_pairs.Clear();
            s_pairs.UnionWith(now);
        }
        // a box turned off the world's axes (a beam across the screen) meets what overlaps it in its own frame, not all its bounds hold
        static bool Overlaps(Collider a, Collider b)
        {
            BoxCollider box = a as BoxCollider;
            if (box == null) return true;
            Bounds ob = b.bounds, local = new Bounds(box.transform.InverseTransformPoint(ob.min), Vector3.zero);
            for (int i = 1; i < 8; i++)
                local.Encapsulate(box.transform.InverseTransformPoint(new Vector3((i & 1) != 0 ? ob.max.x : ob.min.x, (i & 2) != 0 ? ob.max.y : ob.min.y, (i & 4) != 0 ? ob.max.z : ob.min.z)));
            return local.Intersects(new Bounds(box.center, box.size));
        }
        static void Send(GameObject g, string msg, Collider other)
        {
            if (!g || !g.activeInHierarchy) return;
            foreach (Component c in g.m_components.ToArray())
            {
                MonoBehaviour mb = c as MonoBehaviour;
                // Disabled behaviours get no trigger messages here, while Unity sends trigger
                // events to disabled MonoBehaviours as well.
                if (mb != null && !mb.m_destroyed && mb.enabled) Messages.Call(mb, msg, other, true);
            }
        }
    }
}
