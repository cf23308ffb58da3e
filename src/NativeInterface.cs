using UnityEngine;

/// <summary>
/// The object that native (Android/iOS) callbacks are sent to by name. The Java side's messages each
/// carry one string and are handed to the class that handles them, since those are not components.
/// </summary>
public class NativeInterface : MonoBehaviour
{
    // 当前SDK的登录、切换账号回调
    void LoginCallBack(string info)
    {
        Singleton<SDKManager>.Instance.GetAndroidSdk().LoginCallBack(info);
    }

    void DoSdkSwitchAccountCallback(string info)
    {
        Singleton<SDKManager>.Instance.GetAndroidSdk().DoSdkSwitchAccountCallback(info);
    }

    void DoSDKInitCallback(string strParam)
    {
        Singleton<SDKManager>.Instance.DoSDKInitCallback(strParam);
    }

    void DoSDKLoginCallback(string strParam)
    {
        Singleton<SDKManager>.Instance.DoSDKLoginCallback(strParam);
    }

    void DoSDKSwitchAccountCallback(string strParam)
    {
        Singleton<SDKManager>.Instance.DoSDKSwitchAccountCallback(strParam);
    }

    void DoSDKQuitCallback(string strParam)
    {
        Singleton<SDKManager>.Instance.DoSDKQuitCallback(strParam);
    }

    void DoSDKLogoutCallback(string strParam)
    {
        Singleton<SDKManager>.Instance.DoSDKLogoutCallback(strParam);
    }

    void DoChannelInfoCallback(string channelInfo)
    {
        Singleton<SDKManager>.Instance.DoChannelInfoCallback(channelInfo);
    }

    // 服务器IP变更回调："ip,port"
    void ChangeCenterIPCallback(string strParam)
    {
        Singleton<IPChangeMgr>.Instance.ChangeCenterIPCallback(strParam, netManager.Instance.getUDID());
    }

    void ChangeWorkIPCallback(string strParam)
    {
        Singleton<IPChangeMgr>.Instance.ChangeWorkIPCallback(strParam, netManager.Instance.getUDID());
    }
}
