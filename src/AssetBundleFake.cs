/*
 * Lets Lua load named assets through one object backed by either a real AssetBundle or a prebuilt
 * Hashtable of assets. Which constructor was used decides the source: the bundle path caches
 * results, while the Hashtable path looks names up directly. Dispose only empties the bundle
 * cache.
 */
using UnityEngine;
using System.Collections;
using System;
using System.IO;
using System.Collections.Generic;
using Object = UnityEngine.Object;

/// <summary>
/// lua helper,模拟和AssetBundle相关的功能。下面这些接口提供给lua调用
/// AssetBundle.LoadAsset_Internal
/// LuaFramework.Resource.LoadAll
/// LuaFramework.Resource.AddSearchPath
/// </summary>
public class AssetBundleFake
{
    Hashtable _hsAssets;//smallpkg 载入后存放assets的哈希表
    AssetBundle _assetBundle;
    Dictionary<string, Object> _cacheAsset;

    public AssetBundleFake(Hashtable hsAssets)
    {
        _hsAssets = hsAssets;
    }

    public AssetBundleFake(AssetBundle assetBundle)
    {
        _cacheAsset = new Dictionary<string, Object>();
        _assetBundle = assetBundle;
    }

    /// <summary>
    /// Checks the cache first, then the bundle, then the table, and returns null when neither
    /// source was given.
    /// </summary>
    public Object LoadAsset(string assetName, Type type = null)
    {
        if (_cacheAsset != null)
        {
            if (_cacheAsset.ContainsKey(assetName))
            {
                return _cacheAsset[assetName];
            }
        }

        if (_assetBundle != null)
        {
            string[] names = _assetBundle.GetAllAssetNames();
            string targetName = null;

            // Matching ignores folders, extension and case, so "UI/Icon.png" finds
            // "assets/x/icon.prefab". The first name that matches wins.
            var lname = Path.GetFileNameWithoutExtension(assetName).ToLower();
            for (int i = 0; i < names.Length; ++i)
            {
                if (Path.GetFileNameWithoutExtension(names[i]).ToLower().Equals(lname))
                {
                    targetName = names[i];
                    break;
                }
            }

            if (string.IsNullOrEmpty(targetName))
            {
                Debug.Log(string.Format("sprite asset not found {0}", assetName));
                return null;
            }
            else
            {
                // With no type given, the asset is loaded as a Sprite.
                type = (type == null) ? typeof(Sprite) : type;
            }

            Object obj = _assetBundle.LoadAsset(targetName, type);
            // The cache key is the name as passed, not the resolved bundle name. A null load
            // result is cached too. A repeat never reaches Add because of the check above.
            _cacheAsset.Add(assetName, obj);

            return obj;
        }

        if (_hsAssets != null)
        {
            if (!_hsAssets.ContainsKey(assetName))
            {
                // The table source throws on an unknown name where the bundle source returns null.
                throw new Exception(string.Format("asset not found in AssetBundleFake {0}", assetName));
            }
            return _hsAssets[assetName] as Object;
        }

        return null;
    }

    public void Dispose()
    {
        if (_cacheAsset != null)
            _cacheAsset.Clear();
    }
}
