/// <summary>
/// Sends logout, payment and role-upload calls to the SDK through jo, and reshapes the SDK's login
/// string before handing it to SDKBase.
/// </summary>
public class SDKHuawei : SDKBase
{
    public SDKHuawei(int loginId, int payId)
        : base(loginId, payId)
    {
    }
    public override void DoLogout(string strParam)
    {
        jo.Call("doSdkLogout", new object[] { });
    }
    /// <summary>
    /// Price is divided by 100f, giving a float such as 6.5 for 650; OrderId fills both the
    /// requestId and orderId slots, and the description is empty.
    /// </summary>
    public override void DoSdkPay(SdkPayInfo payInfo)
    {
        //productPrice,productName,productDesc,requestId,sign,orderId
        jo.Call(PAY_METHOD, new object[] {payInfo.Price / 100f,payInfo.GoodsName,string.Empty,
            payInfo.OrderId,payInfo.Sign,payInfo.OrderId });
    }
    /// <summary>
    /// 上传用户信息
    /// </summary>
    /// <param name="strParam"></param>
    public override void DoUploadUserInfo(string strParam)
    {
        string NickName = gameInfo.getInstance().UserSelf.NickName;
        int Level = gameInfo.getInstance().UserSelf.Level;
        jo.Call(UPLOAD_USER_INFO, new object[] { Level, NickName });
    }
    public override void LoginCallBack(string info)
    {
        // Field 0 is dropped and fields 1 to 4 are kept in order, e.g. "0,u9,Bob,1,tok" becomes
        // "u9,Bob,1,tok"; fewer than five fields throws IndexOutOfRangeException.
        string[] strinfo = info.Split(',');
        string userID = strinfo[1];
        string nickName = strinfo[2];
        string isTourist = strinfo[3];
        string accessToken = strinfo[4];
        string newInfo = userID + "," + nickName + "," + isTourist + "," + accessToken;
        //调用登录回调方法
        base.LoginCallBack(newInfo);
    }
}
