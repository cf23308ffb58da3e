/*
 * Adapts login, payment, logout, role-data upload and channel-info reporting for one channel.
 * Native replies arrive as comma-separated strings whose first field is an error code. A failed
 * login and a successful logout both reset SDKManager's SDKTYPE to em_TYPE_NONE. Channel info is
 * requested with doChannelInfo, and the reply is forwarded to the server through NetMgr.
 */
using UnityEngine;
using MileZa.Net;

public class SDKVivo : SDKBase
{
	public SDKVivo(int loginId, int payId) : base(loginId, payId) { }

	public override void LoginCallBack(string info)
	{
		// Only the fourth comma-separated field reaches the base login handler; fewer than four
		// fields throws.
		info = info.Split(',')[3];
		base.LoginCallBack(info);
	}

	public override void DoPay(string strParam)
	{
		string[] strParams = strParam.Split(',');
		string assetName = strParams[0]; // 商品名
		string assetPrice = strParams[2]; // 商品ID，10表示10元
		// The third field is parsed as an int and multiplied by 100, so "10" becomes 1000 and is
		// sent as a string.
		int price =int.Parse(assetPrice) * 100;
		string assetNum = strParams[3]; // 商品数量
		string userName = strParams[9]; // 用户昵称
		jo.Call(PAY_METHOD, assetNum, assetNum, price.ToString(), assetName, userName);
	}

	public override void DoSdkPay(SdkPayInfo payInfo)
	{
		jo.Call(PAY_METHOD, payInfo.GoodsName, payInfo.GoodsName, payInfo.Price.ToString(), payInfo.OrderId, payInfo.Sign, payInfo.CallUrl);
	} 

	public override void DoSDKLoginCallback(string strParam)
	{
		string[] strParams = strParam.Split(',');
		int errorCode = int.Parse(strParams[0]);
		// The forced loading overlay is closed first for every reply; a success code then opens a
		// common loading overlay with a 5.0 argument.
		LoadingUI.Instance.CloseLoading(LoadingTypeE.em_Type_Force);
		if (errorCode == -1)
		{
			Singleton<SDKManager>.Instance.SDKTYPE = emSDKType.em_TYPE_NONE;
		}
		else if (errorCode == 0)
		{
			LoadingUI.Instance.ShowLoading(5.0f, LoadingTypeE.em_Type_Common);
			string openId = strParams[1];			// 用户id
			string token = strParams[2];			// token
			string userName = strParams[3];			// 用户名
			string payload = userName;
		}
	}

	public override void DoSDKLogoutCallback(string strParam)
	{
		string[] strParams = strParam.Split(',');
		int errorCode = int.Parse(strParams[0]);
		if (errorCode == 0)
		{
			Singleton<SDKManager>.Instance.SDKTYPE = emSDKType.em_TYPE_NONE;
		}
	}

	public override void doChannelInfo()
	{
		jo.Call("doChannelInfo");
	}

	public override void DoUploadUserInfo(string strParam)
	{
		string msg = string.Format("{0},{1},{2},{3},{4}", gameInfo.getInstance().UserId,
													  gameInfo.getInstance().UserSelf.Level,
													  gameInfo.getInstance().UserSelf.NickName,
													  gameInfo.getInstance().UserId,
													  "集结号捕鱼");
		base.DoUploadUserInfo(msg);
	}

	public override void DoChannelInfoCallback(string channelInfo)
	{
		// A null or empty reply, or one starting with "null", is sent as an empty string.
		if (string.IsNullOrEmpty(channelInfo) || channelInfo.StartsWith("null"))
		{
			channelInfo = string.Empty;
		}

		NetMgr.GetSingletonPtr().SendVoviChannel(1, channelInfo);
	}
}
