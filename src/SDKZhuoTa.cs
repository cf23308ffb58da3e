/*
 * Connects payment, role-data upload, exit and logout for one channel to native calls on jo. The
 * upload adds the player's coin count to id, name, level and VIP.
 */
using UnityEngine;

public class SDKZhuoTa : SDKBase
{
	public SDKZhuoTa(int loginId, int payId) : base(loginId, payId) {
	}

	public override void DoSdkPay(SdkPayInfo payInfo)
	{
		// Of the four comma-separated fields, the first, fourth and third are sent in that order,
		// so "6,a,Gold,1" sends "6", "1", "Gold".
		string[] strParams = payInfo.OtherPayInfo.Split(',');
		string outmount = strParams[0];
		string goodsType = strParams[1];
		string goodsName = strParams[2];
		string leftfree = strParams[3];
		jo.Call(PAY_METHOD, outmount, leftfree, goodsName);
	}

	public override void DoUploadUserInfo(string userInfo)
	{
		string uid = gameInfo.getInstance().UserId.ToString(); // 用户id
		string roleName = gameInfo.getInstance().UserSelf.NickName; // 角色名
		string roleLevel = gameInfo.getInstance().UserSelf.Level.ToString(); // 角色等级
		string vipLevel = gameInfo.getInstance().UserSelf.VipLevel.ToString(); // VIP
		string goldCount = gameInfo.getInstance().UserSelf.CoinCount.ToString(); // 玩家对应服的游戏币数量
		jo.Call(UPLOAD_USER_INFO, uid, roleName, roleLevel, vipLevel, goldCount);
	}

	public override void DoSdkExit()
	{
		jo.Call(EXIT_METHOD);
	}

	public override void DoLogout(string strParam)
	{
		jo.Call("doSdkLogout");
	}
}
