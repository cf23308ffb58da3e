/*
 * Routes payment, role-data upload and quit for one channel to native calls on jo. Quitting has
 * two stages: DoQuit runs the base quit and then asks the native side, and the static
 * DoOppoSDKQuitCallback closes the app only when the reply reports success.
 */
using UnityEngine;

public class SDKOppo : SDKBase
{
	public SDKOppo(int loginId, int payId) : base(loginId, payId) { }

	public override void DoSdkPay(SdkPayInfo payInfo)
	{
		jo.Call(PAY_METHOD, payInfo.OrderId,
				payInfo.OrderId, // 商户订单号
				payInfo.Price, //购买价格
				payInfo.GoodsName, //购买的游戏物品的名字
				payInfo.PayCallbackUrl); //第三方服务器的回调地址
	}

	public override void DoUploadUserInfo(string strParam)
	{
		string mUserId = gameInfo.getInstance().UserId.ToString();      // 用户Id
		string zero = "1";      // 角色ID
		string mNickname = gameInfo.getInstance().UserSelf.NickName;      // 角色名
		int mGrade = gameInfo.getInstance().UserSelf.Level;       // 角色等级
		// The role ID is sent as the fixed string "1", and the level is sent as an int rather than
		// a string.
		jo.Call("doSubmitRoleData", mUserId, zero, mNickname, mGrade);
	}

	public override void DoQuit(string strParam)
	{
		base.DoQuit(strParam);
		jo.Call("doSdkQuit");
	}

	// OPPO 退出
	public static void DoOppoSDKQuitCallback(string strParam)
	{
		// Only the first comma-separated field is read: "0,..." quits, any other integer returns,
		// and a non-numeric first field makes int.Parse throw.
		string[] words = strParam.Split(',');
		// 成功码是0
		int errorCode = int.Parse(words[0]);
		if(errorCode == 0)
		{
			Application.Quit();
		}
	}
}
