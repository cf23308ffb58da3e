/*
 * Bridges the Tencent open-platform SDK through the Java object jo. DoSdkLogin starts a QQ or
 * WeChat login, and LoginCallBack forwards the reply to DoSDKLoginCallback, which stores the
 * returned credentials and may send an SDK login to the game server. GuestLogin skips the SDK and
 * sends a plain login instead. PayToServer reuses the stored credentials, so they only carry real
 * values after a successful callback.
 */
using System;
using UnityEngine;
using Object = UnityEngine.Object;

/// <summary>
/// 腾讯开平SDK
/// </summary>
public class SDKTencent : SDKBase
{
    private string m_strToken = string.Empty;
    private string m_strOpenID = string.Empty;
    private string m_strPf = string.Empty;
    private string m_strPfkey = string.Empty;
    private string m_strPayToken = string.Empty;
    private bool _isWeChatLogin = false;
    private bool _isGuestLogin = false;

    public SDKTencent()
	{
    }

	

    public override void DoSdkLogin(string info)
    {
        // info must be an integer string, or int.Parse throws before the Java call. Type 2 marks
        // the session as WeChat until the callback sets it again.
        int type = int.Parse(info);
        jo.Call(LOGIN_METHOD, new object[] { type });
        _isWeChatLogin = type == 2;
    }

    public void GuestLogin()
    {
        // （关闭登录有奖励功能）
        Global.Instance.IsShowLoginAward = false;

        LoadingUI.Instance.ShowLoading(25f, LoadingTypeE.em_Type_Login);
        MileZa.Net.NetMgr.GetSingletonPtr().SendLogin();
        // Cleared by any later successful SDK login callback.
        _isGuestLogin = true;
    }

    public override bool IsGuestLogin()
    {
        return _isGuestLogin;
    }

    public void PayToServer(int shopId, int goodsId, int finalPrice)
    {
        // The business id is 8 for WeChat and 7 otherwise. The string becomes
        // "0,0,token,openid,pf,pfkey,paytoken,finalPrice,shopId,goodsId,businessid,0", which has
        // twelve fields when no credential contains a comma.
        int payBusinessid = _isWeChatLogin ? 8 : 7;
        string otherPayInfo = string.Format("0,0,{0},{1},{2},{3},{4},0",_getPayChannelInfo(),finalPrice,shopId,goodsId,payBusinessid);
        
        PayToServer(shopId,goodsId,payBusinessid,otherPayInfo);
    }
    public override void LoginCallBack(string info)
    {
        DoSDKLoginCallback(info);
    }
    private string _getPayChannelInfo()
    {
        // Before any successful login all five values are empty, which gives four bare commas.
        return m_strToken + "," + m_strOpenID + ","+m_strPf+","+m_strPfkey+","+m_strPayToken;
    }
    public override void DoQuit(string strParam)
    {
        jo.Call("doLogoutHandle");
    } 

    public override void DoSDKLoginCallback(string strParam)
    {
        // strParam格式： "errorcode,Acctype,Openid,Token"
        string[] strPlatformInfo = strParam.Split(new char[] { ',' });
        // On success the code reads indices 1 to 6 (account type, token, openid, pf, pfkey and pay
        // token), so the string needs at least seven fields or indexing throws.
        int nErrorCode = int.Parse(strPlatformInfo[0]);
        if (nErrorCode == 0)
        {
            _isGuestLogin = false;

            string loginAccountType = strPlatformInfo[1];

            m_strToken = strPlatformInfo[2];
            m_strOpenID = strPlatformInfo[3];
            m_strPf = strPlatformInfo[4];
            m_strPfkey = strPlatformInfo[5];
            m_strPayToken = strPlatformInfo[6];

            string info = m_strToken + "," + m_strOpenID;
            int loginType = 0;

            // Account type "1" is QQ (server login type 11, award off) and "2" is WeChat (type 12,
            // award on). Any other value returns after the credentials are already stored, and
            // nothing is sent.
            if (loginAccountType == "1")
            {
                loginType = 11;
                PayChannel = Defines.PayChannelE.Pay_Channel_And_QQ;

                // （关闭登录有奖励功能）
                Global.Instance.IsShowLoginAward = false;

                _isWeChatLogin = false;
            }
            else if (loginAccountType == "2")
            {
                loginType = 12;
                PayChannel = Defines.PayChannelE.Pay_Channel_And_WX;
                Global.Instance.IsShowLoginAward = true;

                _isWeChatLogin = true;
            }
            else
            {
                return;
            }

            // 第一次启动登陆
            if (gameInfo.getInstance().CurrentState != gameConfig.GameState.OnLogin &&
                gameInfo.getInstance().CurrentState != 0 &&
                gameInfo.getInstance().CurrentState != gameConfig.GameState.OnMiddleUI)
            {
                return;
            }
            // Reached only while the game state is OnLogin, 0 or OnMiddleUI. In other states the
            // credentials stay stored for payment, but no server login is sent.
            MileZa.Net.NetMgr.GetSingletonPtr().SendSDKLogin(info, loginType);
        }
        else
        {
            // Any failure resets the SDK type to none. Codes not listed below are only reset, not
            // logged.
            Singleton<SDKManager>.Instance.SDKTYPE = emSDKType.em_TYPE_NONE;
            if (nErrorCode == 1002)
            {
                Debug.Log("手Q返回登陆失败");
            }
            else if (nErrorCode == 1003)
            {
                Debug.Log("手Q提示登录时网路异常");
            }
            else if (nErrorCode == 1004)
            {
                Debug.Log("用户手机没有安装手Q");
            }
            else if (nErrorCode == 1005)
            {
                Debug.Log("用户手机手Q版本太低");
            }
            else if (nErrorCode == 2000)
            {
                Debug.Log("用户手机没有安装微信");
            }
            else if (nErrorCode == 2001)
            {
                Debug.Log("用户手机微信版本太低");
            }
            else if (nErrorCode == 2002)
            {
                Debug.Log("用户取消");
            }
            else if (nErrorCode == 2003)
            {
                Debug.Log("用户拒绝授权");
            }
            else if (nErrorCode == 2004)
            {
                Debug.Log("微信返回登陆失败");
            }
            else if (nErrorCode == 3100)
            {
                Debug.Log("本地票据不可用");
            }
            else if (nErrorCode == 3101)
            {
                Debug.Log("用户账号没有实名认证");
            }
        }
    }

    public override void DoSDKGaoGaoRegister()
    {
        jo.Call("DoSDKGaoGaoRegister");
    }

    public override void DoSdkPay(SdkPayInfo payInfo)
    {
        string[] tempPayinfo = payInfo.OtherPayInfo.Split(new char[] {','});
        // Index 7 goes to doFixRecharge along with the whole string, so OtherPayInfo needs at
        // least eight comma fields.
        string wapurl = tempPayinfo[7];
        jo.Call("doFixRecharge", new object[] { wapurl, payInfo.OtherPayInfo });

        LoadingUI.Instance.ShowLoading(10f, LoadingTypeE.em_Type_Common);
    }

}
