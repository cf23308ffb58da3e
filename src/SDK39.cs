/*
 * Drives an Android SDK by calling named methods on Unity's current activity, looked up again
 * through UnityPlayer.currentActivity in each call. Payment and role upload read the player's id,
 * nickname and level from gameInfo at call time and pass them as separate string arguments. Logout
 * and quit send no data, and login is handed to SDKBase unchanged.
 */
using UnityEngine;

public class SDK39 : SDKBase
{
    public SDK39(int loginId, int payId)
        : base(loginId, payId)
    {
    }

    public override void LoginCallBack(string info)
    {
        base.LoginCallBack(info);
    }

    public override void DoSdkPay(SdkPayInfo payInfo)
    {
        string id = gameInfo.getInstance().UserId.ToString();
        string name = gameInfo.getInstance().UserSelf.NickName;
        string level = gameInfo.getInstance().UserSelf.Level.ToString();
        //充值
        AndroidJavaClass AJunityplayer = new AndroidJavaClass("com.unity3d.player.UnityPlayer");
        AndroidJavaObject AOactivity = AJunityplayer.GetStatic<AndroidJavaObject>("currentActivity");
        // Ten string arguments: GoodsName fills positions 1 and 4, Price is sent in its ToString
        // form, and the last two are fixed strings.
        AOactivity.Call(PAY_METHOD, payInfo.GoodsName, payInfo.GoodsId, payInfo.OrderId, payInfo.GoodsName, payInfo.Price.ToString(), id, name, level, "1", "111");
    }
    public override void DoUploadUserInfo(string strParam)
    {
        string id = gameInfo.getInstance().UserId.ToString();
        string name = gameInfo.getInstance().UserSelf.NickName;
        string level = gameInfo.getInstance().UserSelf.Level.ToString();
        string type = string.Empty;
        // Exact comparison: 登录 gives type 1, 升级 gives 2, and anything else, including null, gives
        // 0.
        if (strParam == "登录")
        {
            type = "1";
        }
        else if (strParam == "升级")
        {
            type = "2";
        }
        else
        {
            type = "0";
        }
        AndroidJavaClass AJunityplayer = new AndroidJavaClass("com.unity3d.player.UnityPlayer");
        AndroidJavaObject AOactivity = AJunityplayer.GetStatic<AndroidJavaObject>("currentActivity");
        // The order here is id, level, name, type, unlike the id, name, level order in DoSdkPay.
        AOactivity.Call(UPLOAD_USER_INFO, id, level, name, type);
    }
    public override void DoLogout(string strParam)
    {
        AndroidJavaClass AJunityplayer = new AndroidJavaClass("com.unity3d.player.UnityPlayer");
        AndroidJavaObject AOactivity = AJunityplayer.GetStatic<AndroidJavaObject>("currentActivity");
        AOactivity.Call("doSdkLogout");
    }
    public override void DoQuit(string strParam)
    {
        #region unity底层代码

        string[] param = strParam.Split(',');

        string strErrLog = null;
        // Only UnityException is caught; an exception of any other type propagates to the caller.
        try
        {
            AndroidJavaClass AJunityplayer = new AndroidJavaClass("com.unity3d.player.UnityPlayer");
            AndroidJavaObject AOactivity = AJunityplayer.GetStatic<AndroidJavaObject>("currentActivity");
            AOactivity.Call(EXIT_METHOD);
        }
        catch (UnityException e)
        {
            strErrLog += e.StackTrace;
        }
        #endregion

    }
}
