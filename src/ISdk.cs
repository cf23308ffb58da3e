/*
 * Contract for a platform SDK bridge covering login, account switching, payment, registration,
 * logout, uploading user info, exit and channel info. Results come back through the Callback
 * methods as strings.
 */
using UnityEngine;

public interface ISdk
{
    void DoSdkLogin(string info = "");
    void LoginCallBack(string info);
    void DoSdkSwitchAccountCallback(string info);    
    void PayToServer(int shopId, int goodsId, int channelId, string ext);
    void DoSdkPay(SdkPayInfo payInfo);
    void DoSDKGaoGaoRegister();
    void DoSdkLogout(string info);
    void DoUploadUserInfo(string userInfo);    
    void DoSdkExit();
    bool IsGuestLogin();
    void SendGetPayInfo(int shopId, int goodsId, string ext);
	void doChannelInfo ();
    void DoChannelInfoCallback(string channelInfo);
}
