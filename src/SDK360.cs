/*
 * Bridges game requests to an Android SDK layer. Switch-account and quit look up Unity's current
 * activity and call a named method on it with no arguments. Payment and role upload pack their
 * values into single comma-joined strings. The login and switch-account callbacks parse
 * comma-separated strings that come back. Payment goes through the inherited jo and PAY_METHOD,
 * and role upload ends in base.DoUploadUserInfo.
 */
using System;
using UnityEngine;

public class SDK360 : SDKBase
{
    public SDK360(int loginId, int payId) : base(loginId, payId)
    {
    }
    public override void DoSwitchAccount(string strParam)
    {
        #region unity底层代码
        // Split throws NullReferenceException on a null strParam, before any call is attempted.
        string[] param = strParam.Split(',');

        string strErrLog = null;
        // Both catch blocks only append the stack trace to a local string, so a failed class
        // lookup or call is absorbed and the method returns normally.
        try
        {
            AndroidJavaClass AJunityplayer = new AndroidJavaClass("com.unity3d.player.UnityPlayer");
            AndroidJavaObject AOactivity = AJunityplayer.GetStatic<AndroidJavaObject>("currentActivity");
            AOactivity.Call("doSdkSwitchAccount");
        }
        catch (UnityException e)
        {
            strErrLog += e.StackTrace;
        }
        catch (Exception e)//c#层面上的异常
        {
            strErrLog += e.StackTrace;
        }
        #endregion

    }
    public override void DoQuit(string strParam)
    {
        #region unity底层代码

        string[] param = strParam.Split(',');

        string strErrLog = null;
        try
        {
            AndroidJavaClass AJunityplayer = new AndroidJavaClass("com.unity3d.player.UnityPlayer");
            AndroidJavaObject AOactivity = AJunityplayer.GetStatic<AndroidJavaObject>("currentActivity");
            AOactivity.Call("doSdkQuit");
        }
        catch (UnityException e)
        {
            strErrLog += e.StackTrace;
        }
        catch (Exception e)//c#层面上的异常
        {
            strErrLog += e.StackTrace;
        }
        #endregion

    }
    /// <summary>
    /// Price, GoodsName, GoodsId, NickName, UserId and OrderId are joined into one string, e.g.
    /// 600,Gem,3,Bob,42,A1, and sent as the only argument; a comma inside any field would shift the
    /// fields that follow.
    /// </summary>
    public override void DoSdkPay(SdkPayInfo payInfo)
    {
        //金额,goodsname,goodsID,UserName,UserID,OrderID
        jo.Call(PAY_METHOD, new object[] { string.Format("{0},{1},{2},{3},{4},{5}",payInfo.Price,payInfo.GoodsName,payInfo.GoodsId,payInfo.NickName,payInfo.UserId,payInfo.OrderId) });
    }
    /// <summary>
    /// 上传用户信息
    /// </summary>
    /// <param name="strParam"></param>
    public override void DoUploadUserInfo(string strParam)
    {
        //调用用户角色数据上传
        string[] param = strParam.Split(',');
        string type = param[0];
        // Only the first comma field of strParam is kept; the rest comes from gameInfo at call
        // time, e.g. "1,x" becomes "1,42,Bob,0,10,2" (type, id, nickname, sex, level, VIP level).
        string userInfo = string.Format("{0},{1},{2},{3},{4},{5}", param[0], gameInfo.getInstance().UserId, gameInfo.getInstance().UserSelf.NickName, gameInfo.getInstance().UserSelf.Sex, gameInfo.getInstance().UserSelf.Level, gameInfo.getInstance().UserSelf.VipLevel);
        base.DoUploadUserInfo(userInfo);
    }
    public override void LoginCallBack(string info)
    {
        // Only index 1 is forwarded, so a string with no comma throws IndexOutOfRangeException.
        string[] strinfo = info.Split(',');
        base.LoginCallBack(strinfo[1]);
    }
    public override void DoSDKSwitchAccountCallback(string strParam)
    {
        #region SDK处理
        string[] param = strParam.Split(',');
        // int.Parse throws FormatException on a non-numeric first field; -1 does nothing, 0 starts
        // the async return to the login scene, and other codes are ignored.
        int code = int.Parse(param[0]);
        if (code == -1)
        {
            //切换账号:取消
        }
        else if (code == 0)//切换账号:成功
        {
            SceneMgr.Instance.EnterToLoginSceneAsync();
        }
        #endregion

    }
}
