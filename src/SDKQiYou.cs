/*
 * Integrates one channel's payment, role-data upload, logout and exit. Unlike most channel classes
 * here, each call fetches the current activity through UnityPlayer into a local jo, which hides
 * the inherited jo. Payment and upload read the user id, nickname and level from the gameInfo
 * singleton, and the login callback passes its string to the base unchanged.
 */
using UnityEngine;

public class SDKQiYou : SDKBase
{
	public SDKQiYou(int loginId, int payId) : base(loginId, payId) { }

	public override void LoginCallBack(string info)
	{
		base.LoginCallBack(info);
	}

	public override void DoSdkPay(SdkPayInfo payInfo)
	{
		// 下列参数必填
		string userId = gameInfo.getInstance().UserId.ToString(); // 用户id
		string userName = gameInfo.getInstance().UserSelf.NickName; // 角色名
		string roleLevel = gameInfo.getInstance().UserSelf.Level.ToString(); // 角色等级
		//调用sdk，跟安卓native交互
		AndroidJavaClass jc = new AndroidJavaClass("com.unity3d.player.UnityPlayer"); //获得Unity主类
		AndroidJavaObject jo = jc.GetStatic<AndroidJavaObject>("currentActivity"); //获得当前的Activity

		// Argument order is fixed by the native method: the goods name appears twice, first as the
		// name and again as the pass-through field, and the price is sent as a string.
		jo.Call(PAY_METHOD, payInfo.GoodsName, // 商品名
						payInfo.GoodsId, // 商品ID， 必须传Google Playstore对应的商品ID！
						payInfo.OrderId, // 商户订单号， 不能超过20字符
						payInfo.GoodsName, // 透传字段，  由开发者自定义， 传完整的商品名
						payInfo.Price.ToString(),  //购买价格
						userId, // 角色Id
						userName, // 角色名
						roleLevel, // 角色等级
						"1", // 发货方式参数， 0代表CP发货， 1代表奇游游戏服务器发货
						"111" // 预留字段
					);
	}

	public override void DoUploadUserInfo(string strParam)
	{

		// 下列参数必填
		string mUserId = gameInfo.getInstance().UserId.ToString(); // 用户id
		string mNickname = gameInfo.getInstance().UserSelf.NickName; // 角色名
		string mGrade = gameInfo.getInstance().UserSelf.Level.ToString(); // 玩家角色等级
		string mEventType = string.Empty;
		// Event codes: "登录" maps to "1", "升级" to "2", and any other text, including null, to "0".
		if (strParam == "登录")
		{
			mEventType = "1";
		}
		else if (strParam == "升级")
		{
			mEventType = "2";
		}
		else
		{
			mEventType = "0";
		}

		//调用sdk，跟安卓native交互
		AndroidJavaClass jc = new AndroidJavaClass("com.unity3d.player.UnityPlayer"); //获得Unity主类
		AndroidJavaObject jo = jc.GetStatic<AndroidJavaObject>("currentActivity"); //获得当前的Activity
		jo.Call(UPLOAD_USER_INFO, mUserId, mGrade, mNickname, mEventType);
	}

	public override void DoLogout(string strParam)
	{
		//调用sdk，跟安卓native交互
		AndroidJavaClass jc = new AndroidJavaClass("com.unity3d.player.UnityPlayer"); //获得Unity主类
		AndroidJavaObject jo = jc.GetStatic<AndroidJavaObject>("currentActivity"); //获得当前的Activity
		jo.Call("doSdkLogout");
	}

	// 奇游退出游戏
	public override void DoQuit(string strParam)
	{
		string[] words = strParam.Split(',');
		string errorMsg = null;
		// A UnityException from the Java bridge is caught, so the exit request does not pass an
		// error back to the caller.
		try
		{
			AndroidJavaClass jc = new AndroidJavaClass("com.unity3d.player.UnityPlayer"); //获得Unity主类
			AndroidJavaObject jo = jc.GetStatic<AndroidJavaObject>("currentActivity"); //获得当前的Activity
			jo.Call(EXIT_METHOD);
		}
		catch (UnityException e)
		{
			errorMsg += e.StackTrace;
		}

	}
}
