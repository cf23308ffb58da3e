/// <summary>
/// Starts a QQ login when info is "1" and a WeChat login otherwise; info that is not an integer
/// makes int.Parse throw first. Payment does nothing.
/// </summary>
public class SdkOfficial : SDKBase
{
    public SdkOfficial()
    {
    }

    public override void DoSdkLogin(string info)
    {
        int typeIndex = int.Parse(info);

        if (info == "1")
        {
            jo.Call("doQQLogin");
        }
        else
        {
            jo.Call("doWXLogin");
        }
    }

    public override void DoSdkPay(SdkPayInfo payInfo)
    {
    }

}
