/*
 * Singleton front for the platform SDK, which game code calls for login, payment, exit and channel
 * events. GetAndroidSdk lazily creates one SdkOfficial and hands it out for every later call.
 * Login and the install checks branch on the runtime platform and, off Android, cast that object
 * to SDKShare, while the Tencent paths cast it to SDKTencent. Incoming callbacks are forwarded to
 * m_instSDK and dropped when it is null. _getPayInfo turns two comma-separated strings and a price
 * into the SdkPayInfo the SDK pays with.
 */
using System;
using System.Collections;
using UnityEngine;

using MileZa;
using GameX;

/// <summary>
/// SDK管理类
/// </summary>
public class SDKManager : GameX.Singleton<SDKManager>
{
    ISdk _androidSdk;
    SDKBase m_instSDK = null;
    private emSDKType m_emType = emSDKType.em_TYPE_NONE;
	
    public ISdk GetAndroidSdk()
    {
        // Created on first use and kept, so all callers share one SDK object and its state.
        if (_androidSdk != null)
            return _androidSdk;
            
        _androidSdk = new SdkOfficial();
        return _androidSdk;
    }

    public emSDKType SDKTYPE
    {
        get
        {
            return m_emType;
        }
        set
        {
            m_emType = value;
        }
    }

    public void DoSdkLogin(string info)
    {
		if (Application.platform == RuntimePlatform.Android) {
			GetAndroidSdk ().DoSdkLogin (info);

		} else {
			SDKShare sharesdk = GetAndroidSdk () as SDKShare;
			// Any value other than "2" selects QQ; the share SDK receives the enum name, for
			// example "WeChat".
			bool isWechat = (info == "2") ? true : false;
			sharesdk.DoSdkLogin (Enum.GetName (typeof(cn.sharesdk.unity3d.PlatformType), (isWechat) ? cn.sharesdk.unity3d.PlatformType.WeChat : cn.sharesdk.unity3d.PlatformType.QQ));
		}
    }

    public void DoSdkLogin()
    {
        GetAndroidSdk().DoSdkLogin(string.Empty);
    }

    public void SendGetPayInfo(int shopId, int goodsId, string ext)
    {
        GetAndroidSdk().SendGetPayInfo(shopId, goodsId, ext);
    }

    public void DoSdkPay(string strParam, string name, int finalPrice, string reloInfo)
    {
        SdkPayInfo payInfo= _getPayInfo(strParam, name, finalPrice, reloInfo);
        GetAndroidSdk().DoSdkPay(payInfo);
    }

    public void PayToServer(int shopId, int goodsId, int finalPrice)
    {
        SDKTencent tencen = GetAndroidSdk() as SDKTencent;
        tencen.PayToServer(shopId, goodsId, finalPrice);
    }


    /// <summary>
    /// 拿到支付信息
    /// </summary>
    /// <param name="info">订单号,货品Id,...</param>
    /// <returns></returns>
    private SdkPayInfo _getPayInfo(string info,string name, int finalPrice, string reloInfo)
    {
        SdkPayInfo ret = new SdkPayInfo();
        ret.OtherPayInfo = info;	

        // info must hold at least the order id and goods id, so "A100,7" gives OrderId A100 and
        // GoodsId 7; fewer fields throw IndexOutOfRangeException.
        string[] arry = info.Split(',');
        string orderId = arry[0];
        string goodsId = arry[1];

        ret.GoodsName = name;
        ret.GoodsId = goodsId;
        ret.OrderId = orderId;
        // Price is scaled by 100, so a finalPrice of 6 becomes 600.
        ret.Price = finalPrice * 100;
        ret.OtherPayInfo = info;
        // reloInfo needs five comma-separated fields in this order: user id, nickname, role level,
        // VIP level and coin count. It is split again for each field.
        ret.UserId = reloInfo.Split(',')[0];
        ret.NickName = reloInfo.Split(',')[1];
        ret.RoleLevel = reloInfo.Split(',')[2];
        ret.VipLevel = reloInfo.Split(',')[3];
        ret.CoinNum = reloInfo.Split(',')[4];

        return ret;
    }

    //使用腾讯sdk支付，只拿到腾讯返回的支付参数部分；方便cs端调用(自走部分)
    public void DoSdkTencentPay(string strExt)
    {
        SDKTencent tencent = GetAndroidSdk() as SDKTencent;
        SdkPayInfo payInfo = new SdkPayInfo();
        // Only the ext string is filled; every other field keeps its default.
        payInfo.OtherPayInfo = strExt;

        tencent.DoSdkPay(payInfo);
    }

    public void DoUploadUserInfo(string strParam)
    {
    }

    public void DoSDKInitCallback(string strParam)
    {

    }

    public void DoSDKLoginCallback(string strParam)
    {
        // Callbacks are dropped without notice while no concrete SDK is set, and the same null
        // guard appears in each forwarder below.
        if (m_instSDK == null)
        {
            return;
        }
        m_instSDK.DoSDKLoginCallback(strParam);
    }

    public void DoSdkExit()
    {
        GetAndroidSdk().DoSdkExit();
    }

    public void DoGetUserInfoCallback(int reqID, cn.sharesdk.unity3d.ResponseState state, cn.sharesdk.unity3d.PlatformType type, Hashtable result)
    {
        if (m_instSDK == null)
        {
            return;
        }
        m_instSDK.DoGetUserInfoCallback(reqID, state, type, result);
    }

    public void DoSDKSwitchAccountCallback(string strParam)
    {
        if (m_instSDK == null)
        {
            return;
        }
        m_instSDK.DoSDKSwitchAccountCallback(strParam);
    }

    public void DoSDKQuitCallback(string strParam)
    {
        if (m_instSDK == null)
        {
            return;
        }
        m_instSDK.DoSDKQuitCallback(strParam);
    }

    public void DoSDKLogoutCallback(string strParam)
    {
        if (m_instSDK == null)
        {
            return;
        }
        m_instSDK.DoSDKLogoutCallback(strParam);
    }

    public void doChannelInfo()
    {
        if (m_instSDK == null)
        {
            return;
        }
        m_instSDK.doChannelInfo();
    }

    public void DoChannelInfoCallback(string channelInfo)
    {
        if (m_instSDK == null)
        {
            return;
        }
        m_instSDK.DoChannelInfoCallback(channelInfo);
    }

	public bool IsInstalledWechat(){
		// The install checks ask the share SDK only on iPhone; every other platform reports false.
		if (Application.platform == RuntimePlatform.IPhonePlayer) {
			SDKShare sharesdk = GetAndroidSdk () as SDKShare;
			return sharesdk.IsClientValid(cn.sharesdk.unity3d.PlatformType.WeChat);
		}
		return false;
	}
	public bool IsInstalledQQ(){
		if (Application.platform == RuntimePlatform.IPhonePlayer) {
			SDKShare sharesdk = GetAndroidSdk () as SDKShare;
			return sharesdk.IsClientValid(cn.sharesdk.unity3d.PlatformType.QQ);
		}
		return false;
	}
}
