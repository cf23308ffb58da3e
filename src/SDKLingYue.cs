/*
 * Overrides three SDKBase hooks for one payment channel: payment unpacks OtherPayInfo and adds the
 * player's nickname, user-info upload sends nickname and level, and exit forwards straight to jo.
 */
using UnityEngine;

public class SDKLingYue : SDKBase
{
	public SDKLingYue(int loginId, int payId) : base(loginId, payId) { }
	
	public override void DoSdkPay(SdkPayInfo payInfo)
	{
		// OtherPayInfo must hold at least three comma-separated fields, name,price,count, with an
		// int price; "Gem,600,1" sends count "1", price 600, name "Gem", then the nickname.
		string[] strParams = payInfo.OtherPayInfo.Split(',');
		string assetName = strParams[0]; // 商品名
		int assetPrice = int.Parse(strParams[1]); // 商品价格
		string assetNum = strParams[2]; // 商品数量
		string NickName = gameInfo.getInstance().UserSelf.NickName;    // 角色名
		jo.Call(PAY_METHOD, assetNum, assetPrice, assetName, NickName);
	}

	public override void DoUploadUserInfo(string userInfo)
	{
		string userName = gameInfo.getInstance().UserSelf.NickName;     // 角色名
		string level = gameInfo.getInstance().UserSelf.Level.ToString();    // 角色等级
		jo.Call(UPLOAD_USER_INFO, userName, level);
	}

	public override void DoSdkExit()
	{
		jo.Call(EXIT_METHOD);
	}
}
