/// <summary>
/// Forwards logout, payment and role upload to the SDK through jo; on the SDK's login callback it
/// closes the forced loading screen, then sends the raw callback string to the server with this
/// SDK's emSDKType value.
/// </summary>
public class SDKAiQiYi : SDKBase
{
    public SDKAiQiYi(int loginId, int payId) : base(loginId, payId)
    {
    }
    public override void DoLogout(string strParam)
    {
        jo.Call("doSdkLogout", new object[] { });
    }
    public override void DoSdkPay(SdkPayInfo payInfo)
    {
        // Price is divided by 100 before sending, e.g. 600 becomes 6, followed by UserId and
        // OrderId.
        jo.Call(PAY_METHOD, new object[] { (payInfo.Price / 100), payInfo.UserId, payInfo.OrderId });
    }
    /// <summary>
    /// 上传用户信息
    /// </summary>
    /// <param name="strParam"></param>
    public override void DoUploadUserInfo(string strParam)
    {
        string NickName = gameInfo.getInstance().UserSelf.NickName;
        int Level = gameInfo.getInstance().UserSelf.Level;
        // Level goes first, then nickname; strParam is not read.
        jo.Call(UPLOAD_USER_INFO, new object[] { Level, NickName });
    }
    public override void DoSDKLoginCallback(string strParam)
    {
        LoadingUI.Instance.CloseLoading(LoadingTypeE.em_Type_Force);
        MileZa.Net.NetMgr.GetSingletonPtr().SendSDKLogin(strParam, (int)emSDKType.AiQiYISDK);
    }
}
