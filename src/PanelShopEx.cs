/*
 * Bridges the shop between Unity, the Android activity and the network layer. SubmitBuy hands a
 * purchase to the activity's acceptOrderGoods. applyOrderParams takes a JSON object of integers
 * and asks NetMgr for payment info. acceptOrderParams then either opens a link in the browser or
 * passes the order to the activity's acceptOrderParams.
 */
using UnityEngine;
using System.Security.Cryptography;
using System;
using System.Collections.Generic;

public class PanelShopEx : MonoBehaviour
{
    public void SubmitBuy(int shopID, int goodID, string goodsName, float goodsPrice, string strPayCtrl, int iPayDiscount)
    {
        AndroidJavaClass jc = new AndroidJavaClass("com.unity3d.player.UnityPlayer");
        AndroidJavaObject currentActivity = jc.GetStatic<AndroidJavaObject>("currentActivity");
        currentActivity.Call("acceptOrderGoods", "Global", shopID, goodID, goodsName, goodsPrice, strPayCtrl, iPayDiscount);
    }

    /// <summary>
    /// 请求下单
    /// </summary>
    /// <param name="msg"></param>
    public void applyOrderParams(string msg)
    {
        // Every value must be an integer and all four keys must be present, or the mapping or the
        // indexer throws; a missing key raises KeyNotFoundException.
        Dictionary<string, int> pair = LitJson.JsonMapper.ToObject<Dictionary<string, int>>(msg);
        int payPlat = pair["payPlat"];
        int payType = pair["payType"];
        int shopId = pair["shopId"];
        int goodsId = pair["goodsId"];

        MileZa.Net.NetMgr.GetSingletonPtr().SendGetPayInfo(shopId, goodsId, payPlat, payType, string.Empty);
    }

    /// <summary>
    /// 支付参数
    /// </summary>
    /// <param name="orderId"></param>
    /// <param name="orderParams"></param>
    public void acceptOrderParams(string orderId, string orderParams)
    {
        //参数为链接，打开手机浏览器访问
        if (orderParams.StartsWith("http"))
        {
            // Going through Uri hands the browser the escaped absolute form; an invalid URI throws
            // UriFormatException.
            Uri uri = new Uri(orderParams);
            string urlStr = uri.AbsoluteUri;
            Application.OpenURL(urlStr);
        }
        else
        {
            Global.Instance.IsDoPay = true;
            AndroidJavaClass jc = new AndroidJavaClass("com.unity3d.player.UnityPlayer");
            AndroidJavaObject currentActivity = jc.GetStatic<AndroidJavaObject>("currentActivity");
            currentActivity.Call("acceptOrderParams", orderId, orderParams);
        }
    }

    public void IOSBuyProduct(string productId,string applicatioUserName)
    {

    }

    public void OpenUri(string strParam)
    {
        MileZa.Net.NetMgr.GetSingletonPtr().SendVoviChannel(Defines.VoviChannelE.Vovi_Shop, string.Empty);
    }
}
