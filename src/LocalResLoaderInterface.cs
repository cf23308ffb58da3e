using UnityEngine;

/// <summary>
/// 统一加载本地资源的接口基础类
/// 在game模块背景资源加载中采用此接口
/// </summary>
public abstract class LocalResLoaderInterface : MonoBehaviour
{
    /// <summary>
    /// 加载本地资源
    /// </summary>
    /// <typeparam name="T">资源类型Sprite，还有其它</typeparam>
    /// <param name="assetPath"></param>
    /// <returns></returns>
    public abstract T LoadAssetAtPath<T>(string assetPath) where T : Object;

    /// <summary>
    /// Non-generic entry point for scripts that cannot call a generic method.
    /// </summary>
    public UnityEngine.Object LoadObjectAssetAtPath(string assetPath)
    {
        return LoadAssetAtPath<UnityEngine.Object>(assetPath);
    }

    /// <summary>
    /// 加载目录下的资源
    /// </summary>
    /// <typeparam name="T">资源类型Sprite，还有其它</typeparam>
    /// <param name="assetPath"></param>
    /// <returns></returns>
    public abstract System.Collections.Hashtable LoadAllAssetAtPath<T>(string assetPath) where T : Object;
    /// <summary>
    /// Non-generic form for scripts; results are keyed as the implementation chooses.
    /// </summary>
    public System.Collections.Hashtable LoadAllObjectAssetAtPath(string assetPath)
    {
        return LoadAllAssetAtPath<UnityEngine.Object>(assetPath);
    }
}
