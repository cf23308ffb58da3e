/*
 * Enums with explicit integer values for the double-reward style, the iOS pay mode, payment
 * channels and payment types.
 */
namespace Defines
{
    public enum DoubleStyle
    {
        None = 0,
        ExplodeRate = 1,
        Coin = 2,
    }

    public enum IosPayTypeE
    {
        Close = 0,
        StoreKit = 1,
        OtherPay = 2,
        /// <summary>
        /// All is 3, which equals StoreKit plus OtherPay (1 + 2), although the enum is not marked
        /// as flags.
        /// </summary>
        All = 3,
    }

    public enum PayChannelE
    {
        Pay_Channel_Unknown = 0,
        Pay_Channel_Android = 1,
        Pay_Channel_IOS = 2,
        Pay_Channel_IAPP = 3,
        Pay_Channel_Heepay_Android = 4,
        Pay_Channel_Heepay_IOS = 5,
        Pay_Channel_360 = 6,
        Pay_Channel_And_QQ = 7,
        Pay_Channel_And_WX = 8,
        Pay_Channel_ALi = 9,
        Pay_Channel_BaiDu = 10,
        Pay_Channel_OPPO = 11,
        Pay_Channel_MI = 12,
        Pay_Channel_SPAY_And = 13,
        Pay_Channel_SPAY_IOS = 14,
        Pay_Channel_TH_And = 15,
        Pay_Channel_TH_IOS = 16,
        Pay_Channel_JUGAME_And = 17,
        Pay_Channel_HUAWEI = 18,
        Pay_Channel_VIVO = 19,
        /// <summary>
        /// Values are explicit and jump from 19 to 22, so 20 and 21 have no member; casting those
        /// numbers gives an unnamed value.
        /// </summary>
        Pay_Channel_AiQiYi = 22,
        pay_Channel_NativeAndroidToPay = 23,
        pay_Channel_NativeIOSToPay = 24,
        Pay_Channel_Samsung = 25,
        Pay_Channel_Meizu = 26,
        Pay_Channel_YouYi = 27,
        /// <summary>
        /// The numbering jumps again from 27 to 46, leaving 28 to 45 without names.
        /// </summary>
        Pay_Channel_39 = 46,
        Pay_Channel_QiYou = 47,
    }

    public enum PayPayTypeE
    {
        PayType_Unknown = 0,
        PayType_Ali = 1,
        PayType_Wechat = 2,
        PayType_TenPay = 3,
        PayType_UnionPay = 4,
        PayType_IOS = 5,
    }
}
