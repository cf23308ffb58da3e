/*
 * Holds the per-module state for asset bundles and the small records used to request loads and
 * report progress. MudleAssetBundleInfo keeps a module's manifest bundle, scene bundle, dependency
 * manifest and the bundles loaded so far, keyed by asset path. Lookups and asset loads read that
 * dictionary, and the path helpers build URLs and file paths under the module's folder.
 * UnLoadMudleAssets releases every bundle and empties the state so later lookups return null.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.Networking;
using LuaInterface;
namespace LuaFramework {
    public class AssetBundleLoadItem{
        public string assetPath;
        public string assetName;
        public LuaFunction lfunCB;
    }
    public class MudleAssetBundleProgress{
        public eLoadMudleResourceStat state;
        public int current;
        public int total;
    }
    public class MudleAssetBundleInfo{
        public string mudle;
        public AssetBundle abManifest;
        public AssetBundle abScene;
        public AssetBundleManifest assetBundleManifest;//Dependence Data
        /// <summary>
        /// Keyed by the same asset path that GetAssetBundle and GetAsset receive.
        /// </summary>
        public Dictionary<string, AssetBundleInfo> loadedAssetBundles = new Dictionary<string, AssetBundleInfo>();//It is favorable for ease of debugging public
        public List<string> luaAssetBundleList = new List<string>();
        public MudleAssetBundleInfo(string mudleName){
            mudle = mudleName;
        }
        /// <summary>
        /// get AssetBundle by asset path.
        /// </summary>
        public AssetBundle GetAssetBundle(string assetPath){
            AssetBundle assetBundle = null;
            AssetBundleInfo abInfo = null;
            // An unregistered path yields null rather than throwing.
            if (loadedAssetBundles.TryGetValue(assetPath, out abInfo)){
                assetBundle = abInfo.m_AssetBundle;
            }
            return assetBundle;
        }
        public UnityEngine.Object GetAsset(string assetPath,string assetName){
            UnityEngine.Object asset = null;
            AssetBundle assetBundle = GetAssetBundle(assetPath);
            if (assetBundle == null){
                return asset;
            }
            // Matching is a case-insensitive substring test, and the first listed name that
            // contains assetName wins. For example, "hero" would match "assets/superhero.png" if
            // it came before "assets/hero.prefab". With no match, the caller's name is passed to
            // LoadAsset unchanged.
            string[] names = assetBundle.GetAllAssetNames();
            for (int i = 0; i < names.Length; i++){
                if (names[i].ToLower().Contains(assetName.ToLower())){
                    assetName = names[i];
                    break;
                }
            }
            asset = assetBundle.LoadAsset(assetName);
            return asset;
        }
        #region path
        /// <summary>
        /// get real path
        /// </summary>
        public  string GetRealAssetPath(string assetName){ 
            // For module "hall" and asset "ui", the result is Util.MudleRootUrl + "hall/ui".
            return Util.MudleRootUrl + mudle+"/"+ assetName;
        }
        public string GetAssetRelativePath(string url)
        {
            // Replace strips the module prefix wherever it occurs, so a url without it is returned
            // unchanged.
            return url.Replace(Util.MudleRootUrl + mudle + "/",string.Empty);
        }
        public string GetRealAssetFilePath(string assetName)
        {
            return Util.MudleRoot + mudle + "/" + assetName;
        }
        /// <summary>
        /// get resource manifestpath
        /// </summary>
        public  string GetManifestPath(){ 
            // The manifest bundle is named after the module itself, such as "hall/hall".
            return GetRealAssetPath(mudle);
        }
        /// <summary>
        /// LuaFileDir
        /// </summary>
        public string GetLuaBundleDir()
        {
            return Util.GetMudleLuaBundlePath(mudle);
        }
        #endregion
        /// <summary>
        /// unload mudle loaded assets
        /// </summary>
        public void UnLoadMudleAssets(){
            foreach (var item in loadedAssetBundles){
                // Unload(true) also destroys objects already loaded from these bundles.
                item.Value.m_AssetBundle.Unload(true);
            }
            assetBundleManifest = null;
            if (abManifest!=null){
                abManifest.Unload(true);
                abManifest = null;
            }
            if (abScene != null){
                abScene.Unload(true);
                abScene = null;
            }
            // Modules for which AppConst.IsLibMulde returns true keep their Lua search entry.
            if (!AppConst.IsLibMulde(mudle)){
                LuaManager luaManager = AppFacade.Instance.GetManager<LuaManager>("LuaManager");
                luaManager.RemoveMudleSearchMudleBundle(mudle);
            }
            loadedAssetBundles.Clear();
        }
    }
}
