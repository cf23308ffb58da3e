/*
 * A plain record for one batch download, holding the lookup key, the source URL, the live request
 * and the AssetBundle built from it.
 */
using UnityEngine;
using UnityEngine.Networking;

public class AssetLoadItem
{
    public string assetKey;//加载资源的key
    public string assetUrl;//加载资源的url
    public UnityWebRequest unityWebRequest;//webrequest
    public AssetBundle assetBundle;//中间结果，记住当前操作

    public AssetLoadItem()
    {

    }
}
