/*
 * A loader for builds outside the editor: both calls log an error and return default(T) or null.
 */
using UnityEngine;
using System.Collections;

public class LocalResLoaderImpl : LocalResLoaderInterface
{
    public override T LoadAssetAtPath<T>(string assetPath)
    {
        Debug.LogError("LocalResLoaderImpl only editor mode can load local resource!");
        return default(T);
    }

    public override System.Collections.Hashtable LoadAllAssetAtPath<T>(string assetDir)
    {
        Debug.LogError("LocalResLoaderImpl only editor mode can load local resource!");
        return null;
    }
}
