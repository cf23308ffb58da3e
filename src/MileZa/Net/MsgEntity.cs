/*
 * Declares plain data holders, one class per message kind, whose public fields other code fills
 * and reads; none has any behaviour. Several classes preallocate fixed-length arrays, and each of
 * those arrays keeps its length whatever the count field beside it holds. The Other variants of
 * the shooting, fish-death, weapon-switch and user-data messages add a zuoweihao field to what the
 * Own form carries.
 */
namespace MileZa.Net
{
	public class MsgEntityDebug
	{
		public int type;
		public string info;
	}
}
namespace MileZa.Net
{
	public class MsgEntityConnect
	{
		public int result;
		public string tips;
	}
}
namespace MileZa.Net
{
	public class MsgEntityLogin
	{
		public int onlinetype;//  0都不在线 1断线重连 2顶号登陆
		public int onlineawardtime;
		public int awardCount;
		/// <summary>
		/// This is created up front, so user is not null on a new instance and its fields can be
		/// filled directly.
		/// </summary>
		public net.CCust user = new net.CCust();
		public int isBind;
		public int logintype;
		public int isHaveNORDETIAGuideAward; //指引推接火游戏 是否已领取
		public int totalPayMoney;
		public int jjhgameid;
		/// <summary>
		/// This always holds five ints that start at zero, and an index past 4 throws rather than
		/// growing the array.
		/// </summary>
		public int[] weaponforceinfo = new int[5];
		public int bOpenIosPay;// 0 关闭 1 开启
		public int AlterSignNeedCount; //修改昵称或手机号消耗钻石数
		public int AndroidSdkUiShow; //请求android充值配置剔除钱包支付功能
		/// <summary>
		/// The array has 100 slots that stay null until a CAward is stored, so Length says nothing
		/// about how many awards arrived.
		/// </summary>
		public net.CAward[] awards = new net.CAward[100];
		/// <summary>
		/// This holds four ints that start at zero.
		/// </summary>
		public int[] daojus = new int[4]; //新手奖励道具以及数量
	}
}
namespace MileZa.Net
{
	public class MsgEntityVip
	{
		public net.CVip vip = new net.CVip();
	}
}
namespace MileZa.Net
{
	public class MsgEntityInDeskOwn
	{
		public int zhuohao;
		public int fishChaotime;
		/// <summary>
		/// This is allocated eagerly, like userofdesk in MsgEntityInDeskOther, so it starts
		/// non-null.
		/// </summary>
		public net.CWeapon userofdesk = new net.CWeapon();
	}
}
namespace MileZa.Net
{
	public class MsgEntityInDeskOther
	{
		public net.CCust user = new net.CCust();
		public net.CWeapon userofdesk = new net.CWeapon();
	}
}
namespace MileZa.Net
{
	public class MsgEntityFapaoOwn
	{
		//包括自己 其他玩家发此包不关我自己的事
		public long jinbishu;
		public int iOwnPaoDanID;
	}
}
namespace MileZa.Net
{
	public class MsgEntityFapaoOther
	{
		public byte zuoweihao;
		public long jinbishu;
		public int paovalue;
		public byte paodannum;
		public int lockfish;
		/// <summary>
		/// The array has ten slots that stay null until filled, and paodannum is kept as a separate
		/// byte.
		/// </summary>
		public net.CBall[] paodans = new net.CBall[10];
	}
}
namespace MileZa.Net
{
	public class MsgEntityFishDeadOwn
	{
		//包括自己 其他玩家发此包不关我自己的事
		public int paovalue;
		public long jinbishu;
		public int addzuanshi;
		public int addjinbi;
		public int daojushu;
		public int fishdeadnum;
		/// <summary>
		/// Unlike MsgEntityFishDeadOther, fishdeadnum here is an int and fishes is never allocated,
		/// so it stays null until an array is assigned.
		/// </summary>
		public net.CFishOld[] fishes;
		public int jingyanbeishu;
		public byte zhadanfishdeadnum;//根据字段解析子弹鱼死亡数
		public int ballRate; //    子弹倍率 子弹系列需要这个
		/// <summary>
		/// The array has 100 null slots, sized independently of the byte zhadanfishdeadnum.
		/// </summary>
		public net.CFishOld[] zhadanfishes = new net.CFishOld[100];
	}
}
namespace MileZa.Net
{
	public class MsgEntityFishDeadOther
	{
		public byte zuoweihao;
		public int paovalue;
		public long jinbishu;
		public int addzuanshi;
		public int addjinbi;
		public int daojushu;
		/// <summary>
		/// This is a byte here, so it ranges from 0 to 255, while the same field in
		/// MsgEntityFishDeadOwn is an int.
		/// </summary>
		public byte fishdeadnum;
		public int jingyanbeishu;
		public byte zhadanfishdeadnum;//根据字段解析子弹鱼死亡数
		public int ballRate; //    子弹倍率 子弹系列需要这个
		/// <summary>
		/// The length is fixed at ten, so storing an eleventh fish needs a new array.
		/// </summary>
		public net.CFishOld[] fishes = new net.CFishOld[10];
		public net.CFishOld[] zhadanfishes = new net.CFishOld[100];
	}
}
namespace MileZa.Net
{
	public class MsgEntityQuit
	{
		public byte zuoweihao;
		public int userid;
	}
}
namespace MileZa.Net
{
	public class MsgEntityNewFish
	{
		public int fishid;
		public int basebeilv;
		public byte fishtype;
		public int fishsmalltype;
		public byte fishpathtype;
		public byte fishnum;
		public int daojutype;
	}
}
namespace MileZa.Net
{
	public class MsgEntityUserData
	{
		public int type;
		public int param1;
		public int param2;
	}
}
namespace MileZa.Net
{
	public class MsgEntityUserDataOther
	{
		public byte zuoweihao;
		public int type;
		public int param1;
		public int param2;
	}
}
namespace MileZa.Net
{
	public class MsgEntityPaydaoju
	{
		public int type;

	}
}
namespace MileZa.Net
{
	public class MsgEntityChatinfo
	{
		public int zuoweihao;
		public string chatinfo;
		public string chattime;
	}
}
namespace MileZa.Net
{
	public class MsgEntityGetaward
	{
		public net.CAward award;
	}
}
namespace MileZa.Net
{
	public class MsgEntityGetawardOK
	{
		public net.CAward award;
	}
}
namespace MileZa.Net
{
	public class MsgEntityAchievement
	{
		/// <summary>
		/// The array has 26 slots that stay null until each CAchievement is assigned.
		/// </summary>
		public net.CAchievement[] minaachievement = new net.CAchievement[26];
	}
}
namespace MileZa.Net
{
	public class MsgEntityPayCommodity
	{
		public byte bigtype;	
		public byte smalltype;
	}
}
namespace MileZa.Net
{
	public class MsgEntityWeaponforce
	{
		public byte weapontype;
		public byte forcelevel;
	}
}
namespace MileZa.Net
{
	public class MsgEntityException
	{
		public string key;
		public byte type;
		public string errorMsg;
	}
}
namespace MileZa.Net
{
	public class MsgEntitySwitchWeaponOwn
	{
		//包括自己 其他玩家发此包不关我自己的事
		public byte weapontype;
		public int weaponforcetypelevel;
	}
}
namespace MileZa.Net
{
	public class MsgEntitySwitchWeaponOther
	{
		public byte zuoweihao;
		public byte weapontype;
		public int weaponforcetypelevel;
	}
}
namespace MileZa.Net
{
	public class MsgEntityAwardGoodInfo
	{
		public int goodnum;
		/// <summary>
		/// The array has 1000 null slots whatever goodnum says.
		/// </summary>
		public net.CAwardGood[] goods=new net.CAwardGood[1000];
	}
}
namespace MileZa.Net
{
	public class MsgEntityLockFish
	{
		public int zhuohao;
		public int zuoweihao;
		public int fishid;
		public int type;
	}
}
namespace MileZa.Net
{
	public class MsgEntitylogingonggao
	{
		public int logingonggaocount;
		/// <summary>
		/// The array has 100 null slots that sit beside logingonggaocount.
		/// </summary>
		public net.Clogingonggao[] logingonggaos=new net.Clogingonggao[100];
	}
}
namespace MileZa.Net
{
	public class MsgEntityothergonggao
	{
		public string gonggaoinfo;
	}
}
namespace MileZa.Net
{
	public class MsgEntityModifyImageindex
	{
		
		public int imageindex;
	}
}
namespace MileZa.Net
{
	public class MsgEntityModifyPersonalInfo
	{
		
		public string nickname;
		public int sex;
		public string phonenum;
	}
}
namespace MileZa.Net
{
	public class MsgEntityGold
	{
		public long goldnum;
	}
}

namespace MileZa.Net
{
	public class MsgEntityBindNORDETIA
	{
		public string phonenum;
		public int jjhgameid;
		public int iState;
	}
}
namespace MileZa.Net
{
	public class MsgEntityManagerState
	{
		public string result;
	}
}
namespace MileZa.Net
{
	public class MsgEntityManagerOnlineUsernum
	{
		public string info;
	}	
}
namespace MileZa.Net
{
	public class MsgEntityPlatGoods
	{
		public int count;
		/// <summary>
		/// The array has 14 null slots whatever value count holds.
		/// </summary>
		public net.CPlatGoods[] platgoods = new net.CPlatGoods[14];
	}
}
namespace MileZa.Net
{
	public class MsgEntityPaymoneyOK
	{
		public int result;
		public int iGoodID;
		public int iGoodNum;
	}
}
namespace MileZa.Net
{
	public class MsgEntityOnlineAward
	{
		public int coin;
		public int time;
	}
}

namespace MileZa.Net
{
	public class MsgEntityDealCpOrderid
	{
		public int count;
		/// <summary>
		/// This is not allocated, unlike most arrays here, so it is null until assigned, and count
		/// is tracked separately.
		/// </summary>
		public string[] strCpOrderids;
	}
}


namespace MileZa.Net
{
	public class MsgEntityPayInfo
	{
		public string payinfo;
	}
}
namespace MileZa.Net
{
	public class MsgEntityPayResult
	{
		public int result;
		public int totalPaymoney;
		public string curOrderid;
	}
}
namespace MileZa.Net
{
	public class MsgEntityCharmValue
	{
		public long charmValue;
		public int restOptTimes;
	}
}

namespace MileZa.Net
{
	public class MsgEntityIosPayRtn
	{
		public int count;
		/// <summary>
		/// Like strCpOrderids, this stays null until an array is assigned, and count is a separate
		/// field.
		/// </summary>
		public string[] strUUIDs;
	}
}
namespace MileZa.Net
{
	//兑换通知返回包
	public class SynPearlExchangeCallback
	{
		public byte	bType;			//1 参加兑换成功， 2 兑换次数已达上限， 3 不在兑换时间范围内， 4 兑换成功，等待返回,0充值异常
		public int	iGoodID;			//商品ID
		public int	iSurplus;		//商品剩余数量
	
	}
}
namespace MileZa.Net
{
	public class MsgEntityTurntable
	{
		public int SelectID;
		public int iOdds;
	}
}
namespace MileZa.Net
{
	//8张转盘对应奖励
	public class MsgEntityTurntableAll
	{
		/// <summary>
		/// These are eight separate fields rather than an array, so code that works by slot
		/// position must map slots 1 to 8 onto item1 to item8 itself.
		/// </summary>
		public int item1;
		public int item2;
		public int item3;
		public int item4;
		public int item5;
		public int item6;
		public int item7;
		public int item8;
	}
}
namespace MileZa.Net
{
	public class MsgEntityBankType
	{
		public int result;
		/// <summary>
		/// This starts as an empty string rather than null, so it can be read before anything sets
		/// it.
		/// </summary>
		public string msg = string.Empty;

	}
}

namespace MileZa.Net
{
	public class MsgEntitySetBankPwd
	{
		public int result;//1成功 2重复设置银行密码
	}
}

namespace MileZa.Net
{
	public class MsgEntityGuideState
	{
		public string state; //key-value 结尾为;
	}
}

namespace MileZa.Net
{
	public class MsgEntityBombGetCoin
	{
		public int itemId;
		public int addCoin;
		public long coinCount;
	}
}


namespace MileZa.Net
{
	public class MsgEntityBombOther
	{
		public int itemId;
		public byte zuoweihao;
		public string vProps;
	}
}

namespace MileZa.Net
{
	public class MsgEntityExperience
	{
		
		/// <summary>
		/// This holds five ints that start at zero, the same length as
		/// MsgEntityLogin.weaponforceinfo.
		/// </summary>
		public int[] weaponforceinfo = new int[5];
	}
}
namespace MileZa.Net
{
	public class MsgFriendInfo
	{
				public int avatar;
				public int vipLevel;
				public string name;
				public int level;
				public string email;
				public string sign;
	}
}
