/// <summary>
/// Stores the user id from the SDK's login string and reuses it in payment, where it is joined to
/// the order id as extra info, so a login callback is expected before DoSdkPay. Payment reads six
/// comma fields from OtherPayInfo and combines them with the player's coins, id, nickname, level
/// and VIP level from gameInfo. Role upload sends a function code chosen from the event text,
/// together with the same player data.
/// </summary>
public class SDKGuangFan : SDKBase
{
    private string userId;
    public SDKGuangFan(int loginId, int payId)
        : base(loginId, payId)
    {
    }
    public override void LoginCallBack(string info)
    {
        // Index 0 is kept in userId, and the full string is still passed to the base.
        userId = info.Split(',')[0];
        base.LoginCallBack(info);
    }
    public override void DoSdkPay(SdkPayInfo payInfo)
    {
        // Six fields are needed: 0 order id, 1 integer price, 2 pay point type, 3 game server, 4
        // pay point name, and 5 sent last as is.
        string[] param = payInfo.OtherPayInfo.Split(',');
        string orderId = param[0];
        int curPrice = int.Parse(param[1]);
        // e.g. order A1 and user u9 give "A1,u9"; before any login callback userId is null, and
        // the result is "A1,".
        string extInfo = orderId + "," + userId;
        //计费方式
        string payPointType = param[2];
        //计费名称
        string payPointName = param[4];
        //分
        int curAcc = (int)gameInfo.getInstance().UserSelf.CoinCount;
        //商户用户名称
        string merchantAccountName = gameInfo.getInstance().UserId.ToString();
        string merchantAccountData = gameInfo.getInstance().UserSelf.NickName;
        int merchantAccountLevel = gameInfo.getInstance().UserSelf.Level;
        string merchantAccountStatus = gameInfo.getInstance().UserSelf.VipLevel.ToString();
        string gameServer = param[3];

        jo.Call(PAY_METHOD, new object[] {
            payPointType,payPointName, curPrice, curAcc, merchantAccountName,merchantAccountData,merchantAccountLevel,
            merchantAccountStatus, gameServer, extInfo,
            param[5] });
    }
    public override void DoUploadUserInfo(string userInfo)
    {
        string UserId = gameInfo.getInstance().UserId.ToString();
        string UserName = gameInfo.getInstance().UserSelf.NickName;
        string lv = gameInfo.getInstance().UserSelf.Level.ToString();
        string vipLv = gameInfo.getInstance().UserSelf.VipLevel.ToString();
        int moneyCount = (int)gameInfo.getInstance().UserSelf.CoinCount;
        int param1;
        // 登录 maps to 3, 升级 to 4, and any other text, including null, to 5, matching the role
        // function ids listed below.
        if (userInfo == "登录")
        {
            param1 = 3;
        }
        else if (userInfo == "升级")
        {
            param1 = 4;
        }
        else
        {
            param1 = 5;
        }
        //角色功能类型( rolefunctionid )：     3、进入游戏/登录游戏（角色登录）； 2、修改昵称( 如未使用则不传)； 4、角色升级（角色升级）； 5、创建昵称（可用于服务器创建角色）； 6、退出游戏；       如需提交其他参数到服务器可参考6001-6008。
        //角色ID，货币余额，VIP等级，
        jo.Call(UPLOAD_USER_INFO,
            new object[] { param1, UserId, UserName, lv, moneyCount, vipLv });
    }
    public override void DoSdkExit()
    {
        jo.Call(EXIT_METHOD);
    }
}
