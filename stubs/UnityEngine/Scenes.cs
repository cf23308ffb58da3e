// Part of the Unity engine stand-in: scenes (Resources/Scenes/<name>.prefab), UnityAction, and the namespaces files only import.
using System;
using System.Collections.Generic;
using UnityEngine.Events;

namespace UnityEngine.Events
{
    public delegate void UnityAction();
    public delegate void UnityAction<T0>(T0 arg0);
    public delegate void UnityAction<T0, T1>(T0 arg0, T1 arg1);
    public delegate void UnityAction<T0, T1, T2>(T0 arg0, T1 arg1, T2 arg2);

    public partial class UnityEvent
    {
        readonly List<UnityAction> m_calls = new List<UnityAction>();
        public void Invoke() { foreach (UnityAction a in m_calls.ToArray()) a(); }
    }
}

namespace UnityEngine.SceneManagement
{
    public enum LoadSceneMode { Single = 0 }

    public partial struct Scene
    {
        internal string m_name;
        internal int m_index;
        public string name { get { return m_name; } }
    }

    /// <summary>Loading a scene destroys the roots not kept by DontDestroyOnLoad and instantiates Resources/Scenes/&lt;name&gt;.prefab.</summary>
    public static partial class SceneManager
    {
        static Scene s_active = new Scene { m_name = "", m_index = 0 };
        static int s_count;
        public static event UnityAction<Scene, LoadSceneMode> sceneLoaded;
        public static event UnityAction<Scene> sceneUnloaded;
        public static event UnityAction<Scene, Scene> activeSceneChanged;
        internal static void Reset() { s_active = new Scene { m_name = "", m_index = 0 }; }
        public static void LoadScene(string sceneName) { LoadScene(sceneName, LoadSceneMode.Single); }
        /// <summary>Inside a frame the load happens at its end, as in Unity; outside one, at once.</summary>
        public static void LoadScene(string sceneName, LoadSceneMode mode)
        {
            if (PlayerLoop.s_inFrame) { PlayerLoop.s_endOfFrame.Add(() => LoadNow(sceneName, mode)); return; }
            LoadNow(sceneName, mode);
        }
        static void LoadNow(string sceneName, LoadSceneMode mode)
        {
            GameObject view = Resources.Load<GameObject>("Scenes/" + sceneName);
            if (view == null) { Debug.LogError("Scene '" + sceneName + "' couldn't be loaded: no Resources/Scenes/" + sceneName + ".prefab"); return; }
            Scene old = s_active;
            if (mode == LoadSceneMode.Single)
            {
                foreach (GameObject g in GameObject.AllLive())
                    if (g.transform.parent == null && !g.m_dontDestroy) g.DoDestroy();
                if (sceneUnloaded != null && old.m_name != "") sceneUnloaded(old);
            }
            s_active = new Scene { m_name = sceneName, m_index = ++s_count };
            Time.LevelLoaded();
            // as Unity: every root of the scene exists before the first Awake/OnEnable runs
            foreach (GameObject g in ViewLoader.Roots(view)) g.RefreshActive(true);
            if (sceneLoaded != null) sceneLoaded(s_active, mode);
            if (activeSceneChanged != null && mode == LoadSceneMode.Single) activeSceneChanged(old, s_active);
        }
        public static AsyncOperation LoadSceneAsync(string sceneName) { return LoadSceneAsync(sceneName, LoadSceneMode.Single); }
        /// <summary>The load happens at the start of the next frame; the operation is done then.</summary>
        public static AsyncOperation LoadSceneAsync(string sceneName, LoadSceneMode mode)
        {
            AsyncOperation op = new AsyncOperation();
            op.m_progress = 0.9f;
            PlayerLoop.Post(() => { LoadNow(sceneName, mode); op.Complete(); });
            return op;
        }
    }
}

namespace UnityEngine.EventSystems { internal class NamespacePlaceholder { } }
namespace UnityEngine.UI { internal class NamespacePlaceholder { } }
namespace UnityEngine.Video { internal class NamespacePlaceholder { } }
namespace UnityEditor { internal class NamespacePlaceholder { } }
