/*
 * Downloads a list of asset bundles in parallel as a coroutine yield instruction. The constructor
 * starts every request. Unity then polls keepWaiting, which turns each finished download into an
 * AssetBundle on the matching AssetLoadItem.
 */
using UnityEngine;
using System.Collections.Generic;
using UnityEngine.Networking;
using LuaFramework;

public class BatchAssetsLoader : CustomYieldInstruction
{
    bool _isDone;
    List<AssetLoadItem> _assetLoadItemList;

    public BatchAssetsLoader(List<AssetLoadItem> assetLoadItemList)
    {
        _isDone = false;
        _assetLoadItemList = assetLoadItemList;

        StartLoad();
    }

    public void StartLoad()
    {
        // A null or empty list finishes at once. keepWaiting also reports done for it.
        if (_assetLoadItemList == null || _assetLoadItemList.Count == 0)
        {
            _isDone = true;
            return;
        }

        for (int i = 0; i < _assetLoadItemList.Count; ++i)
        {
            _assetLoadItemList[i].unityWebRequest = UnityWebRequest.Get(_assetLoadItemList[i].assetUrl);
            _assetLoadItemList[i].unityWebRequest.SendWebRequest();
        }
    }

    public override bool keepWaiting
    {
        get
        {
            bool isDone = true;
            if (_assetLoadItemList != null && _assetLoadItemList.Count > 0)
            {
                //从后往前尝试完成任务
                for (int i = _assetLoadItemList.Count - 1; i >= 0; --i)
                {
                    AssetLoadItem loadItem = _assetLoadItemList[i];
                    if (loadItem.unityWebRequest == null)
                        continue;

                    // A finished request is handled once. Its request is disposed and set to null,
                    // so later polls skip it.
                    if (loadItem.unityWebRequest.isDone)
                    {
                        byte[] bytes = null;
                        // A failed download leaves assetBundle null. Callers tell failure apart by
                        // that null.
                        if (loadItem.unityWebRequest.isHttpError || loadItem.unityWebRequest.isNetworkError)
                        {
                            Debug.Log(string.Format("load asset failed! {0}", loadItem.unityWebRequest.url));
                        }
                        else
                        {
                            bytes = ((DownloadHandlerBuffer)loadItem.unityWebRequest.downloadHandler).data;
                            // The downloaded bytes pass through Util.EncryptBytes before
                            // AssetBundle.LoadFromMemory builds the bundle.
                            loadItem.assetBundle = AssetBundle.LoadFromMemory(Util.EncryptBytes(bytes));
                        }

                        loadItem.unityWebRequest.Dispose();
                        loadItem.unityWebRequest = null;
                    }
                    else
                    {
                        isDone = false;
                    }
                }
            }

            // Keeps waiting while any request is still in flight.
            return !isDone;
        }
    }
}
