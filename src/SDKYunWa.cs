/*
 * Connects payment, role-data upload and exit for one channel to native calls on jo, reading role
 * data from the gameInfo singleton.
 */
using UnityEngine;

public class SDKYunWa : SDKBase
{
	public SDKYunWa(int loginId, int payId) : base(loginId, payId) { }

	public override void DoSdkPay(SdkPayInfo payInfo)
	{
		// OtherPayInfo needs at least five comma-separated fields, or the split throws; they are
		// forwarded as strings in order, followed by the nickname.
		string[] strParams = payInfo.OtherPayInfo.Split(',');
		string BillingIndex = strParams[0];
		string OrderPrice = strParams[1];    // 价格
		string UiControlType = strParams[2];
		string IsUploadServerInfo = strParams[3];
		string PaySerialNum = strParams[4];
		jo.Call(PAY_METHOD, BillingIndex, OrderPrice, UiControlType, IsUploadServerInfo, PaySerialNum, payInfo.NickName);
	}

	public override void DoUploadUserInfo(string userInfo)
	{
		// 下列参数必填
		string uid = gameInfo.getInstance().UserId.ToString(); // 用户id
		string roleName = gameInfo.getInstance().UserSelf.NickName; // 角色名
		string roleLevel = gameInfo.getInstance().UserSelf.Level.ToString(); // 角色等级
		string vipLevel = gameInfo.getInstance().UserSelf.VipLevel.ToString(); // VIP
		jo.Call(UPLOAD_USER_INFO, uid, roleName, roleLevel, vipLevel);
	}

	public override void DoSdkExit()
	{
		jo.Call(EXIT_METHOD);
	}
}
