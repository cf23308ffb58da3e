/*
 * Passes payment's OtherPayInfo unchanged to the native PAY_METHOD on jo.
 */
using UnityEngine;

public class SDKSamsung : SDKBase
{
	public SDKSamsung(int loginId, int payId) : base(loginId, payId) { }

	public override void DoSdkPay(SdkPayInfo payInfo)
	{
		jo.Call(PAY_METHOD, payInfo.OtherPayInfo);
	}
}
