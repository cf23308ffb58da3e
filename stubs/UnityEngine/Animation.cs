// Part of the Unity engine stand-in: Animator (a small state machine), Animation, AudioSource/AudioClip, ParticleSystem and its modules.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
    public partial struct AnimatorStateInfo
    {
        internal string m_name;
        internal float m_time;
        internal float m_length;
        public float normalizedTime { get { return m_time; } }
        /// <summary>
        /// Always false in this stub, whereas Unity reports whether the current state's motion
        /// loops.
        /// </summary>
        public bool loop { get { return false; } }
        /// <summary>A state's tag is its short name ("hit" parameters lead to the "beHit" state).</summary>
        public bool IsTag(string tag) { return m_name != null && ShortName(m_name) == tag; }
        static string ShortName(string n) { if (n == null) return ""; int i = n.LastIndexOf('.'); return i < 0 ? n : n.Substring(i + 1); }
    }

    public partial class RuntimeAnimatorController : Object { }

    /// <summary>
    /// The current state follows the bool parameters (dead wins, then attack, attack2, hit as "beHit", provoke, swim;
    /// none true gives "swim"), or the state last given to Play. normalizedTime grows by speed * dt / clipLength.
    /// </summary>
    public partial class Animator : Behaviour
    {
        static readonly Dictionary<int, string> s_names = new Dictionary<int, string>();
        static readonly string[] s_order = { "dead", "attack", "attack2", "hit", "provoke", "swim" };
        readonly Dictionary<string, object> m_params = new Dictionary<string, object>();
        public float speed = 1f;
        public float clipLength = 1f;
        public string defaultState = "swim";
        string m_played;
        string m_state;
        float m_time;

        public static int StringToHash(string name)
        {
            unchecked
            {
                int h = (int)2166136261;
                foreach (char c in name) h = (h ^ c) * 16777619;
                lock (s_names) s_names[h] = name;
                return h;
            }
        }
        static string NameOf(int hash) { string n; lock (s_names) return s_names.TryGetValue(hash, out n) ? n : hash.ToString(); }

        string BoolState()
        {
            foreach (string p in s_order)
            {
                object v;
                if (m_params.TryGetValue(p, out v) && v is bool && (bool)v) return p == "hit" ? "beHit" : p;
            }
            return null;
        }
        string Current()
        {
            string b = BoolState();
            if (b == "dead") return b;
            if (m_played != null) return m_played;
            return b ?? defaultState;
        }
        void Follow()
        {
            string s = Current();
            if (s != m_state) { m_state = s; m_time = 0f; }
        }

        /// <summary>
        /// A name that was never set is simply added here, where Unity logs that the parameter does
        /// not exist and changes nothing. A changed bool also drops any state chosen by Play, so
        /// the bool order decides the state again.
        /// </summary>
        public void SetBool(string name, bool value)
        {
            if (m_params.ContainsKey(name) && GetBool(name) == value) return;
            m_params[name] = value;
            m_played = null;
            Follow();
        }
        public bool GetBool(string name) { object v; return m_params.TryGetValue(name, out v) && v is bool && (bool)v; }
        /// <summary>
        /// The layer argument is ignored, so one state stands for the whole Animator, unlike Unity,
        /// where each layer plays its own state.
        /// </summary>
        public void Play(string stateName, int layer, float normalizedTime) { m_played = stateName; m_state = stateName; m_time = float.IsNegativeInfinity(normalizedTime) ? 0f : normalizedTime; }
        public void Play(int stateNameHash) { Play(NameOf(stateNameHash), -1, 0f); }
        public void Play(int stateNameHash, int layer, float normalizedTime) { Play(NameOf(stateNameHash), layer, normalizedTime); }

        /// <summary>
        /// layerIndex is ignored as well, so every layer gets the same state, whereas Unity answers
        /// for the layer asked.
        /// </summary>
        public AnimatorStateInfo GetCurrentAnimatorStateInfo(int layerIndex)
        {
            if (m_state == null) Follow();
            return new AnimatorStateInfo { m_name = m_state, m_time = m_time, m_length = clipLength };
        }
        public void Update(float deltaTime) { Follow(); m_time += deltaTime * speed / Math.Max(clipLength, 1e-4f); }
        internal override void Tick(float dt) { Update(dt); }
    }

    public partial class AnimationClip : Object { public float length = 1f; }

    public partial class Animation : Behaviour
    {
        public AnimationClip clip;
        float m_left;
        /// <summary>
        /// Always returns true, and with no clip it runs for one second, unlike Unity, where Play
        /// returns false when there is no clip to play.
        /// </summary>
        public bool Play() { m_left = clip == null ? 1f : clip.length; return true; }
        internal override void Tick(float dt) { if (m_left > 0f) m_left -= dt; }
    }

    public partial class AudioClip : Object
    {
        public delegate void PCMReaderCallback(float[] data);
        public delegate void PCMSetPositionCallback(int position);
        /// <summary>Placeholder clips last this long.</summary>
        public float length = 30f;
        public int frequency = 44100;
        public int channels = 2;
        public static AudioClip Create(string name, int lengthSamples, int channels, int frequency, bool stream)
        {
            return new AudioClip { name = name, length = (float)lengthSamples / Math.Max(1, frequency), channels = channels, frequency = frequency };
        }
    }

    public partial class AudioSource : Behaviour
    {
        public AudioClip clip;
        public float volume = 1f;
        public float pitch = 1f;
        public bool loop;
        public bool mute;
        public bool playOnAwake = true;
        public float time;
        bool m_playing;
        /// <summary>Every one-shot played, for tests.</summary>
        public readonly List<AudioClip> oneShots = new List<AudioClip>();
        public bool isPlaying { get { return m_playing && clip != null && (loop || time < clip.length); } }
        public void Play() { m_playing = true; time = 0f; }
        public void Stop() { m_playing = false; time = 0f; }
        /// <summary>
        /// Only records the clip: nothing plays, volumeScale is ignored, and isPlaying and time
        /// stay as they were. Unity plays the clip with its volume scaled by volumeScale.
        /// </summary>
        public void PlayOneShot(AudioClip c, float volumeScale) { if (c != null) oneShots.Add(c); }
        internal override void OnActivated() { if (playOnAwake && clip != null && enabled) Play(); }
        internal override void Tick(float dt)
        {
            if (!m_playing || clip == null) return;
            time += dt * Math.Abs(pitch);
            if (time >= clip.length) { if (loop) time -= clip.length; else m_playing = false; }
        }
    }

    public enum ParticleSystemSimulationSpace { }
    public enum ParticleSystemCustomData { }
    public enum ParticleSystemCustomDataMode { Disabled = 0 }
    public enum ParticleSystemOverlapAction { }
    public enum ParticleSystemGameObjectFilter { }

    public partial class ParticleSystemForceField : Behaviour { }

    /// <summary>Plays for its duration (unless looping); the modules are plain value holders.</summary>
    public partial class ParticleSystem : Component
    {
        public float duration = 1f;
        public bool loop;
        public bool playOnAwake = true;
        public float startSize = 1f;
        public float startLifetime = 1f;
        public float playbackSpeed = 1f;
        bool m_playing, m_paused;
        float m_elapsed;
        public bool isPlaying { get { return m_playing && !m_paused; } }

        ParticleSystem[] Tree(bool withChildren) { return withChildren ? GetComponentsInChildren<ParticleSystem>() : new ParticleSystem[] { this }; }
        public void Play() { Play(true); }
        public void Play(bool withChildren) { foreach (ParticleSystem p in Tree(withChildren)) { p.m_playing = true; p.m_paused = false; p.m_elapsed = 0f; } }
        internal override void OnActivated() { if (playOnAwake) { m_playing = true; m_paused = false; m_elapsed = 0f; } }
        internal override void OnDeactivated() { m_playing = false; }
        internal override void Tick(float dt)
        {
            if (!m_playing || m_paused) return;
            m_elapsed += dt * playbackSpeed;
            if (!loop && m_elapsed >= duration + startLifetime) m_playing = false;
        }

        public partial struct MinMaxCurve
        {
            public float constant;
            public MinMaxCurve(float constant) { this.constant = constant; }
            public static implicit operator MinMaxCurve(float c) { return new MinMaxCurve(c); }
        }
        public partial struct MinMaxGradient
        {
            public Color color;
            public MinMaxGradient(Color color) { this.color = color; }
            public static implicit operator MinMaxGradient(Color c) { return new MinMaxGradient(c); }
        }
        public partial struct MainModule
        {
            readonly ParticleSystem m_ps;
            public bool loop { get { return m_ps.loop; } set { m_ps.loop = value; } }
        }
        public partial struct VelocityOverLifetimeModule
        {
            /// <summary>
            /// These module structs hold their settings in the struct value itself, so a setting
            /// made on one copy is not seen through another. In Unity a module is a handle onto its
            /// ParticleSystem, and setting a property on any copy changes the system.
            /// </summary>
            public bool enabled { get; set; }
            public MinMaxCurve x { get; set; } public MinMaxCurve y { get; set; } public MinMaxCurve z { get; set; }
            public float xMultiplier { get; set; } public float yMultiplier { get; set; } public float zMultiplier { get; set; }
            public MinMaxCurve orbitalX { get; set; } public MinMaxCurve orbitalY { get; set; } public MinMaxCurve orbitalZ { get; set; }
            public float orbitalXMultiplier { get; set; } public float orbitalYMultiplier { get; set; } public float orbitalZMultiplier { get; set; }
            public MinMaxCurve orbitalOffsetX { get; set; } public MinMaxCurve orbitalOffsetY { get; set; } public MinMaxCurve orbitalOffsetZ { get; set; }
            public float orbitalOffsetXMultiplier { get; set; } public float orbitalOffsetYMultiplier { get; set; } public float orbitalOffsetZMultiplier { get; set; }
            public MinMaxCurve radial { get; set; } public float radialMultiplier { get; set; }
            public MinMaxCurve speedModifier { get; set; } public float speedModifierMultiplier { get; set; }
            public ParticleSystemSimulationSpace space { get; set; }
        }
        public partial struct LimitVelocityOverLifetimeModule
        {
            public bool enabled { get; set; }
            public MinMaxCurve limitX { get; set; } public MinMaxCurve limitY { get; set; } public MinMaxCurve limitZ { get; set; }
            public float limitXMultiplier { get; set; } public float limitYMultiplier { get; set; } public float limitZMultiplier { get; set; }
            public MinMaxCurve limit { get; set; } public float limitMultiplier { get; set; }
            public MinMaxCurve drag { get; set; } public float dragMultiplier { get; set; }
            public float dampen { get; set; }
            public bool separateAxes { get; set; }
            public ParticleSystemSimulationSpace space { get; set; }
            public bool multiplyDragByParticleSize { get; set; }
            public bool multiplyDragByParticleVelocity { get; set; }
        }
        public partial struct RotationOverLifetimeModule
        {
            public bool enabled { get; set; }
            public MinMaxCurve x { get; set; } public MinMaxCurve y { get; set; } public MinMaxCurve z { get; set; }
            public float xMultiplier { get; set; } public float yMultiplier { get; set; } public float zMultiplier { get; set; }
            public bool separateAxes { get; set; }
        }
        public partial struct TriggerModule
        {
            Component[] m_colliders;
            public bool enabled { get; set; }
            public ParticleSystemOverlapAction inside { get; set; }
            public ParticleSystemOverlapAction outside { get; set; }
            public ParticleSystemOverlapAction enter { get; set; }
            public ParticleSystemOverlapAction exit { get; set; }
            public float radiusScale { get; set; }
            public int maxColliderCount { get { return 6; } }
            public void SetCollider(int index, Component collider) { if (m_colliders == null) m_colliders = new Component[6]; m_colliders[index] = collider; }
            public Component GetCollider(int index) { return m_colliders == null ? null : m_colliders[index]; }
        }
        public partial struct ExternalForcesModule
        {
            List<ParticleSystemForceField> m_fields;
            List<ParticleSystemForceField> Fields { get { if (m_fields == null) m_fields = new List<ParticleSystemForceField>(); return m_fields; } }
            public bool enabled { get; set; }
            public float multiplier { get; set; }
            public ParticleSystemGameObjectFilter influenceFilter { get; set; }
            public int influenceCount { get { return m_fields == null ? 0 : m_fields.Count; } }
            public void AddInfluence(ParticleSystemForceField field) { Fields.Add(field); }
            public void RemoveInfluence(int index) { Fields.RemoveAt(index); }
            public void RemoveInfluence(ParticleSystemForceField field) { Fields.Remove(field); }
            public void SetInfluence(int index, ParticleSystemForceField field) { Fields[index] = field; }
            public ParticleSystemForceField GetInfluence(int index) { return Fields[index]; }
            public bool IsAffectedBy(ParticleSystemForceField field) { return m_fields != null && m_fields.Contains(field); }
        }
        public partial struct CustomDataModule
        {
            Dictionary<ParticleSystemCustomData, object[]> m_data;
            object[] Slot(ParticleSystemCustomData s)
            {
                if (m_data == null) m_data = new Dictionary<ParticleSystemCustomData, object[]>();
                object[] d;
                if (!m_data.TryGetValue(s, out d)) m_data[s] = d = new object[] { ParticleSystemCustomDataMode.Disabled, 0, new MinMaxCurve[4], new MinMaxGradient() };
                return d;
            }
            public bool enabled { get; set; }
            public void SetMode(ParticleSystemCustomData stream, ParticleSystemCustomDataMode mode) { Slot(stream)[0] = mode; }
            public ParticleSystemCustomDataMode GetMode(ParticleSystemCustomData stream) { return (ParticleSystemCustomDataMode)Slot(stream)[0]; }
            public void SetVectorComponentCount(ParticleSystemCustomData stream, int count) { Slot(stream)[1] = count; }
            public int GetVectorComponentCount(ParticleSystemCustomData stream) { return (int)Slot(stream)[1]; }
            public void SetVector(ParticleSystemCustomData stream, int component, MinMaxCurve curve) { ((MinMaxCurve[])Slot(stream)[2])[component] = curve; }
            public MinMaxCurve GetVector(ParticleSystemCustomData stream, int component) { return ((MinMaxCurve[])Slot(stream)[2])[component]; }
            public void SetColor(ParticleSystemCustomData stream, MinMaxGradient gradient) { Slot(stream)[3] = gradient; }
            public MinMaxGradient GetColor(ParticleSystemCustomData stream) { return (MinMaxGradient)Slot(stream)[3]; }
        }
        public partial struct ColorOverLifetimeModule { public bool enabled { get; set; } public MinMaxGradient color { get; set; } }
        public partial struct ColorBySpeedModule { public bool enabled { get; set; } public MinMaxGradient color { get; set; } public Vector2 range { get; set; } }
    }
}
