/// <summary>
/// Plain data carrier for one payment; each property reads and writes its backing field with no
/// checks. SDKManager._getPayInfo fills the order id and goods id from the first two
/// comma-separated fields of the order string, and keeps the whole order string in OtherPayInfo. It
/// sets the price at 100 times finalPrice, and takes the goods name plus the user id, nickname,
/// role level, VIP level and coin count from the role string. The Tencent path sets only
/// OtherPayInfo. Sign, SignType, CallUrl, PayCallbackUrl and GoodsCount are not set by either path
/// and keep null or 0 there. The callUrl field is public, so it can also be written directly.
/// </summary>
public class SdkPayInfo
{
    string _otherPayInfo;
    public string OtherPayInfo
    {
        get { return _otherPayInfo; }
        set { _otherPayInfo = value; }
    }
    /// <summary>
    /// 订单号
    /// </summary>
    string _orderId;
    public string OrderId
    {
        get { return _orderId; }
        set { _orderId = value; }
    }
    /// <summary>
    /// 签名
    /// </summary>
    string _sign;
    public string Sign
    {
        get { return _sign; }
        set { _sign = value; }
    }

    public string callUrl;
    public string CallUrl
    {
        get { return callUrl; }
        set { callUrl = value; }
    }


    /// <summary>
    /// 签名方式
    /// </summary>
    string _signType;
    public string SignType
    {
        get { return _signType; }
        set { _signType = value; }
    }
    /// <summary>
    /// 支付后的回调地址, 可选字段
    /// </summary>
    string _payCallbackUrl;
    public string PayCallbackUrl
    {
        get { return _payCallbackUrl; }
        set { _payCallbackUrl = value; }
    }
    /// <summary>
    /// 货品Id
    /// </summary>
    string _goodsId;
    public string GoodsId
    {
        get { return _goodsId; }
        set { _goodsId = value; }
    }
    /// <summary>
    /// 货品件数
    /// </summary>
    int _goodsCount;
    public int GoodsCount
    {
        get { return _goodsCount; }
        set { _goodsCount = value; }
    }
    /// <summary>
    /// 商品价格
    /// </summary>
    int _price;
    public int Price
    {
        get { return _price; }
        set { _price = value; }
    }
    /// <summary>
    /// 商品名称
    /// </summary>
    string _goodsName;
    public string GoodsName
    {
        get { return _goodsName; }
        set { _goodsName = value; }
    }
    //玩家昵称
    string _nickName;
    public string NickName
    {
        get { return _nickName; }
        set { _nickName = value; }
    }

    string _userId;
    public string UserId
    {
        get { return _userId; }
        set { _userId = value; }
    }

    string _roleLevel;
    public string RoleLevel
    {
        get { return _roleLevel; }
        set { _roleLevel = value; }
    }

    string _vipLevel;
    public string VipLevel
    {
        get { return _vipLevel; }
        set { _vipLevel = value; }
    }

    string _coinNum;
    public string CoinNum
    {
        get { return _coinNum; }
        set { _coinNum = value; }
    }
}
