//充值需要传递?userid&ExtendMsg&&productname&s&productprice
public class SDKJuHaoWan : SDKBase
{
    public SDKJuHaoWan(int loginId, int payId)
        : base(loginId, payId)
    {
    }
    public override void DoSdkPay(SdkPayInfo payInfo)
    {
        // Price is divided by 100 before sending, e.g. 600 becomes 6, and is placed between
        // OrderId and GoodsName.
        jo.Call(PAY_METHOD, new object[] { payInfo.OrderId, (payInfo.Price / 100), payInfo.GoodsName, payInfo.UserId });
    }
    public override void LoginCallBack(string info)
    {
        // Only field 1 of the login string reaches the base handler; a string with no comma
        // throws.
        string[] strinfo = info.Split(',');
        string userID = strinfo[1];
        //调用登录回调方法
        base.LoginCallBack(userID);
    }
    public override void DoSdkExit()
    {
        // Exit calls the same doSdkLogout method as DoLogout, but without running base.DoLogout
        // first.
        jo.Call("doSdkLogout", new object[] { });
    }
    public override void DoLogout(string strParam)
    {
        base.DoLogout(strParam);
        jo.Call("doSdkLogout", new object[] { });
    }
}
