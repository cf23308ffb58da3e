/*
 * Sends payment and logout for one channel to native methods on jo.
 */
using UnityEngine;

public class SDKRenRen : SDKBase
{
    
	public SDKRenRen(int loginId, int payId) : base(loginId, payId) { }

	public override void DoSdkPay(SdkPayInfo payInfo)
	{
		string[] strParams = payInfo.OtherPayInfo.Split(',');
		// OtherPayInfo is read as id,price,name and the price is divided by 100f, so "p1,600,Gold"
		// sends 6.0 along with the user id.
		float money = float.Parse(strParams[1]);
		string id = strParams[0];
		string name = strParams[2];
		jo.Call(PAY_METHOD, id, name, money / 100f, payInfo.UserId);
	}

	public override void DoLogout(string strParam)
	{
		jo.Call("doSdkLogout");
	}
}
