/*
 * Payment reads OtherPayInfo as name,price,id and sends name, id, price, then the user id and
 * nickname, so the id and price trade places.
 */
using UnityEngine;

public class SdkYeShen : SDKBase
{
	public SdkYeShen(int loginId, int payId) : base(loginId, payId) { }

	public override void DoSdkPay(SdkPayInfo payInfo)
	{
		//需要提供的游戏内商品信息，提供格式为：商品名称，价格（单位 元），唯一的商品ID（使用字符串代表唯一性便于跟踪问题）
		string[] strParams = payInfo.OtherPayInfo.Split(',');
		string goodName = strParams[0];     // 商品名称
		string goodPrice = strParams[1];    // 价格
		string goodUid = strParams[2];      // 商品ID
		jo.Call(PAY_METHOD, goodName, goodUid, goodPrice, payInfo.UserId, payInfo.NickName);
	}
}
