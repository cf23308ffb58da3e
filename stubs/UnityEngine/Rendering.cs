// Part of the Unity engine stand-in: Camera (fixed screen projection), renderers, Material property bag, blank art types.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
    public partial class Camera : Behaviour
    {
        public delegate void CameraCallback(Camera cam);

        public float fieldOfView = 60f;
        public bool orthographic;
        public float orthographicSize = 5f;
        public float nearClipPlane = 0.3f;
        public int cullingMask = -1;
        public float depth;
        public Rect rect = new Rect(0, 0, 1, 1);

        /// <summary>The first enabled, active camera tagged MainCamera or on an object named "Main Camera".</summary>
        public static Camera main
        {
            get
            {
                Camera named = null;
                foreach (Camera c in allCameras)
                {
                    // Unity's Camera.main returns only a camera tagged MainCamera; the fallback to
                    // an object named "Main Camera" exists only in this stub.
                    if (c.gameObject.tag == "MainCamera") return c;
                    if (named == null && c.gameObject.name == "Main Camera") named = c;
                }
                return named;
            }
        }
        public static Camera[] allCameras
        {
            get
            {
                List<Camera> r = new List<Camera>();
                foreach (GameObject g in GameObject.AllLive())
                    if (g.activeInHierarchy)
                        foreach (Component c in g.m_components) if (c is Camera && !c.m_destroyed && ((Camera)c).enabled) r.Add((Camera)c);
                return r.ToArray();
            }
        }
        public int pixelWidth { get { return (int)(Screen.width * rect.width); } }
        public int pixelHeight { get { return (int)(Screen.height * rect.height); } }
        /// <summary>
        /// The setter ignores its value, while in Unity a set aspect overrides the screen ratio
        /// until ResetAspect is called.
        /// </summary>
        public float aspect { get { return Screen.height == 0 ? 1f : (float)pixelWidth / pixelHeight; } set { } }

        float HalfHeight(float depthZ) { return orthographic ? orthographicSize : (float)Math.Tan(fieldOfView * 0.5f * Mathf.Deg2Rad) * depthZ; }

        public Vector3 WorldToViewportPoint(Vector3 p)
        {
            Vector3 v = Quaternion.Inverse(transform.rotation) * (p - transform.position);
            float h = HalfHeight(v.z), w = h * aspect;
            if (h == 0f) return new Vector3(0.5f, 0.5f, v.z);
            return new Vector3(v.x / w * 0.5f + 0.5f, v.y / h * 0.5f + 0.5f, v.z);
        }
        public Vector3 ViewportToWorldPoint(Vector3 vp)
        {
            float h = HalfHeight(vp.z), w = h * aspect;
            Vector3 local = new Vector3((vp.x - 0.5f) * 2f * w, (vp.y - 0.5f) * 2f * h, vp.z);
            return transform.position + transform.rotation * local;
        }
        public Vector3 WorldToScreenPoint(Vector3 p)
        {
            Vector3 v = WorldToViewportPoint(p);
            return new Vector3(Screen.width * rect.x + v.x * pixelWidth, Screen.height * rect.y + v.y * pixelHeight, v.z);
        }
        public Vector3 ScreenToWorldPoint(Vector3 s) { return ViewportToWorldPoint(ScreenToViewportPoint(s)); }
        public Vector3 ScreenToViewportPoint(Vector3 s)
        {
            return new Vector3((s.x - Screen.width * rect.x) / pixelWidth, (s.y - Screen.height * rect.y) / pixelHeight, s.z);
        }
        public Ray ScreenPointToRay(Vector3 s) { return ViewportPointToRay(ScreenToViewportPoint(s)); }
        public Ray ViewportPointToRay(Vector3 vp)
        {
            Vector3 near = ViewportToWorldPoint(new Vector3(vp.x, vp.y, nearClipPlane));
            if (orthographic) return new Ray(near, transform.rotation * Vector3.forward);
            Vector3 far = ViewportToWorldPoint(new Vector3(vp.x, vp.y, nearClipPlane + 1f));
            return new Ray(near, far - near);
        }
    }

    public partial class Light : Behaviour
    {
        public Texture cookie;
    }

    public partial class Renderer : Component
    {
        public Material m_shared;
        Material m_instance;
        public Material[] m_sharedMaterials;
        Material[] m_instances;
        public bool enabled = true;
        public Material sharedMaterial { get { return m_shared ?? (m_sharedMaterials != null && m_sharedMaterials.Length > 0 ? m_sharedMaterials[0] : null); } set { m_shared = value; m_instance = null; } }
        /// <summary>This renderer's own copy of its material, made on first use.</summary>
        public Material material
        {
            get
            {
                // The copy keeps the shared material's name here, while Unity adds " (Instance)"
                // to the name of the copy it makes.
                if (m_instance == null) { Material s = sharedMaterial; m_instance = s == null ? new Material((Shader)null) : new Material(s); }
                return m_instance;
            }
            set { m_instance = value; m_shared = value; }
        }
        public Material[] sharedMaterials { get { return m_sharedMaterials ?? (m_shared == null ? new Material[0] : new Material[] { m_shared }); } set { m_sharedMaterials = value; m_instances = null; } }
        public Material[] materials
        {
            get
            {
                if (m_instances == null)
                {
                    Material[] s = sharedMaterials;
                    m_instances = new Material[s.Length];
                    for (int i = 0; i < s.Length; i++) m_instances[i] = s[i] == null ? null : new Material(s[i]);
                }
                return m_instances;
            }
            set { m_instances = value; m_sharedMaterials = value; }
        }
    }
    public partial class SkinnedMeshRenderer : Renderer { }
    public partial class SpriteRenderer : Renderer
    {
        public Sprite sprite;
    }

    public partial class Shader : Object
    {
        /// <summary>
        /// The stub makes a new shader for any name, while Unity's Shader.Find returns null when no
        /// shader has that name.
        /// </summary>
        public static Shader Find(string name) { return new Shader { name = name }; }
    }

    /// <summary>A material is a bag of named properties.</summary>
    public partial class Material : Object
    {
        readonly Dictionary<string, object> m_props = new Dictionary<string, object>();
        public Shader shader;
        public int renderQueue = 2000;
        public Material(Shader shader) { this.shader = shader; }
        public Material(Material source)
        {
            name = source.name; shader = source.shader; renderQueue = source.renderQueue;
            foreach (KeyValuePair<string, object> kv in source.m_props) m_props[kv.Key] = kv.Value;
        }
        T Get<T>(string n, T d) { object v; return m_props.TryGetValue(n, out v) && v is T ? (T)v : d; }
        public Color GetColor(string n) { return Get(n, Color.white); }
        public void SetColor(string n, Color c) { m_props[n] = c; }
        public Texture GetTexture(string n) { return Get<Texture>(n, null); }
        public void SetTexture(string n, Texture t) { m_props[n] = t; }
        public Vector2 GetTextureOffset(string n) { return Get(n + "_ST_offset", Vector2.zero); }
        public void SetTextureOffset(string n, Vector2 v) { m_props[n + "_ST_offset"] = v; }
        public Texture mainTexture { get { return GetTexture("_MainTex"); } set { SetTexture("_MainTex", value); } }
        public Vector2 mainTextureOffset { get { return GetTextureOffset("_MainTex"); } set { SetTextureOffset("_MainTex", value); } }
        internal override Object CloneAsset() { return new Material(this); }
    }

    public partial class Texture : Object
    {
        public int width = 1, height = 1;
    }
    public partial class Texture2D : Texture
    {
    }

    public partial class Sprite : Object
    {
    }

    public partial class Font : Object
    {
        public delegate void FontTextureRebuildCallback();
        public Material material;
        public Font() { }
    }

    /// <summary>The legacy GUITexture the health bars use.</summary>
    public partial class GUITexture : Behaviour
    {
        public Rect pixelInset;
    }
}
