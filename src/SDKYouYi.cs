/*
 * Payment sends price, goods id, goods name and order id from SdkPayInfo to the native PAY_METHOD,
 * in that order.
 */
using UnityEngine;

public class SDKYouYi : SDKBase
{
	public SDKYouYi(int loginId, int payId) : base(loginId, payId) {
	}

	public override void DoSdkPay(SdkPayInfo payInfo)
	{
		jo.Call(PAY_METHOD, payInfo.Price, //价格
						payInfo.GoodsId,// 商品ID
						payInfo.GoodsName, //购买的游戏物品的名字
						payInfo.OrderId
			  );
	}
}
