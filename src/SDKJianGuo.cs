/// <summary>
/// Forwards payment, role upload and logout to the SDK through jo. Payment takes the order id, user
/// id, goods name and price from OtherPayInfo and reorders them. Role upload sends an event code
/// with the player's id, name, level, VIP level and coin balance from gameInfo.
/// </summary>
public class SDKJianGuo : SDKBase
{

    public SDKJianGuo(int loginId, int payId)
        : base(loginId, payId)
    {
    }

    public override void DoSdkPay(SdkPayInfo payInfo)
    {
        // At least four comma fields are needed; they are sent in the order orderId, price,
        // userId, goodsName.
        string[] param = payInfo.OtherPayInfo.Split(',');
        string orderId = param[0];
        string userId = param[1];
        string goodsName = param[2];
        string price = param[3];
        jo.Call(PAY_METHOD, new object[] { orderId, price, userId, goodsName });
    }

    /// <summary>
    /// 上传用户信息
    /// </summary>
    /// <param name="userInfo"></param>
    public override void DoUploadUserInfo(string userInfo)
    {
        //提交用户数据接口
        string UserId = gameInfo.getInstance().UserId.ToString();
        //名字
        string UserName = gameInfo.getInstance().UserSelf.NickName;
        int lv = gameInfo.getInstance().UserSelf.Level;
        int vipLv = gameInfo.getInstance().UserSelf.VipLevel;
        //余额
        string balance = gameInfo.getInstance().UserSelf.CoinCount.ToString();
        // Defaults to 1, so 登录 and any unrecognised text both give 1; only 升级 gives 3.
        int param1 = 1;
        if (userInfo == "登录")
        {
            param1 = 1;
        }
        else if (userInfo == "升级")
        {
            param1 = 3;
        }
        jo.Call(UPLOAD_USER_INFO, new object[] { param1, UserId, UserName, lv, vipLv, balance });
    }

    public override void DoLogout(string strParam)
    {
        jo.Call("doSdkLogout", new object[] { });
    }
}
