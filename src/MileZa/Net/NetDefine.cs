/*
 * Defines the network layer's error codes and its internal message type IDs. Every member has an
 * explicit number, so values stay fixed however the members are ordered. In the message enum the
 * declaration order does not follow the values, and several ranges are skipped, but no value is
 * used twice. Each number therefore maps back to exactly one name.
 */
namespace MileZa.Net
{
    /// <summary>
    /// Codes run from 0 to 81 with no break except 73, then 82. A number with no member casts to an
    /// unnamed value, and its ToString is the number itself.
    /// </summary>
    public enum LOCAL_ERROR_CODE
    {
        /// <summary>
        /// As 0, EC_UNKNOWN is also default(LOCAL_ERROR_CODE), so an error code that was never set
        /// reads as unknown.
        /// </summary>
        EC_UNKNOWN = 0,
        EC_Login_1 = 1,
        EC_Login_2 = 2,
        EC_ImageIndex_ERROR = 3,
        EC_NickName_ERROR = 4,
        EC_SEX_ERROR = 5,
        EC_Phonenum_ERROR = 6,
        EC_NORDETIABind_Have = 7,
        EC_checkAndGetUserInfo_1 = 8,
        EC_registerUserInfo_1 = 9,
        EC_registerUserInfo_2 = 10,
        EC_registerUserInfo_3 = 11,
        EC_registerUserInfo_4 = 12,
        EC_queryCoin_1 = 13,
        EC_drawCoin_1 = 14,
        EC_drawCoin_2 = 15,
        EC_drawCoin_3 = 16,
        EC_depositCoin_1 = 17,
        EC_depositCoin_2 = 18,
        EC_NoUser = 19,
        EC_MachineUUID_IsNull = 20,
        EC_GetUserInfo_Faild = 21,
        EC_Param_Cont_ERROR = 22,
        EC_Zhuohao_ERROR = 23,
        EC_Zuoweihao_ERROR = 24,
        EC_Scenetype_ERROR = 25,
        EC_Weapontype_ERROR = 26,
        EC_Userlevel_NotEnough = 27,
        EC_Paovalue_ERROR = 28,
        EC_Paodan_NO = 29,
        EC_Commoditytype_ERROR = 30,
        EC_Weaponforce_Level_ERROR = 31,
        EC_UserNoWeapon_ERROR = 32,
        EC_Daojutype_ERROR = 33,
        EC_MachineUUID_NotSame = 34,
        EC_ZhuohaoZuoweihao_NotSame = 35,
        EC_Jinbi_NotEnough = 36,
        EC_Zuanshi_NotEnough = 37,
        EC_AwardData_ERROR = 38,
        EC_Libao_NO = 39,
        EC_Have_Weapon = 40,
        EC_MachineUUID_SAME = 41,
        EC_Paymoney_NOPay = 42,
        EC_Paymoney_DataError = 43,
        EC_PC_JJHLOGIN_ERROR = 44,
        EC_PC_NORDETIA_CLOSEBANK = 45,
        EC_queryCharm_1 = 46,
        EC_ExchangeCharm_TooManyTimes = 47,
        EC_ExchangeCharm_1 = 48,
        EC_ExchangeCharm_2 = 49,
        EC_ExchangeCharm_3 = 50,
        EC_Pearl_NotEnough = 51,
        EC_Register_SMS_TimeOut = 52,
        EC_Register_Phone_Registered = 53,
        EC_Register_SMS_NumMax = 54,
        EC_Register_SMS_60S = 55,
        EC_Register_Fail_Try_Again = 56,
        EC_Register_Often = 57,
        EC_WiXin_Unauth = 58,
        EC_WIN_ENOUGH = 59,
        EC_NORDETIABind_NO = 60,
        EC_NO_JJHUSER = 61,
        EC_NO_TRANSFER1 = 62,
        EC_NO_TRANSFER2 = 63,
        EC_ExchangeCharm_4 = 64,
        EC_LoginAwardLimit = 65,
        EC_OnlineAwardLimit = 66,
        EC_BIND_ONLINE = 67,
        EC_BigFish = 68,
        EC_Withdrawals = 69,
        EC_SEVEN_DAY_AWARD_NOT_EXISTS = 70,
        EC_SEVEN_DAY_AWARD_NOT_ENABLE = 71,
        EC_SEVEN_DAY_AWARD_CLAIMED = 72,
        /// <summary>
        /// The numbering skips from 72 to 74, so 73 has no name.
        /// </summary>
        EC_ENTER_ROOKIE_DESK_COUNT_NOT_ENOUGH = 74,
        EC_ENTER_ROOKIE_DESK_LEVEL_NOT_FIT = 75,
        EC_SELF_FRIEND_NUM_ALREADY_MAX = 76,
        EC_TARGET_FRIEND_NUM_ALREADY_MAX = 77,
        EC_ALREADY_FRIEND = 78,
        EC_NOT_FOUND_FRIEND = 79,
        EC_NOT_YOUR_FRIEND_CANNOT_SEND_GIFT = 80,
        EC_CAN_NOT_REQUEST_SELF_FOR_FRIEND = 81,
        /// <summary>
        /// iOS purchase timed out; netManager closes the iOS purchase loading screen for it.
        /// </summary>
        em_ERROR_Ios_TimeOut = 82,
    }

    /// <summary>
    /// This enum is internal, so it is visible only within its own assembly. Its underlying type is
    /// int, so even the largest value here, 100000, fits.
    /// </summary>
    internal enum MSGENTITY_TYPE
    {
        /// <summary>
        /// CONNECT is 0 and so is also the default value of the enum.
        /// </summary>
        MSGENTITY_TYPE_CONNECT = 0,
        MSGENTITY_TYPE_LOGIN = 1,
        MSGENTITY_TYPE_INDESKOWN = 2,
        MSGENTITY_TYPE_INDESKOTHER = 3,
        MSGENTITY_TYPE_FAPAO_OWN = 4,
        MSGENTITY_TYPE_FAPAO_OTHER = 5,
        MSGENTITY_TYPE_FISHDEAD_OWN = 6,
        MSGENTITY_TYPE_FISHDEAD_OTHER = 7,
        MSGENTITY_TYPE_QUIT = 8,
        MSGENTITY_TYPE_NEWFISH = 9,
        MSGENTITY_TYPE_USERDATA_OWN = 10,
        MSGENTITY_TYPE_USERDATA_OTHER = 11,
        MSGENTITY_TYPE_PAYDAOJU = 12,
        MSGENTITY_TYPE_CHATINFO = 13,
        MSGENTITY_TYPE_ForbitChat = 14,
        MSGENTITY_TYPE_CancelForbitChat = 15,
        MSGENTITY_TYPE_AllLibao = 16,
        MSGENTITY_TYPE_GETAWARD = 17,
        MSGENTITY_TYPE_GETAWARDOK = 18,
        MSGENTITY_TYPE_ACHIEVEMENT = 19,
        MSGENTITY_TYPE_PAYCOMMODITY = 20,
        MSGENTITY_TYPE_WEAPONFORCE = 21,
        MSGENTITY_TYPE_EXCEPTION = 22,
        MSGENTITY_TYPE_SWITCHWEAPONOWN = 23,
        MSGENTITY_TYPE_SWITCHWEAPONOTHER = 24,
        MSGENTITY_TYPE_logingonggao = 25,
        MSGENTITY_TYPE_weihugonggao = 26,
        MSGENTITY_TYPE_tempgonggao = 27,
        MSGENTITY_TYPE_LockFish = 28,
        MSGENTITY_TYPE_dongjie = 29,
        MSGENTITY_TYPE_AwardGoodInfo = 30,
        MSGENTITY_TYPE_ModifyImageindex = 31,
        MSGENTITY_TYPE_ModifyPersonalInfo = 32,
        MSGENTITY_TYPE_QueryGold = 33,
        MSGENTITY_TYPE_FetchGold = 34,
        MSGENTITY_TYPE_DepositGold = 35,
        MSGENTITY_TYPE_BindNORDETIA_OK = 36,
        MSGENTITY_TYPE_AutoLoginFaild = 37,
        MSGENTITY_TYPE_PlatGoods = 38,
        MSGENTITY_TYPE_PaymoneyOK = 39,
        MSGENTITY_TYPE_OnlineAward = 40,
        MSGENTITY_TYPE_DealCpOrderid = 41,
        MSGENTITY_TYPE_PayInfo = 42,
        MSGENTITY_TYPE_QueryCharmValue = 43,
        MSGENTITY_TYPE_ExchangeCharmValue = 44,
        MSGENTITY_TYPE_IosPayRtn = 45,
        MSGENTITY_TYPE_SynExchangData = 46,
        MSGENTITY_TYPE_SynExchangeCallback = 47,
        MSGENTITY_CLIENT_SynExchangeRealData = 48,
        MSGENTITY_CLIENT_SynExchangeVirtualData = 49,
        MSGENTITY_CLIENT_NetExchgDealVO = 50,
        MSGENTITY_TYPE_Rank = 51,
        /// <summary>
        /// 52 is skipped: SelectAllID follows Rank (51) at 53.
        /// </summary>
        MSGENTITY_TYPE_SelectAllID = 53,
        MSGENTITY_TYPE_SelectID = 54,
        MSGENTITY_TYPE_SynMailData = 55,
        MSGENTITY_TYPE_SynReadMail = 56,
        MSGENTITY_TYPE_SynDelMail = 57,
        MSGENTITY_TYPE_SynGetMailAttachment = 58,
        MSGENTITY_TYPE_SynItemFreeGive = 59,
        MSGENTITY_TYPE_SynSellItem = 60,
        /// <summary>
        /// From here the declaration order leaves value order: 63 and 64 come before 61, 70 and 62.
        /// Enum.GetValues returns members sorted by value, not in this order.
        /// </summary>
        MSGENTITY_TYPE_SynUseInfoByMailID = 63,
        MSGENTITY_TYPE_SynAddItem = 64,
        MSGENTITY_TYPE_BombGetCoin = 61,
        /// <summary>
        /// Bomb_Other takes 70 here, while 65 to 69 are declared after it.
        /// </summary>
        MSGENTITY_TYPE_Bomb_Other = 70,
        MSGENTITY_TYPE_VerInfo = 62,
        MSGENTITY_TYPE_SynGetSMS = 65,
        MSGENTITY_TYPE_ShopBuyTest = 66,
        MSGENTITY_TYPE_BankType = 67,
        MSGENTITY_TYPE_SynShopLayout = 68,
        MSGENTITY_TYPE_SynShopGoodsData = 69,
        MSGENTITY_TYPE_guidstate = 71,
        MSGENTITY_TYPE_NewTideFish = 72,
        MSGENTITY_TYPE_SetBankPwd = 73,
        MSGENTITY_TYPE_SynRedeemCode = 74,
        MSGENTITY_TYPE_UseDoubleOwn = 75,
        MSGENTITY_TYPE_UseDoubleOther = 76,
        MSGENTITY_TYPE_UnlockDouble = 77,
        MSGENTITY_TYPE_UseDoubleWeapoinModle = 79,
        MSGENTITY_TYPE_UseDoubleOwnModle = 80,
        MSGENTITY_TYPE_UseDoubleOtherModle = 81,
        MSGENTITY_TYPE_UseDoubleTips = 82,
        /// <summary>
        /// 78 is declared after 82, which fills the gap left between 77 and 79 above.
        /// </summary>
        MSGENTITY_TYPE_SynAddItemOther = 78,
        /// <summary>
        /// 83 to 92 have no member, and 94 and 95 are also skipped before MobileNum at 96.
        /// </summary>
        MSGENTITY_TYPE_TWENTYMINUTES = 93,
        MSGENTITY_TYPE_MobileNum = 96,
        MSGENTITY_TYPE_SendSMSCodeState = 97,
        MSGENTITY_TYPE_BindMobile = 98,
        MSGENTITY_TYPE_UseChecked = 99,
        MSGENTITY_TYPE_SMSCodeState = 100,
        /// <summary>
        /// These three values (6666, 10000, 100000) lie far outside the other ranges and sit
        /// between 100 and 101 in declaration order.
        /// </summary>
        MSGENTITY_TYPE_GETWORKIP = 6666,
        MSGENTITY_TYPE_SERVERIP = 10000,
        MSGENTITY_TYPE_DEBUGINFO = 100000,
        /// <summary>
        /// Numbering resumes at 101 after the large values, and 104 is left without a member.
        /// </summary>
        MSGENTITY_LEVEL_SCENE = 101,
        MSGENTITY_ALTER_SIGN = 102,
        MSGENTITY_GET_SIGN = 103,
        MSGENTITY_TYPE_BankUseState = 105,
        MSGENTITY_TYPE_DoubleCoinCountDown = 106,
        MSGENTITY_TYPE_SEVEN_DAY_STATUS = 107,
        MSGENTITY_TYPE_SEVEN_DAY_DO_CLAIM = 108,
        MSGENTITY_TYPE_SEVEN_DAY_FIND_LOST = 109,
        MSGENTITY_TYPE_GetSPECIALWEAPON = 110,
        MSGENTITY_TYPE_SPECIALWEAPON = 111,
        MSGENTITY_TYPE_ENDSPECIALWEAPON = 112,
        MSGENTITY_TYPE_ENDSPECIALWEAPONCOIN = 113,
        MSGENTITY_TYPE_SHOWMSGANDRANK = 114,
        /// <summary>
        /// 115 to 124 are unused, so this member jumps from 114 to 125.
        /// </summary>
        MSGENTITY_TYPE_ONKKEYLOGIN = 125,
        MSGENTITY_TYPE_VIPINFO = 126,
        MSGENTITY_TYPE_GOBROKE = 127,
        MSGENTITY_TYPE_THEREALNAMESYSTEM = 128,
        MSGENTITY_TYPE_THEREALNAMESYSTEMCODE = 129,
        MSGENTITY_TYPE_THEREALNAMESYSTEMINFO = 130,
        MSGENTITY_TYPE_NEWFIELDINFOCOUNT = 131,
        MSGENTITY_TYPE_ROOKIEINFO = 132,
        MSGENTITY_TYPE_COMMONFIELD = 133,
        MSGENTITY_TYPE_SPECIAL_READY = 134,
        MSGENTITY_TYPE_SPECIAL_SHOOTING = 135,
        MSGENTITY_TYPE_SPECIAL_END = 136,
        MSGENTITY_TYPE_SPECIAL_GAIN_GOLD = 137,
        MSGENTITY_TYPE_SPECIAL_LAST = 138,
        MSGENTITY_TYPE_VISITORSHOW = 139,
        MSGENTITY_TYPE_FRIEND_QUERY = 140,
        MSGENTITY_TYPE_FRIEND_LIST = 141,
        MSGENTITY_TYPE_FRIEND_REQUEST_LIST = 142,
        MSGENTITY_TYPE_FRIEND_REQUEST = 143,
        MSGENTITY_TYPE_FRIEND_NEW = 144,
        MSGENTITY_TYPE_FRIEND_DEL = 145,
        MSGENTITY_TYPE_FRIEND_RECOMMEND_LIST = 146,
        MSGENTITY_TYPE_FRIEND_REDPOINT = 147,
        /// <summary>
        /// 148 and 149 are skipped after the friend red point at 147.
        /// </summary>
        MSGENTITY_TYPE_MARINEBABY = 150,
        MSGENTITY_TYPE_MARINEINFO = 151,
        MSGENTITY_TYPE_GETLOTTOHTTP = 152,
        MSGENTITY_TYPE_MAILREDPOINT = 153,
        /// <summary>
        /// 154 to 157 have no member.
        /// </summary>
        MSGENTITY_TYPE_LIZIWEAPON = 158,
        MSGENTITY_TYPE_LABOURGIFT = 159,
        /// <summary>
        /// This last member is 160, but the largest value in the enum is DEBUGINFO at 100000, so
        /// the final declaration is not the maximum.
        /// </summary>
        MSGENTITY_TYPE_15DAYSTIPS = 160,
    }
}
