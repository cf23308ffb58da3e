/*
 * On Start, logs an error and stops if no AppConfig is set in the inspector. Otherwise it loads
 * the static config from Resources, caches each listed font, adds the local loader and native
 * interface components, then starts the facade and initialises Global.
 */
using UnityEngine;

namespace LuaFramework {
    public class Main : MonoBehaviour {
        public AppConfig appConfig;

        void Start() {
            if (appConfig == null)
            {
                Debug.LogError("appconfig not set");
                return;
            }
            AppConfig.appConfig = Resources.Load<AppConfig>("appConfig");
            // Font names are read from the inspector config, and each one is loaded as Font/<name>
            // under a Resources folder.
            for (int i = 0; i < appConfig.cacheFonts.Length; i++)
            {
                Util.AddCacheFont(Resources.Load<Font>(string.Format("Font/{0}",appConfig.cacheFonts[i])));
            }
            gameObject.AddComponent<LocalResLoaderImpl>();
            gameObject.AddComponent<NativeInterface>();
            AppFacade.Instance.StartUp();   //启动游戏
            Global.Instance.Init();
        }
    }
}
