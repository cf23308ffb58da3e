/// <summary>
/// Passes payment and exit requests to the SDK through jo; payment parses an operation code and two
/// integers from OtherPayInfo.
/// </summary>
public class SDKLenovo : SDKBase
{
    public SDKLenovo(int loginId, int payId)
        : base(loginId, payId)
    {
    }
    //(String操作码,int金币数量`int金额( 人民币(元))
    //String操作码 : 联想sdk支付id，联想提供的支付id
    //int金币数量请传 : 1，
    //int金额( 人民币(元)): sdk显示的金额
    public override void DoSdkPay(SdkPayInfo payInfo)
    {
        string[] param = payInfo.OtherPayInfo.Split(',');
        string operationCode = param[0];
        // Both numbers go through int.Parse, so a value such as 6.5 throws FormatException.
        int coinCount = int.Parse(param[1]);
        int curPrice = int.Parse(param[2]);
        jo.Call(PAY_METHOD, new object[] { operationCode, coinCount, curPrice });
    }
    public override void DoSdkExit()
    {
        jo.Call(EXIT_METHOD);
    }
}
