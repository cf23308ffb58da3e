/*
 * Payment splits OtherPayInfo as id,amount,name and calls PAY_METHOD with id, name and the amount
 * parsed to int.
 */
using UnityEngine;

public class SDKSouGou : SDKBase
{
public SDKSouGou(int loginId, int payId) : base(loginId, payId) { }

	public override void DoSdkPay(SdkPayInfo payInfo)
	{
		string[] strParams = payInfo.OtherPayInfo.Split(',');
		string pid = strParams[0];
		int amount = int.Parse(strParams[1]);
		string name = strParams[2];
		jo.Call(PAY_METHOD, pid, name, amount);
	}


}
