/*
 * Adapts login and payment for one channel: the login result is trimmed before the base handler
 * sees it, and payment sends order fields plus role data.
 */
using UnityEngine;

public class SDKMi : SDKBase
{
	public SDKMi(int loginId, int payId) : base(loginId, payId)
	{
		
	}

	public override void LoginCallBack(string info)
	{
		// Keeps only the second and third comma-separated fields, so "a,b,c" reaches the base as
		// "b,c"; fewer than three fields throws.
		string[] tmp = info.Split(',');
		string newinfo = tmp[1] + "," + tmp[2];
		base.LoginCallBack(newinfo);
	}
	
	public override void DoSdkPay(SdkPayInfo payInfo)
	{
		string userId = payInfo.UserId ;           // 用户ID,必填(不能为空)
		string userName = payInfo.NickName;         // 角色名
		string grade = payInfo.RoleLevel;           // 角色等级
		string vipLevel = payInfo.VipLevel;         // 角色VIP等级
		string ext = payInfo.CoinNum;          // 透传参数
		jo.Call(PAY_METHOD, payInfo.OrderId, payInfo.Price / 100, ext, vipLevel, grade, userName, userId);
	}

	public override void DoSdkExit()
	{
		jo.Call(EXIT_METHOD);
	}
}
