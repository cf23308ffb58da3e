/*
 * Logs in through the ShareSDK component on Global's game object. DoSdkLogin fetches the component
 * once, points its user-info handler at Global, then asks for the user info of the platform whose
 * enum name it is given. On success DoGetUserInfoCallback passes that name to DoSDKLoginCallback,
 * which reads the stored auth info, sends a QQ or WeChat login to the server, and remembers the
 * platform for DoLogout.
 */
using System;
using System.Collections;
using UnityEngine;
using cn.sharesdk.unity3d;

public class SDKShare : SDKBase
{ 
	private ShareSDK ssdk;
	private PlatformType m_emType;

	public SDKShare()
    {

    }
	

	public override void DoSdkLogin(string strParam)
	{
		if(ssdk == null)
		{
			ssdk = Global.Instance.gameObject.GetComponent<ShareSDK>();
			
			ssdk.showUserHandler = Global.Instance.DoGetUserInfoCallback;

		}
		
		if(ssdk != null )
		{
			// strParam must be a PlatformType name, otherwise Enum.Parse throws.
			ssdk.GetUserInfo((PlatformType)Enum.Parse(typeof(PlatformType), strParam));
		}
  
	}
	
	public override void DoLogout(string strParam)
	{
		if(ssdk != null)
		{
            ssdk.CancelAuthorize(m_emType);
		}
	}
	
	public override void DoGetUserInfoCallback(int reqID, ResponseState state, PlatformType type, Hashtable result)
	{
		if(state == ResponseState.Success )
		{
			DoSDKLoginCallback(Enum.GetName(typeof(PlatformType), type));
		}
		else if(state == ResponseState.Fail)
		{
            UnityEngine.Debug.Log("fail! error code = " + result["error_code"] + "; error msg = " + result["error_msg"]);
		}
		else if(state == ResponseState.Cancel)
		{
            UnityEngine.Debug.Log("cancel !");
		}

	}
	
	public override void DoSDKLoginCallback(string strParam)
	{
		PlatformType type = (PlatformType)Enum.Parse(typeof(PlatformType), strParam);
		Hashtable userInfo = ssdk.GetAuthInfo(type);
		
		string strPlatformInfo = string.Empty;


        switch (type)
        {
            case PlatformType.QQ:
                m_emType = PlatformType.QQ;
                strPlatformInfo = userInfo["token"].ToString();
                // QQ sends the token alone as login type 13.
                MileZa.Net.NetMgr.GetSingletonPtr().SendSDKLogin(strPlatformInfo, 13);
                Global.Instance.IsShowLoginAward = false;
                break;
            case PlatformType.WeChat:
                if (Global.Instance.IsOneKeyWxLogin)
                {
                    // One-key WeChat login sends the token and uid separately and leaves m_emType
                    // and the award flag unchanged.
                    MileZa.Net.NetMgr.GetSingletonPtr().SendOneKeyLogin(userInfo["token"].ToString(), userInfo["uid"].ToString());
                }
                else
                {
                    m_emType = PlatformType.WeChat;
                    strPlatformInfo = string.Format("{0},{1}", userInfo["token"], userInfo["uid"]);
                    MileZa.Net.NetMgr.GetSingletonPtr().SendSDKLogin(strPlatformInfo, 14);

                    Global.Instance.IsShowLoginAward = true;
                }
                break;
            default:
                break;
        }

        // Shown for every platform, including those the switch ignores.
        LoadingUI.Instance.ShowLoading(25f, LoadingTypeE.em_Type_Login);
	}
	
	public bool IsClientValid(PlatformType platformType)
	{
		// Needs ssdk, which is only set by an earlier DoSdkLogin.
		return ssdk.IsClientValid(platformType);
	}

    public override void DoSdkPay(SdkPayInfo payInfo)
    {
    }

}
