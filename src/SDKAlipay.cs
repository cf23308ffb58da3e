/*
 * Adapts pay, quit, logout and role-upload requests to SDK calls through jo, and handles the SDK's
 * quit, logout and login callbacks. Both pay paths parse the same five comma fields, from strParam
 * in DoPay and from OtherPayInfo in DoSdkPay, and reorder them to goodsName, userId, orderId,
 * price, ai. Callbacks carry a numeric status in their first field. On code 0, the logout callback
 * resets SDKManager's SDKTYPE to em_TYPE_NONE and the static quit callback ends the application.
 */
using UnityEngine;

public class SDKAlipay : SDKBase
{
    public SDKAlipay(int loginId, int payId)
        : base(loginId, payId)
    {
    }
    public override void DoPay(string strParam)
    {
        #region SDK处理
        // At least five fields are needed, e.g. "A1,42,Gem,6,x"; fewer throws
        // IndexOutOfRangeException.
        string[] param = strParam.Split(',');
        string orderId = param[0];
        string userId = param[1];
        string goodsName = param[2];
        string price = param[3];
        string ai = param[4];
        jo.Call(PAY_METHOD, new object[] { goodsName, userId, orderId, price, ai });
        #endregion
    }
    public override void DoQuit(string strParam)
    {
        // The base quit runs first, then EXIT_METHOD is called with a single empty-string
        // argument.
        base.DoQuit(strParam);
        jo.Call(EXIT_METHOD, new object[] { string.Empty });
    }
    public override void DoLogout(string strParam)
    {
        jo.Call("doSdkLogout", new object[] { });
    }
    public override void DoSdkExit()
    {
        jo.Call("doSdkQuit", new object[] { });
    }
    public override void DoSdkPay(SdkPayInfo payInfo)
    {
        string[] param = payInfo.OtherPayInfo.Split(',');
        string orderId = param[0];
        string userId = param[1];
        string goodsName = param[2];
        string price = param[3];
        string ai = param[4];
        jo.Call(PAY_METHOD, new object[] { goodsName, userId, orderId, price, ai });
    }
    /// <summary>
    /// 上传用户信息
    /// </summary>
    /// <param name="strParam"></param>
    public override void DoUploadUserInfo(string strParam)
    {
        #region SDK处理

        string[] param = strParam.Split(',');
        // The first field must parse as a long or FormatException is thrown; it is sent as the
        // last argument.
        long ectime = long.Parse(param[0]);
        string UserId = gameInfo.getInstance().UserId.ToString();
        string UserName = gameInfo.getInstance().UserSelf.NickName;

        int lv = gameInfo.getInstance().UserSelf.Level;
        jo.Call("doSubmitRoleData", new object[] { UserId, UserName, lv, ectime });
        #endregion

    }
    public override void LoginCallBack(string info)
    {
        #region SDK处理

        string[] param = info.Split(',');
        // Only index 1 of the login string reaches the base handler.
        string aliInfo = param[1];
        //调用登录回调方法
        base.LoginCallBack(aliInfo);
        #endregion

    }
    /// <summary>
    /// Static, so it is reachable without an instance; only code 0 quits, and other codes are
    /// ignored.
    /// </summary>
    public static void DoAliSDKQuitCallback(string strParam)
    {
        #region SDK处理
        string[] param = strParam.Split(',');
        int code = int.Parse(param[0]);
        if (code == 0)//退出游戏
        {
            Application.Quit();
        }
        #endregion

    }
    public override void DoSDKLogoutCallback(string strParam)
    {
        #region SDK处理

        string[] param = strParam.Split(',');
        int code = int.Parse(param[0]);
        // Any code other than 0 leaves SDKTYPE as it is.
        if (code == 0)//退出账号成功
        {
            //清楚SDK标记
            Singleton<SDKManager>.Instance.SDKTYPE = emSDKType.em_TYPE_NONE;
        }
        #endregion
    }
}
