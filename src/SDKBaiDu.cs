/*
 * Routes switch-account, pay, quit and logout requests to SDK methods through jo. It reads the
 * SDK's login, logout and quit callbacks by a status code in their first comma field. On a
 * successful login callback it shows a loading screen, and only while the game is in the login or
 * middle UI state does it send the session to the server through NetMgr. Exit and logout codes
 * reset SDKManager's SDKTYPE to em_TYPE_NONE.
 */
using UnityEngine;

public class SDKBaiDu : SDKBase
{
    public SDKBaiDu(int loginId, int payId)
        : base(loginId, payId)
    {
    }
    public override void DoSwitchAccount(string strParam)
    {
        jo.Call("doSdkSwitchAccount");
    }
    public override void DoPay(string strParam)
    {
        #region SDK处理

        string[] param = strParam.Split(',');
        // Field 1 is skipped: index 0 is the order id, index 2 the price parsed as long, and index
        // 3 the name, so four fields are required.
        string orderId = param[0];
        string curPriceStr = param[2];

        long curPrice = long.Parse(curPriceStr);
        string curName = param[3];
        // orderId is passed as both the first and the last argument; DoSdkPay does the same with
        // payInfo.OrderId.
        jo.Call(PAY_METHOD, new object[] { orderId, curName, curPrice, orderId });

        #endregion

    }
    public override void DoSdkPay(SdkPayInfo payInfo)
    {
        jo.Call(PAY_METHOD, new object[] { payInfo.OrderId, payInfo.GoodsName, payInfo.Price, payInfo.OrderId });
    }
    //退出方法
    public override void DoQuit(string strParam)
    {
        #region unity底层代码
        // base.DoQuit runs before EXIT_METHOD is called.
        base.DoQuit(strParam);
        jo.Call(EXIT_METHOD);
        #endregion

    }
    public override void DoLogout(string strParam)
    {
        jo.Call("doSdkLogout", new object[] { });
    }
    public override void DoSDKLoginCallback(string strParam)
    {
        #region SDK处理

        string[] param = strParam.Split(',');
        // A non-numeric first field throws FormatException here, before the loading screen is
        // closed.
        int code = int.Parse(param[0]);

        //code = -1:退出游戏 1 ：退出账号 
        LoadingUI.Instance.CloseLoading(LoadingTypeE.em_Type_Force);
        // -1 and 1 both clear SDKTYPE; codes other than -1, 0 and 1 do nothing after the loading
        // screen closes.
        if (code == -1 || code == 1)//退出游戏
        {            //退出游戏          
            Singleton<SDKManager>.Instance.SDKTYPE = emSDKType.em_TYPE_NONE;
            //退出账号
        }
        else if (code == 0)
        {
            // The common loading screen is shown, with argument 5, before the state check, so it
            // is also shown when the early return below is taken.
            LoadingUI.Instance.ShowLoading(5, LoadingTypeE.em_Type_Common);
            // A code-0 string with no second field throws IndexOutOfRangeException here.
            string session = param[1];
            // Outside OnLogin and OnMiddleUI, the session is dropped without being sent.
            if (gameInfo.getInstance().CurrentState != gameConfig.GameState.OnLogin && gameInfo.getInstance().CurrentState != gameConfig.GameState.OnMiddleUI)
            {
                return;
            }
            MileZa.Net.NetMgr.GetSingletonPtr().SendSDKLogin(session, (int)emSDKType.BAIDUSDK);
        }
        #endregion

    }
    //退出
    public static void DoBaiDuSDKQuitCallback(string strParam)
    {
        #region SDK处理
        string[] param = strParam.Split(',');
        int code = int.Parse(param[0]);
        //code=0:退出成功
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
        if (code == 0)//退出账号成功
        {
            //清楚SDK标记
            Singleton<SDKManager>.Instance.SDKTYPE = emSDKType.em_TYPE_NONE;
        }
        #endregion
    }
}
