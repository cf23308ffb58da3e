/*
 * Forwards payment to the native side by passing OtherPayInfo unchanged to PAY_METHOD.
 */
using UnityEngine;

public class SDKMeiZu : SDKBase
{
	public SDKMeiZu(int loginId, int payId) : base(loginId, payId)
	{
		
	}
	
	public override void DoSdkPay(SdkPayInfo payInfo)
	{
		jo.Call(PAY_METHOD, payInfo.OtherPayInfo);
	}
}
