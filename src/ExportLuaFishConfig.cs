/*
 * Holds one static byte buffer marked with a LuaInterface attribute, plus the game's enums for
 * menus, loading screens, shop tabs, tips, ranks, mail, bank, exchange, item results, red points
 * and SDK types. Enums with no set values start at 0 and count up in declaration order. Some start
 * at 1 instead, and later members count up from there.
 */
using UnityEngine;
using MileZa.Net;

public static class TestProtol
{
    /// <summary>
    /// The field starts null, so any code that reads it must handle null until an array is
    /// assigned.
    /// </summary>
    [LuaInterface.LuaByteBufferAttribute]
    public static byte[] data = null;
}

public enum InstructTypeE
{
    Fish = 1,
    Weapon = 2,
    Prop = 3,
}

/// <summary>
/// Values are implicit, running from Mail = 0 to RedeemCode = 8, so inserting or reordering a
/// member renumbers every member after it.
/// </summary>
public enum MainMenuColume
{
    Mail,//邮箱
    Task,//任务
    Top,//排行榜
    ExchangeGood,//&兑换
    Bank,//银行
    Bag,//背包/店铺
    Recharge,//元宝/冲牛
    Bind,//绑定账号
    RedeemCode,//兑换码
};

/// <summary>
/// Values run from em_Type_Common = 0 to em_Type_Chat = 13. em_Type_Item and em_Type_Exchange share
/// a comment but have distinct values, 2 and 5.
/// </summary>
public enum LoadingTypeE
{
    em_Type_Common, //通用类型，仅显示loading条
    em_Type_IosBuy, //苹果IapVer161付款
    em_Type_Item,   //兑换界面
    em_Type_Mail,   //邮件界面
    em_Type_Shop,   //商店界面
    em_Type_Exchange, //兑换界面
    em_Type_Fortune,    //财富界面
    em_Type_Login,  //登录界面
    em_Type_Rank,   //排行榜界面
    em_Type_UserInfo,   //玩家个人资料界面
    em_Type_Scenery,    //场景加载界面
    em_Type_GuideDialogUI,  //新手剧情对话控制器
    em_Type_Force,      //强制下载
    em_Type_Chat,       //聊天界面
}

public enum emShopTab
{
    em_Shop_Normal = 0,
    em_Shop_Coin = 1,
    em_Shop_Diamond,
    em_Shop_Gift,
    /// <summary>
    /// em_Shop_Max is 4, one past em_Shop_Gift (3), which equals the number of tabs declared before
    /// it.
    /// </summary>
    em_Shop_Max
}

public enum NetTipTypeE
{
    load,//加载界面记载错误弹窗提示
    login,//挂起界面加载错误弹窗提示
    middle,//引导过程中游戏信息错误 彈窗提示
    game,//游戏界面信息错误彈窗提示
    tip,//游戏提示
    unlockDouble,//解锁双倍或者时间算计
	openDouble, //打开双倍或者计算时间
    diamod,//充值钻石
    coin,//充值金币
    dialog,
    buyWeapon,//弹出对话框网络请求失敗自动提示
    bindOK,//绑定成功提示
    VisitorOK,//绑定换账号提示
    ExitGame,//退出游戏
    DelFriend,//删除好友
    OpenToWeiXin,//打开微信提示对话框
    BindNORDETIAGame,//绑定平台账号
    GoToFly,//开启飞机
}

/// <summary>
/// Coin is set to 1, so Strength is 2 and Bomb is 3, and 0 has no name.
/// </summary>
public enum RankTypeE
{
    Coin = 1,
    Strength,
    Bomb
}

public enum emGuideLayer
{
    Default,
    guide ,
    maskFish ,
    ngui ,
}

public enum SuperState
{
    Main, //主界面
    Sale,//优惠界面
    Gave,//赠送界面
    GaveDlg,//赠送界面对话框
}

/// <summary>
/// All three members have the value 0, so they compare equal and a stored MailState cannot tell
/// them apart.
/// </summary>
public enum MailState
{
    em_MAIL_NEW = 0,
    em_MAIL_OPEN = 0,
    em_MAIL_GET = 0,
}

/// <summary>
/// Counting starts at em_Bank_Coin = 1, so em_Unknow is 3, the highest value, not 0.
/// </summary>
public enum emBankDataType
{
    em_Bank_Coin = 1,
    em_Bank_Charm,
    em_Unknow,
}

public enum emExchangeCallback
{
    /// <summary>
    /// em_TYPE_EXCEPTION is 0, so a default or unset value reads as the exception case, and success
    /// is 1.
    /// </summary>
    em_TYPE_EXCEPTION,
    em_TYPE_SUCCESS,
    em_TYPE_NOSTORE,
    em_TYPE_PEARL_NOT_ENOUGH,
    em_TYPE_SOLD_OUT,
    em_TYPE_PASSWORD_ERROR,
}

public enum emExchangeType
{
    /// <summary>
    /// Starts at 1, giving RECORD 1, REAL 2, VIRTUAL 3 and UNKNOW 4.
    /// </summary>
    em_TYPE_RECORD = 1,
    em_TYPE_REAL,
    em_TYPE_VIRTUAL,
    em_TYPE_UNKNOW,
}

public enum emItemMsgResult
{
    /// <summary>
    /// FAIL is 0 and SUCCESS is 1, so a default value reads as failure.
    /// </summary>
    em_TYPE_ITEM_FAIL,
    em_TYPE_ITEM_SUCCESS,
    em_TYPE_ITEM_NOT_EXIST,
    em_TYPE_ITEM_NOT_ENOUGH,
    em_TYPE_ITEM_RECEIVED,
    em_TYPE_ITEM_LESS_LEVEL,
    em_TYPE_ITEM_LESS_VIP_LEVEL,
    em_TYPE_ITEM_notBind,
    em_TYPE_ITEM_codeFalse,
    em_TYPE_ITEM_recharge,
}

public enum emMailAttachment
{
    em_MAIL_ATTACHMENT_FAIL,
    em_MAIL_ATTACHMENT_SUCCESS,
    em_MAIL_ATTACHMENT_NO_ITEM,
    em_MAIL_ATTACHMENT_NUM_LESS,
    em_MAIL_ATTACHMENT_GET_ALREADY,
}

public enum emRedPointModel
{
    em_RED_POINT_MAIL = 1,
    em_RED_POINT_RANKCHAT,
}

public enum emSDKType
{
    /// <summary>
    /// em_TYPE_NONE is 1, so the counted members run up to em_TYPE_MEIZU = 14.
    /// </summary>
    em_TYPE_NONE = 1,
    em_TYPE_360,
    em_TYPE_Tencent,
    em_TYPE_SHARE,
    em_TYPE_ALIPAY,
    em_TYPE_BAIDU,
    em_TYPE_OPPO,
    em_TYPE_MI,
    em_TYPE_JUGAME,
    em_TYPE_HUAWEI,
    em_TYPE_VIVO,
    em_TYPE_AIQIYI,
    em_TYPE_SAMSUNG,
    em_TYPE_MEIZU,
    /// <summary>
    /// These aliases reuse earlier values: AiQiYISDK is 12 like em_TYPE_AIQIYI, and BAIDUSDK is 6
    /// like em_TYPE_BAIDU. ToString on those values may therefore return either name.
    /// </summary>
    AiQiYISDK = em_TYPE_AIQIYI,
    BAIDUSDK = em_TYPE_BAIDU,
}
