/*
 * Gathers game-wide constant tables: a word list for text checks, UI colours, panel depth values,
 * file extensions and integer codes for battery types, props, login channels, tide patterns and
 * the double-rate mode. None of the classes has behaviour; other code reads their static members
 * directly. The fields declared static rather than const can still be reassigned at run time,
 * which would change the value for every reader at once.
 */
using UnityEngine;

namespace Defines
{
    /// <summary>
    /// Holds one shared array of substrings, ranging from single characters and symbols up to short
    /// phrases, and including a lone space.
    /// </summary>
    public class UIDefine
    {
        /// <summary>
        /// Latin letters appear in several case spellings as separate entries ("QQ", "Qq", "qQ",
        /// "qq", "V", "v"), so the list itself covers those variants. Some entries, such as "V",
        /// "上分" and "银庄", occur more than once, so code reading the array should not assume entries
        /// are unique.
        /// </summary>
        public static string[] strValidate = new string[]
        {
            "QQ","Qq","qQ","qq"," ","上分","下分","联系","买分","卖分","手","微","薇","V","分","管",
            "赌","共","法","财","压","厍","冨","収","庒","絡","金","银","网","q","收","钱","出",
            "商","◆","█","★","●","☆","上","退","下","售","在","·","客","快","习",
            "李","曾","江","高","令","周","政","邓","贪","中","常","恭","?","机","r","理","博",
            "产","轮","富","库","庄","络","购","铺","线","号","柜",
            "务","子","服","豆","近","克","庆","泽",
            "官","计","永","变","纪",
            "委","治","府","喜","员","党","功","平","强","红","民",
            "划","康","Q","财富","金库","银商","银庄","网络","收购",
            "收售","钱庄","收分","出分","银庄","商铺","银铺","上分","下分",
            "退分","在线","银号","商柜","商务","专线","商号","快线","店","V","v","威",
            "维","唯","卫","蓶","扣"
		};
    }

    /// <summary>
    /// Named Color32 values, each given as red, green, blue and alpha bytes from 0 to 255; hex and
    /// decimal forms mean the same thing, e.g. 0xC4 is 196. colTips has alpha 0 and is fully
    /// transparent, and colLabelSetButtom8 has alpha 0xE1 (225) and is partly translucent; every
    /// other colour here is opaque.
    /// </summary>
    public class UIColor
    {
        // 黄色橙色软按钮外边框颜色
        public static Color32 colYellowBtOL = new Color32(0xff, 0x7a, 0x19, 0xff);
        // 绿色青色烈按钮外边框颜色
        public static Color32 colGreenBtOL = new Color32(0x10, 0x50, 0x00, 0xff);
        // 标题天蓝字
        public static Color32 colLabelSetBlue = new Color32(0x24, 0x8b, 0xdb, 0xff);
        // 橙色橙色烈按钮外边框颜色
        public static Color32 colOrangeBtOL = new Color32(0x56, 0x26, 0x00, 0xff);
        //提示
        public static Color32 colTips = new Color32(0, 0, 0, 0);

        //浅蓝
        public static Color32 colLightBack = new Color32(6, 75, 109, 255);

        //深色
        public static Color32 colDeepBack = new Color32(255, 255, 255, 255);
        /// <summary>
        /// Sits beside colDeepBack, which is opaque white (255, 255, 255); callers choose between
        /// the two by name.
        /// </summary>
        public static Color32 colDeepBack_new = new Color32(109, 71, 0, 255);

        //深灰
        public static Color32 colGray200 = new Color32(200, 200, 200, 255);
        /// <summary>
        /// The number in each grey's name equals its R, G and B bytes.
        /// </summary>
        public static Color32 colGray100 = new Color32(100, 100, 100, 255);

        //从下往上渐变字面列表页的1	         Y	196	196	196
        public static Color32 colLabelSetButtom6 = new Color32(0xC4, 0xC4, 0xC4, 0xff);
        //从上往下渐变字面列表页的2	       Y	204	255	   0
        public static Color32 colLabelSetTop7 = new Color32(0xCC, 0xFF, 0x00, 0xff);
        //从下往上渐变字面列表页的2	       Y    0   255 0
        public static Color32 colLabelSetButtom7 = new Color32(0x00, 0xFF, 0x00, 0xff);

        //从上往下渐变字面列表页的3	       Y	246	255	0
        public static Color32 colLabelSetTop8 = new Color32(0xF6, 0xFF, 0x00, 0xff);
        //从下往上渐变字面列表页的3		    Y	227	157	5
        public static Color32 colLabelSetButtom8 = new Color32(0xE3, 0x9D, 0x05, 0xE1);

        //从上往下渐变字面列表页的4	       Y	255	139	237
        public static Color32 colLabelSetTop9 = new Color32(0xFF, 0x8B, 0xED, 0xff);
        //从下往上渐变字面列表页的4	       Y	255	0	216
        public static Color32 colLabelSetButtom9 = new Color32(0xFF, 0x00, 0xD8, 0xff);

        //1号标签字体颜色
        public static Color32 colLabelSetText = new Color32(0x3E, 0xF3, 0xF5, 0xff);


        //出排行榜上的文字颜色之类的
        public static Color32 colExRecord = new Color32(0, 76, 152, 255);
        /// <summary>
        /// Alternative record-text colour next to colExRecord; both are opaque.
        /// </summary>
        public static Color32 colExRecordNew = new Color32(1, 49, 53, 255);
        //珍珠数量
        public static Color32 colExPearNum = new Color32(0xF8, 0xF6, 0x1F, 0xff);

        //商店商品名称描边颜色与字体颜色，需改成任意字体都可相同调用
        public static Color32 colGoodNameOutline = new Color32(0x56, 0x25, 0x00, 0xff);
        /// <summary>
        /// Outline and fill pair for a good's name; the outline bytes are the same as
        /// colShopItemNameOutline and colShopGiftNameOutline.
        /// </summary>
        public static Color32 colGoodName = new Color32(0xff, 0xD2, 0x00, 0xff);


        //商店商品名称描边颜色与字体颜色，需改成任意字体都可相同调用
        public static Color32 colShopItemNameOutline = new Color32(0x56, 0x25, 0x00, 0xff);
        /// <summary>
        /// Same outline as the goods pair, with a pure white fill.
        /// </summary>
        public static Color32 colShopItemName = new Color32(0xff, 0xff, 0xff, 0xff);

        //商店礼包名称描边颜色与字体颜色
        public static Color32 colShopGiftNameOutline = new Color32(0x56, 0x25, 0x00, 0xff);
        /// <summary>
        /// Shares the outline of the other pairs; its fill differs from colGoodName only in the
        /// green byte (0xD8 against 0xD2).
        /// </summary>
        public static Color32 colShopGiftName = new Color32(0xff, 0xD8, 0x00, 0xff);
    }

    /// <summary>
    /// Depth values for panels, one field per panel. Values repeat: NewLoginAward and Mail both use
    /// 10, and SuperWeapon, BindNORDETIA, Shop and RedeemCode all use 11, so the order between
    /// panels that share a value is not fixed here.
    /// </summary>
    public class Def_Panel_Depth
    {
        // UI 纵向深度值
        public static int Panel_LoginUI = 1;

        public static int PersonalInfo = 4;
        public static int UserInfoModify = 6;
        public static int ExchangeCenter = 7;
        public static int NewLoginAward = 10;
        public static int Mail = 10;
        public static int SuperWeapon = 11;
        public static int BindNORDETIA = 11;
        public static int Shop = 11;
        public static int RedeemCode = 11;
        public static int IosPay = 13;
        /// <summary>
        /// Listed after IosPay but numerically sits between ExchangeCenter (7) and NewLoginAward
        /// (10); sort by value, not by position, when picking a new depth.
        /// </summary>
        public static int ChatDialog = 8;

        public static int TideFishComing = 50;
        public static int WeaponDialog = 52;
        public static int RegisterUI = 12;

        /// <summary>
        /// Tip, loading, network and update panels use 290 and above, well clear of the ordinary
        /// panels, which stay at 52 or lower.
        /// </summary>
        public static int Panel_Tip = 290;
        /// <summary>
        /// Copied from Panel_Tip once, during static initialisation, which runs in textual order,
        /// so it gets 290. Because these are static fields and not const, a later change to
        /// Panel_Tip does not carry over.
        /// </summary>
        public static int Panel_LinkTip = Panel_Tip;
        public static int Panel_NetTip = 295;

        public static int Panel_Loading = 300;

        public static int Panel_NetStateTips = 301;
        public static int Panel_UpdateVersion = 400;
    }

    /// <summary>
    /// Each extension includes the leading dot, so it can be appended to a bare name, e.g. "shop" +
    /// FileCsv gives "shop.csv".
    /// </summary>
    public class FileConfig
    {
        // 文件后缀名
        public const string FilePrefab = ".prefab";
        public const string FileCsv = ".csv";
    }

    /// <summary>
    /// normal is -1 and the two special kinds use 23 and 24; no other values are defined here.
    /// </summary>
    public class SpecialBatteryType
    {
        public const int normal = -1;
        public const int zuantou = 23;
        public const int chaoneng = 24;
    }

    /// <summary>
    /// Item-type codes, where -1 means none. The numbering has gaps (6, 9, 10, 15 and 18 to 40 are
    /// unused here), so the range should not be iterated as if it were dense.
    /// </summary>
    public class PropType
    {
        public const int prop_none = -1;
        public const int prop_exp = 0;
        public const int prop_auto = 1;
        public const int prop_lock = 2;
        public const int prop_speedUp = 3;
        public const int diamond = 4;
        public const int coin = 5;
        public const int yinbi = 7;
        public const int newdiamond = 8;
        public const int NormalBox = 11;
        public const int SeniorBox = 12;
        public const int SuperBox = 13; 
        public const int pearl = 14; //珍珠
        public const int fish_tonglei = 16; //通雷
        public const int fish_lianxian = 17; //连锁

        //炸弹，依次类推
        public const int bomb_putong = 41;
        public const int bomb_baiyin = 42;
        public const int bomb_huangjin = 43;
        public const int bomb_zijin = 44;
        public const int bomb_qicai = 45;
    }

    /// <summary>
    /// Channel codes run from 10 to 26 without gaps, then jump to 41 and 42.
    /// </summary>
    public class LoginChannel
    {
        public const int CHANNEL_QIHOO360 = 10;
        public const int CHANNEL_YSDK_QQ = 11;
        public const int CHANNEL_YSDK_WX = 12;

        public const int CHANNEL_IOS_QQ = 13;
        public const int CHANNEL_IOS_WX = 14;

        public const int CHANNEL_AND_ALI = 15;
        public const int CHANNEL_AND_BAIDU = 16;
        public const int CHANNEL_AND_OPPO = 17;
        public const int CHANNEL_AND_MI = 18;
        public const int CHANNEL_AND_QQ = 19;
        public const int CHANNEL_AND_WX = 20;
        public const int CHANNEL_AND_JUGAME = 21;
        public const int CHANNEL_AND_HUAWEI = 22;
        public const int CHANNEL_AND_VIVO = 23;
        public const int CHANNEL_AND_AIQIYI = 24;
        public const int CHANNEL_AND_Samsung = 25;
        public const int CHANNEL_AND_MEIZU = 26;
        public const int CHANNEL_AND_VIVO1 = 41;
        public const int CHANNEL_AND_39 = 42;
    }

    /// <summary>
    /// Pattern codes run from 1 to 9 with no gaps.
    /// </summary>
    public class NewTideType
    {
        //数据表要相同
        public const int em_TYPE_Arrow = 1;
        public const int em_TYPE_Helix = 2;
        public const int em_TYPE_Roundness = 3;
        public const int em_TYPE_Arc = 4;
        public const int em_TYPE_Octopus = 5;
        public const int em_TYPE_Crab = 6;
        public const int em_TYPE_Anglerfish = 7;

        public const int em_TYPE_Crocodile = 8;
        public const int em_TYPE_Longgui = 9;

    }

    /// <summary>
    /// Two status sets share numbers: NORMAL and LOCK are 0, OPEN and UNLOCK are 1, and OPEN_ERROR
    /// and UNLOCK_ERROR are 2, so an int alone does not say which set it came from. The six strings
    /// form a plain group and a _COIN group, each with a lock, a normal and an open entry.
    /// </summary>
    public class DoubleState
    {
        //钻头子弹倍率
        public const int NORMAL = 0;
        public const int OPEN = 1;
        public const int OPEN_ERROR = 2;
        public const int LOCK = 0;
        public const int UNLOCK = 1;
        public const int UNLOCK_ERROR = 2;
        public const string LOCK_STR = "double-btn-jiesuoshuangbeimoshi";
        public const string NOMAL_STR = "double-btn-putongmoshi";
        public const string OPEN_STR = "double-btn-shuangbeimoshi";
        public const string LOCK_STR_COIN = "double-btn-jiesuoshuangbeijinbi";
        public const string NOMAL_STR_COIN = "double-btn-putongjinbi";
        public const string OPEN_STR_COIN = "double-btn-shuangbeijinbi";
    }
}
