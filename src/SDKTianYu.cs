/*
 * Handles payment, role-data upload and exit for one channel. Payment packs user and goods fields
 * into one comma-joined string, while upload passes separate arguments plus an event type.
 */
using UnityEngine;

public class SDKTianYu : SDKBase
{
	public SDKTianYu(int loginId, int payId) : base(loginId, payId) { }

	public override void DoSdkPay(SdkPayInfo payInfo)
	{
		string[] strParams = payInfo.OtherPayInfo.Split(',');
		string param = payInfo.UserId;          // 用户id
		string assetName= strParams[0];         // 商品ID
		int assetPrice = int.Parse(strParams[1]); // 商品价格
		string assetNum = strParams[2];         // 商品数量
		string serverId = strParams[3];         // 区服id
		string gradle = gameInfo.getInstance().UserSelf.Level.ToString();   // 玩家角色等级
		string userName = gameInfo.getInstance().UserSelf.NickName;    // 角色名
		string vipLevel = gameInfo.getInstance().UserSelf.VipLevel.ToString();	// VIP
		
		// OtherPayInfo supplies goods id, price, count and server id, which are joined with level,
		// name and VIP; user 7, "g1,600,1,3", level 5, name Ann and VIP 2 give
		// "7,g1,600,1,3,5,Ann,2".
		jo.Call(PAY_METHOD, param + "," + assetName + "," + assetPrice + "," + assetNum + "," + serverId + "," + gradle + "," + userName + "," + vipLevel);
	}
	
	public override void DoUploadUserInfo(string userInfo)
	{
		string param = gameInfo.getInstance().UserId.ToString();      // 用户Id
		string userName = gameInfo.getInstance().UserSelf.NickName;     // 角色名
		string level = gameInfo.getInstance().UserSelf.Level.ToString();    // 角色等级
		string vipLevel = gameInfo.getInstance().UserSelf.VipLevel.ToString();  // VIP等级
		// "登录" maps to 0, "升级" to 1, and anything else to 2.
		int type = 0;
		if (userInfo == "登录")
		type = 0;
		else if (userInfo == "升级")
			type = 1;
		else
			type = 2;
		jo.Call(UPLOAD_USER_INFO, param, userName, level, vipLevel, type);
	}

	public override void DoSdkExit()
	{
		jo.Call(EXIT_METHOD);
	}
	
	
}
