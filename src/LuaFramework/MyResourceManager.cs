/*
 * Loads each module's asset bundles and Lua bundles, and serves assets from them. InitMudle
 * registers a MudleAssetBundleInfo in m_dicMudleAssetBundleInfo. In update mode it then chains
 * LoadMudleManifest and OnLoadMudleLuaBundle, reporting each stage through UpateProgress. Asset
 * requests resolve dependencies from the module's manifest and fetch missing bundles through
 * BatchAssetsLoader or from disk. They cache those bundles in the module's loadedAssetBundles,
 * then pick an asset by name and hand it to a C# delegate and a Lua function. When update mode is
 * off, assets come from localResLoader by editor path, and several paths throw for module names
 * that InitMudle never registered.
 */
using UnityEngine;
using UnityEngine.Networking;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System;
using System.Linq;
using LuaInterface;
using Object = UnityEngine.Object;

namespace LuaFramework
{
    /// <summary>
    /// 分模块加载assetbundle
    /// </summary>
    public class MyResourceManager : Manager
    {
        /// <summary>
        /// Taken from the same GameObject in Awake and used only by the local-mode paths;
        /// LoadLocalAsset and LoadAltas throw when it is missing.
        /// </summary>
        public LocalResLoaderInterface localResLoader;
        /// <summary>
        /// Keyed by module name. An entry exists from the moment InitMudle runs, before its
        /// manifest is loaded, and is removed again if the manifest download fails.
        /// </summary>
        public Dictionary<string, MudleAssetBundleInfo> m_dicMudleAssetBundleInfo = new Dictionary<string, MudleAssetBundleInfo>();

        /// <summary>
        /// Single listener slots: setting luaFuncProgress or csFunctionProgess replaces the earlier
        /// listener rather than adding one.
        /// </summary>
        private System.Action<MudleAssetBundleProgress> m_funcProgress;
        private LuaFunction m_lfuncProgress;
        /// <summary>
        /// One shared instance that UpateProgress overwrites on every report, so a listener that
        /// keeps the reference later sees newer values.
        /// </summary>
        private MudleAssetBundleProgress m_progress = new MudleAssetBundleProgress();

        public MyResourceManager()
        {
        }

        void Awake()
        {
            // When no such component is on this GameObject the field stays null, and local-mode
            // loads fail later.
            localResLoader = GetComponent<LocalResLoaderInterface>();
        }

        /// <summary>
        /// 加载模块
        /// </summary>
        /// <param name="mudleName">模块名</param>
        public void InitMudle(string mudleName)
        {
            // Progress always begins with LoadManifest. For a module that is already registered,
            // InitDone follows at once, even if an earlier call is still downloading that module's
            // manifest.
            MudleAssetBundleInfo mabInfo = null;
            UpateProgress(eLoadMudleResourceStat.LoadManifest);
            if (m_dicMudleAssetBundleInfo.TryGetValue(mudleName, out mabInfo))
            {
                UpateProgress(eLoadMudleResourceStat.InitDone);
                return;
            }

            // Registering before the coroutine starts means IsMudleLoaded already returns true,
            // and a repeated InitMudle returns early while loading is still in progress.
            mabInfo = new MudleAssetBundleInfo(mudleName);
            m_dicMudleAssetBundleInfo.Add(mudleName, mabInfo);
            // When update mode is off the coroutine never yields, so InitDone is reported before
            // InitMudle returns.
            StartCoroutine(LoadMudleManifest(mudleName));
        }

        public bool IsMudleLoaded(string mudle)
        {
            // True for any registered module, including one whose manifest or Lua bundles are
            // still loading.
            return m_dicMudleAssetBundleInfo.ContainsKey(mudle);
        }

        public LuaFunction luaFuncProgress
        {
            set { this.m_lfuncProgress = value; }
        }

        public System.Action<MudleAssetBundleProgress> csFunctionProgess
        {
            set { this.m_funcProgress = value; }
        }

        public void Close()
        {
            // Keys are copied first because UnLoadMudle removes entries from the dictionary, which
            // would break direct iteration; the Remove that follows then finds nothing left to
            // remove.
            List<string> loadedMudle = new List<string>(m_dicMudleAssetBundleInfo.Keys);
            for (int i = 0; i < loadedMudle.Count; i++)
            {
                UnLoadMudle(loadedMudle[i]);
                m_dicMudleAssetBundleInfo.Remove(loadedMudle[i]);
            }
        }

        public void UnLoadMudle(string mudle)
        {
            MudleAssetBundleInfo mabInfo = null;
            if (m_dicMudleAssetBundleInfo.TryGetValue(mudle, out mabInfo))
            {
                // Asset bundles are released first, then the Lua search bundles named in
                // luaAssetBundleList are removed from the Lua manager.
                mabInfo.UnLoadMudleAssets();
                m_dicMudleAssetBundleInfo.Remove(mudle);

                //清理Lua相关manager的搜索资源列表
                LuaManager luaManager = AppFacade.Instance.GetManager<LuaManager>(ManagerName.Lua);
                for (int i = 0; i < mabInfo.luaAssetBundleList.Count; i++)
                {
                    luaManager.RemoveSearchBundle(mabInfo.luaAssetBundleList[i]);
                }
            }
        }

        /// <summary>
        /// 读取模块里的manifest
        /// 
        /// </summary>
        /// <returns></returns>
        private IEnumerator LoadMudleManifest(string mudleName)
        {
            if (AppConfig.appConfig.updateMode)
            {
                // Indexing directly relies on InitMudle having registered the module before
                // starting this coroutine.
                MudleAssetBundleInfo mabInfo = m_dicMudleAssetBundleInfo[mudleName];

                UnityWebRequest download = UnityWebRequest.Get(mabInfo.GetManifestPath());
                yield return download.SendWebRequest();
                // On failure the coroutine stops, the module is unregistered so a later InitMudle
                // retries, and InitDone is not reported.
                if (download.isNetworkError || download.isHttpError)
                {
                    Debug.Log(download.error);
                    download.Dispose();
                    m_dicMudleAssetBundleInfo.Remove(mudleName);
                    yield break;
                }

                // The manifest bundle is kept in abManifest so that it stays loaded while
                // assetBundleManifest is used for dependency lookups.
                byte[] buff = (download.downloadHandler as DownloadHandlerBuffer).data;
                AssetBundle ab = AssetBundle.LoadFromMemory(buff);
                AssetBundleRequest request = ab.LoadAssetAsync("AssetBundleManifest", typeof(AssetBundleManifest));
                yield return request;

                m_dicMudleAssetBundleInfo[mudleName].abManifest = ab;
                m_dicMudleAssetBundleInfo[mudleName].assetBundleManifest = request.asset as AssetBundleManifest;

                download.Dispose();
            }

            // In update mode the Lua bundle stage reports InitDone; otherwise it is reported here.
            if (AppConfig.appConfig.updateMode)
            {
                LoadMudleLuaBundle(mudleName);
            }
            else
            {
                UpateProgress(eLoadMudleResourceStat.InitDone);
            }
        }

        public void LoadMudleLuaBundle(string mudleName)
        {
            StartCoroutine(OnLoadMudleLuaBundle(mudleName));
        }

        /// <summary>
        /// 读取模块lua bundle
        /// </summary>
        /// <returns></returns>
        private IEnumerator OnLoadMudleLuaBundle(string mudleName)
        {
            //读取lua bundle
            AppConfig appConfig = AppConfig.appConfig;
            // Both flags are required. Without luaBundleMode no Lua bundles are loaded, yet
            // InitDone is still reported.
            if (appConfig.updateMode && appConfig.luaBundleMode)
            {
                MudleAssetBundleInfo mabInfo = m_dicMudleAssetBundleInfo[mudleName];

                string luaPath = mabInfo.GetLuaBundleDir();
                // Lists the bundle files on local disk, then rewrites each path into a URL by
                // swapping Util.MudleRoot for Util.MudleRootUrl so that UnityWebRequest can fetch
                // it.
                string[] files = Directory.GetFiles(luaPath, "*" + AppConst.AssetBundleSuffix, SearchOption.TopDirectoryOnly);
                int count = files.Length;
                LuaManager luaMgr = AppFacade.Instance.GetManager<LuaManager>(ManagerName.Lua);
                for (int i = 0; i < count; i++)
                {
                    // Reports before each download, so with three files the listener sees 0/3, 1/3
                    // and 2/3, then InitDone rather than 3/3.
                    UpateProgress(eLoadMudleResourceStat.LoadLuaBundle, i, count);
                    string fileUrl = files[i].Replace(Util.MudleRoot, Util.MudleRootUrl);
                    UnityWebRequest download = UnityWebRequest.Get(fileUrl);
                    yield return download.SendWebRequest();
                    if (download.isNetworkError || download.isHttpError)
                    {
                        Debug.Log("OnLoadMudleLuaBundle download.error: " + download.error);
                        download.Dispose();
                        // A failed file is skipped and loading goes on with the next one, so the
                        // module can finish with only part of its Lua bundles.
                        continue;
                    }

                    //lua bundle的bytes要解密才能加载
                    byte[] bytes = (download.downloadHandler as DownloadHandlerBuffer).data;
                    // Decrypts the downloaded buffer in place before Unity parses it.
                    Util.DecryptBytes(bytes);
                    AssetBundle ab = AssetBundle.LoadFromMemory(bytes);
                    string fileName = Path.GetFileNameWithoutExtension(files[i]);
                    // Registered under the file name without its extension. The same name goes
                    // into luaAssetBundleList so that UnLoadMudle can remove it again.
                    luaMgr.AddSearchBundle(fileName, ab);

                    mabInfo.luaAssetBundleList.Add(fileName);

                    download.Dispose();
                }
            }

            UpateProgress(eLoadMudleResourceStat.InitDone);
        }

        public void LoadAssetPrefab(string mudle, string bundleName, string assetName, System.Action<object> onLoadFinish, LuaFunction lFunc)
        {
            // Loads as UnityEngine.Object, so the callback receives the asset with its own runtime
            // type.
            this.LoadAsset<Object>(mudle, bundleName, assetName, onLoadFinish, lFunc);
        }

        /// <summary>
        /// 加载模块内的资源
        /// </summary>
        /// <typeparam name="T"></typeparam>
        /// <param name="mudle">模块</param>
        /// <param name="bundleName">模块内的assetbundle</param>
        /// <param name="assetName">assetbundle里的asset</param>
        public void LoadAsset<T>(string mudle, string bundleName, string assetName, System.Action<object> onLoadFinish, LuaFunction lFunc) where T : Object
        {
            if (AppConfig.appConfig.updateMode)
            {
                // Throws KeyNotFoundException if InitMudle never registered the module. The bundle
                // key is built from bundleName: for example "UI/Login" becomes "ui/login" followed
                // by AppConst.AssetBundleSuffix.
                MudleAssetBundleInfo mabInfo = m_dicMudleAssetBundleInfo[mudle];
                StartCoroutine(LoadAssetBundle<T>(mabInfo, bundleName.ToLower() + AppConst.AssetBundleSuffix, assetName, onLoadFinish, lFunc));
            }
            else
            {
                StartCoroutine(LoadLocalAsset<T>(mudle, bundleName, assetName, onLoadFinish, lFunc));
            }
        }

        /// <summary>
        /// 读取本地资源
        /// </summary>
        /// <typeparam name="T"></typeparam>
        /// <param name="mudle">模块名</param>
        /// <param name="bundleName">assetbundle名</param>
        /// <param name="assetName">asset名</param>
        /// <returns></returns>
        private IEnumerator LoadLocalAsset<T>(string mudle, string bundleName, string assetName, System.Action<object> onLoadFinish, LuaFunction lFunc) where T : Object
        {
            // Waiting to the end of the frame keeps the callbacks asynchronous, as they are on the
            // bundle path.
            yield return new WaitForEndOfFrame();
            // The editor path joins the module folder with bundleName as given, with no
            // lower-casing and no suffix.
            string assetPath = "Assets/Mudle/" + mudle + "/" + bundleName;
            Object uObj = null;
            if (localResLoader != null)
            {
                uObj = localResLoader.LoadAssetAtPath<T>(assetPath);
            }
            else
            {
                // Thrown inside the coroutine, so neither callback is called.
                throw new Exception("localResLoader not set");
            }

            if (onLoadFinish != null)
            {
                onLoadFinish(uObj);
            }
            if (lFunc != null)
            {
                lFunc.Call(uObj);
            }
            yield return 0;
        }

        /// <summary>
        /// 加载asssetbundle里的资源
        /// </summary>
        /// <typeparam name="T"></typeparam>
        /// <param name="mabInfo">模块info</param>
        /// <param name="bundleName">assetbundle名</param>
        /// <param name="assetName">asset名</param>
        /// <param name="lFunc">lua回调</param>
        /// <returns></returns>
        IEnumerator LoadAssetBundle<T>(MudleAssetBundleInfo mabInfo, string bundleName, string assetName, System.Action<object> onLoadFinish, LuaFunction lFunc) where T : Object
        {
            AssetBundleInfo abInfo = null;
            var loadedAssetBundle = mabInfo.loadedAssetBundles;
            // A cache hit raises only the requested bundle's count; its dependencies are not
            // touched.
            if (loadedAssetBundle.TryGetValue(bundleName, out abInfo))
            {
                abInfo.m_ReferencedCount++;
            }
            else
            {
                List<string> assetBundleList = new List<string>();
                // Dependencies come first and the requested bundle last, so total counts both;
                // with two dependencies total is 3.
                string[] dependencies = mabInfo.assetBundleManifest.GetAllDependencies(bundleName);
                assetBundleList.AddRange(dependencies);
                if (!string.IsNullOrEmpty(bundleName))
                    assetBundleList.Add(bundleName);

                List<AssetLoadItem> assetLoadItemList = new List<AssetLoadItem>();
                int total = assetBundleList.Count;
                for (int i = 0; i < total; i++)
                {
                    abInfo = null;
                    if (loadedAssetBundle.TryGetValue(assetBundleList[i], out abInfo))
                    {
                        abInfo.m_ReferencedCount++;
                        // Progress is reported only for bundles already cached; bundles queued for
                        // download report nothing here.
                        UpateProgress(eLoadMudleResourceStat.Load, i, total);
                    }
                    else
                    {
                        if (string.IsNullOrEmpty(assetBundleList[i]))
                            continue;

                        AssetLoadItem assetLoadItem = new AssetLoadItem();
                        assetLoadItem.assetKey = assetBundleList[i];
                        // GetRealAssetPath maps the bundle key to the location that
                        // BatchAssetsLoader fetches from.
                        assetLoadItem.assetUrl = mabInfo.GetRealAssetPath(assetBundleList[i]);
                        assetLoadItemList.Add(assetLoadItem);
                    }
                }

                // Yielding the loader suspends this coroutine until the loader is done. The code
                // below treats a null assetBundle as a bundle that did not load.
                yield return new BatchAssetsLoader(assetLoadItemList);

                for (int i = 0; i < assetLoadItemList.Count; i++)
                {
                    AssetBundle ab = assetLoadItemList[i].assetBundle;
                    if (ab != null)
                    {
                        // New entries start at reference count 0. A bundle that another load
                        // cached while this one was waiting is released, and the cached one kept.
                        if (loadedAssetBundle.ContainsKey(assetLoadItemList[i].assetKey))
                            ab.Unload(false);
                        else
                            loadedAssetBundle.Add(assetLoadItemList[i].assetKey, new AssetBundleInfo(ab));
                    }
                }

                // If the requested bundle did not load and no other load cached it, there is no
                // entry and this lookup throws KeyNotFoundException.
                abInfo = loadedAssetBundle[bundleName];
            }

            object cbParam = null;
            if (!string.IsNullOrEmpty(assetName))
            {
                // Asset selection is a case-insensitive substring match against the bundle's asset
                // paths, and the first match wins. For example "btn" picks
                // "assets/ui/btn_ok.prefab" if that path comes first. Without a match the name is
                // passed on unchanged.
                string[] assetNames = abInfo.m_AssetBundle.GetAllAssetNames();
                for (int i = 0; i < assetNames.Length; i++)
                {
                    if (assetNames[i].ToLower().Contains(assetName.ToLower()))
                    {
                        assetName = assetNames[i];
                        break;
                    }
                }
                AssetBundleRequest request = abInfo.m_AssetBundle.LoadAssetAsync(assetName, typeof(T));
                yield return request;
                cbParam = request.asset;
            }
            else
            {
                // With no asset name the caller gets the whole bundle, wrapped in AssetBundleFake.
                cbParam = new AssetBundleFake(abInfo.m_AssetBundle);
            }

            // Fonts and atlases are restored only on GameObject results, before any callback sees
            // the object.
            if (cbParam != null && cbParam.GetType() == typeof(GameObject))
            {
                Util.RecoverFont(cbParam as GameObject);
                Util.RecoverAtlas(cbParam as GameObject);
            }

            // The C# and the Lua callback are both called when set, C# first.
            if (onLoadFinish != null)
            {
                onLoadFinish(cbParam);
            }

            if (lFunc != null)
            {
                lFunc.Call(cbParam);
            }
        }

        /// <summary>
        /// 批量加载资源
        /// </summary>
        /// <param name="assetbundleList"></param>
        /// <param name="lfuncOnFinish"></param>
        public void BatchLoadAssetbundle(string mudle, List<AssetBundleLoadItem> assetbundleList, LuaFunction lfuncOnFinish)
        {
            StartCoroutine(BatchLoadAssetbundleAsync(mudle, assetbundleList, lfuncOnFinish));
        }

        public IEnumerator BatchLoadAssetbundleAsync(string mudle, List<AssetBundleLoadItem> assetbundleList, LuaFunction lfuncOnFinish)
        {
            MudleAssetBundleInfo mabInfo = null;
            // Unlike LoadAsset, an unregistered module is only logged, and the coroutine ends
            // without calling any callback.
            if (!m_dicMudleAssetBundleInfo.TryGetValue(mudle, out mabInfo))
            {
                Debug.LogError(mudle + " not inited!");
                yield break;
            }

            List<string> assetList = new List<string>();
            Dictionary<string, AssetBundleInfo> loadedAssetBundle = mabInfo.loadedAssetBundles;
            for (int i = 0; i < assetbundleList.Count; i++)
            {
                // A bundle already cached is skipped together with its dependencies. Reference
                // counts are not changed anywhere in this method.
                if (loadedAssetBundle.ContainsKey(assetbundleList[i].assetPath))
                    continue;

                string[] dependencies = mabInfo.assetBundleManifest.GetAllDependencies(assetbundleList[i].assetPath);
                for (int j = 0; j < dependencies.Length; j++)
                {
                    // assetList holds no duplicates, so a dependency shared by several requests is
                    // fetched once.
                    if (assetList.Contains(dependencies[j]))
                        continue;

                    assetList.Add(dependencies[j]);
                }

                if (!assetList.Contains(assetbundleList[i].assetPath))
                    assetList.Add(assetbundleList[i].assetPath);
            }

            List<AssetLoadItem> assetLoadItemList = new List<AssetLoadItem>();
            int total = assetList.Count;
            for (int i = 0; i < total; i++)
            {
                if (string.IsNullOrEmpty(assetList[i]))
                    continue;

                AssetLoadItem assetLoadItem = new AssetLoadItem();
                assetLoadItem.assetKey = assetList[i];
                // Every key, dependency or requested path alike, is lower-cased and given
                // AssetBundleSuffix to form its location. The stored key stays as listed.
                assetLoadItem.assetUrl = mabInfo.GetRealAssetPath(assetList[i].ToLower() + AppConst.AssetBundleSuffix);
                assetLoadItemList.Add(assetLoadItem);
            }

            yield return new BatchAssetsLoader(assetLoadItemList);

            for (int i = 0; i < assetLoadItemList.Count; i++)
            {
                AssetBundle ab = assetLoadItemList[i].assetBundle;
                if (ab != null)
                {
                    // Same rule as in LoadAssetBundle: an entry cached in the meantime is kept,
                    // and the new copy is unloaded.
                    if (loadedAssetBundle.ContainsKey(assetLoadItemList[i].assetKey))
                        ab.Unload(false);
                    else
                        loadedAssetBundle.Add(assetLoadItemList[i].assetKey, new AssetBundleInfo(ab));
                }
            }

            AssetBundle assetBundle = null;
            Object uObj = null;
            // Assets load one at a time in request order, and each item's callback runs right
            // after its own load.
            for (int i = 0; i < assetbundleList.Count; i++)
            {
                uObj = null;
                if (!string.IsNullOrEmpty(assetbundleList[i].assetName))
                {
                    string assetName = null;
                    // Indexes by assetPath directly, so a requested bundle that is not in the
                    // cache throws here.
                    assetBundle = loadedAssetBundle[assetbundleList[i].assetPath].m_AssetBundle;
                    string[] assetNames = assetBundle.GetAllAssetNames();
                    for (int j = 0; j < assetNames.Length; j++)
                    {
                        if (assetNames[j].ToLower().Contains(assetbundleList[i].assetName.ToLower()))
                        {
                            assetName = assetNames[j];
                            break;
                        }
                    }
                    // Loaded as UnityEngine.Object whatever the asset's type; without a match
                    // assetName stays null.
                    AssetBundleRequest request = assetBundle.LoadAssetAsync(assetName, typeof(Object));
                    yield return request;
                    uObj = request.asset;
                }

                if (uObj != null && uObj.GetType() == typeof(GameObject))
                {
                    Util.RecoverFont(uObj as GameObject);
                    Util.RecoverAtlas(uObj as GameObject);
                }

                // An item with no assetName still gets its callback, called with null.
                if (assetbundleList[i].lfunCB != null)
                {
                    assetbundleList[i].lfunCB.Call(uObj);
                }
            }

            // Called once after all the per-item callbacks, with no arguments.
            if (lfuncOnFinish != null)
            {
                lfuncOnFinish.Call();
            }
        }

        List<string> GetAssetDependencies(MudleAssetBundleInfo mabInfo, string assetName)
        {
            // Returns a new list holding the manifest's dependency names for the given bundle.
            string[] dependencies = mabInfo.assetBundleManifest.GetAllDependencies(assetName);
            var assetBundleList = new List<string>(dependencies);
            return assetBundleList;
        }
        void UpateProgress(eLoadMudleResourceStat stat, int current = 0, int total = 0)
        {
            m_progress.state = stat;
            m_progress.current = current;
            m_progress.total = total;

            // The C# listener is told before the Lua one, and both receive the same shared object.
            if (m_funcProgress != null)
                m_funcProgress(m_progress);

            if (m_lfuncProgress != null)
                m_lfuncProgress.Call(m_progress);
        }

        public void LoadSceneResource(string abPathName, string sceneName, System.Action<string> func, LuaFunction lFunc)
        {
            // Bundle loading is used only in update mode, never for names that AppConst.IsLibMulde
            // accepts, and not once the module's abScene is set.
            bool needLoadFromAssetBundle = false;
            if (AppConfig.appConfig.updateMode)
            {
                needLoadFromAssetBundle = true;
            }

            if (AppConst.IsLibMulde(sceneName))
            {
                needLoadFromAssetBundle = false;
            }

            MudleAssetBundleInfo mabInfo = null;
            // sceneName doubles as the module key, so the module must be registered even when no
            // bundle is needed; otherwise no callback runs.
            if (!m_dicMudleAssetBundleInfo.TryGetValue(sceneName, out mabInfo))
            {
                UnityEngine.Debug.LogError(sceneName + " not inited!");
                return;
            }

            if (mabInfo.abScene != null)
                needLoadFromAssetBundle = false;

            if (!needLoadFromAssetBundle)
            {
                // The callbacks run synchronously on this path.
                if (func != null)
                    func(sceneName);

                if (lFunc != null)
                    lFunc.Call(sceneName);
            }
            else
            {
                // On this path both func and lFunc are called when set.
                System.Action<object> cFunc = (uobj) =>
                {
                    if (func != null)
                        func(sceneName);

                    if (lFunc != null)
                        lFunc.Call(sceneName);
                };
                // abPathName goes in as the bundle key unchanged, without the lower-casing and
                // suffix that LoadAsset adds. With a null asset name the bundle is only cached in
                // loadedAssetBundles, and the callbacks receive sceneName.
                StartCoroutine(LoadAssetBundle<Object>(mabInfo, abPathName, null, cFunc, null));
            }
        }

        IEnumerator LoadSceneAsset(string abUrl, string sceneName, System.Action<string> func, LuaFunction lFunc)
        {
            // Throws KeyNotFoundException for an unregistered module.
            MudleAssetBundleInfo mabInfo = m_dicMudleAssetBundleInfo[sceneName];

            UnityWebRequest download = UnityWebRequest.Get(abUrl);
            yield return download.SendWebRequest();

            byte[] bytes = (download.downloadHandler as DownloadHandlerBuffer).data;
            // The downloaded bytes pass through Util.EncryptBytes, and the returned buffer is what
            // Unity parses.
            byte[] buff = Util.EncryptBytes(bytes);
            AssetBundle assetObj = AssetBundle.LoadFromMemory(buff);
            // Setting abScene makes later LoadSceneResource calls for this module skip bundle
            // loading.
            mabInfo.abScene = assetObj;
            download.Dispose();

            if (func != null)
                func(sceneName);

            if (lFunc != null)
                lFunc.Call(sceneName);
        }

        /// <summary>
        /// 同步接口
        /// 
        /// 资源一定要提前加载好了
        /// </summary>
        /// <param name="mudleName"></param>
        /// <param name="abName"></param>
        /// <param name="resName"></param>
        /// <returns></returns>
        public Object LoadAssetSync(string mudleName, string abName, string resName = null)
        {
            // Returns UnityEngine.Object; LoadAssetObjSync gives a typed result.
            return LoadAssetObjSync<Object>(mudleName, abName, resName);
        }

        /// <summary>
        /// 同步接口
        /// 
        /// 资源一定要提前加载好了
        /// </summary>
        /// <param name="mudleName"></param>
        /// <param name="abName"></param>
        /// <param name="resName"></param>
        /// <returns></returns>
        public T LoadAssetObjSync<T>(string mudleName, string abName, string resName = null) where T : Object
        {
            Object asset = null;
            if (AppConfig.appConfig.updateMode)
            {
                //判断是不是加载assetbundle
                string assetName = abName.ToLower() + AppConst.AssetBundleSuffix;
                // Without resName the lower-cased abName is used. Matching below is a
                // lower-cased substring test, like the async path.
                resName = (resName == null) ? abName.ToLower() : resName;

                // For abName "UI/Login" with no resName, the key is "ui/login" plus
                // AppConst.AssetBundleSuffix and the search text is "ui/login". Throws
                // KeyNotFoundException for an unregistered module.
                MudleAssetBundleInfo mabInfo = m_dicMudleAssetBundleInfo[mudleName];
                var loadedAssetBundle = mabInfo.loadedAssetBundles;
                AssetBundleInfo abInfo = null;
                AssetBundle assetBundle = null;

                // A cached target bundle gets its count raised by one, and its dependencies are
                // not visited.
                if (loadedAssetBundle.TryGetValue(assetName, out abInfo))
                {
                    assetBundle = abInfo.m_AssetBundle;
                    abInfo.m_ReferencedCount += 1;
                }
                else
                {
                    // Each dependency is either counted again or read from disk, decrypted in
                    // place and cached with count 0, all before the target. File reads are
                    // synchronous, so this call blocks until every missing bundle is in memory.
                    string[] dependencies = mabInfo.assetBundleManifest.GetAllDependencies(assetName);
                    for (int i = 0; i < dependencies.Length; i++)
                    {
                        if (loadedAssetBundle.TryGetValue(dependencies[i], out abInfo))
                        {
                            abInfo.m_ReferencedCount += 1;
                        }
                        else
                        {
                            //没加载，则加
                            string realAssetPath = mabInfo.GetRealAssetFilePath(dependencies[i]);
                            byte[] buff = System.IO.File.ReadAllBytes(realAssetPath);
                            Util.DecryptBytes(buff);
                            AssetBundle dependentAssetBundle = AssetBundle.LoadFromMemory(buff);

                            loadedAssetBundle.Add(dependencies[i], new AssetBundleInfo(dependentAssetBundle));
                        }
                    }

                    string realDirectAssetPath = mabInfo.GetRealAssetFilePath(assetName);
                    byte[] realDirectAssetBuff = System.IO.File.ReadAllBytes(realDirectAssetPath);
                    Util.DecryptBytes(realDirectAssetBuff);
                    assetBundle = AssetBundle.LoadFromMemory(realDirectAssetBuff);

                    loadedAssetBundle.Add(assetName, new AssetBundleInfo(assetBundle));
                }

                // Only resName is lower-cased here; the asset paths are compared as Unity returns
                // them. The first match is loaded, and no match leaves the result null.
                string[] names = assetBundle.GetAllAssetNames();
                for (int i = 0; i < names.Length; i++)
                {
                    if (names[i].Contains(resName.ToLower()))
                    {
                        asset = assetBundle.LoadAsset(names[i], typeof(T));
                        if (asset != null && asset.GetType() == typeof(GameObject))
                        {
                            Util.RecoverFont(asset as GameObject);
                            Util.RecoverAtlas(asset as GameObject);
                        }
                        break;
                    }
                }
            }
            else
            {
                // Uses the same editor path as LoadLocalAsset, but does not check localResLoader
                // first.
                string assetPath = "Assets/Mudle/" + mudleName + "/" + abName;
                asset = localResLoader.LoadAssetAtPath<T>(assetPath);
            }

            // Returns null when nothing matched.
            return (T)asset;
        }

        public void LoadAltas(string mudle, string atlasName, System.Action<object> cFunc, LuaFunction lFunc)
        {
            if (AppConfig.appConfig.updateMode)
            {
                // In update mode the atlas is an ordinary bundle loaded whole, so the callbacks
                // receive it wrapped in AssetBundleFake.
                LoadAsset<Object>(mudle, atlasName, null, cFunc, lFunc);
            }
            else
            {
                if (localResLoader == null)
                    throw new Exception("localResLoader not set");

                // For "icons.atlas" in module "Bag" the path is "Mudle/Bag/icons". Unlike the
                // other local paths it has no "Assets/" prefix.
                string abName = atlasName.Replace(".atlas", string.Empty);
                string path = string.Format("Mudle/{0}/{1}", mudle, abName);
                // All sprites at that path come back in a Hashtable. AssetBundleFake wraps it, so
                // callers get the same wrapper type as in update mode.
                Hashtable allSprites = localResLoader.LoadAllAssetAtPath<Sprite>(path);
                AssetBundleFake uobj = new AssetBundleFake(allSprites);

                // In local mode both cFunc and lFunc are called when set.
                if (cFunc != null)
                    cFunc(uobj);

                if (lFunc != null)
                    lFunc.Call(uobj);
            }
        }

        public void UnloadMulde(string mudle)
        {
            Debug.Log("MyResourceManager UnloadMulde: " + mudle);
            MudleAssetBundleInfo mabInfo = null;
            if (m_dicMudleAssetBundleInfo.TryGetValue(mudle, out mabInfo))
            {
                // Releases the module's bundles and forgets the module. Unlike UnLoadMudle, it
                // leaves the module's Lua search bundles registered with the Lua manager.
                mabInfo.UnLoadMudleAssets();
                m_dicMudleAssetBundleInfo.Remove(mudle);
            }
        }
    }
}
