/*
 * Defines plain data classes in the net namespace that the message entities embed as single fields
 * or array elements. They have no behaviour, and every field starts at zero or null.
 */
using UnityEngine;
using ICSharpCode.SharpZipLib.Zip;
using ICSharpCode.SharpZipLib.Zip.Compression;
using ICSharpCode.SharpZipLib.Zip.Compression.Streams;
using net;

namespace net
{
    /// <summary>
    /// This is the element type of the ten-slot MsgEntityFapaoOther.paodans array.
    /// </summary>
    public class CBall
    {
        public int id;
        public float pos;
        public int type;
    }
}

namespace net
{
    /// <summary>
    /// This is the element type of the fishes and zhadanfishes arrays in both fish-death entities.
    /// </summary>
    public class CFishOld
    {
        public int nFishid;
        public int nFishType;
        public int nFishSmallType;
        public int njinbiBeilv;
        public int ndaoju;
        public int ndaojuNum;
    }
}

namespace net
{
    /// <summary>
    /// MsgEntityLogin and MsgEntityInDeskOther create this eagerly as user, so its fields stay at
    /// zero or null until filled.
    /// </summary>
    public class CCust
    {
        public int id;//玩家ID
        public long coin;//玩家拥有金币
        public int weaponVal;//玩家拥有CP值（当前子弹倍率）
        public string nickName;//昵称
        public int exp;//经验值
        public int maxExp;
        public int diamond;//玩家拥有钻石
        public int level;//玩家等级
        public int vipLevel;//vip等级
        public string phone;
        public int imageIdx;
        public int sex;
        public int weaponModeIdx;
    }
}

namespace net
{
    /// <summary>
    /// MsgEntityVip holds one instance of this, created when the entity is constructed.
    /// </summary>
    public class CVip
    {
        public int userid;//玩家ID
        public int viplevel;//VIP等级
        public int curvipexp;//当前vip经验
        public int upneedvipexp;//升级需要的vip经验
        public int bankruptcyopen;//是否开启破产
        public int vipcharmcount;//vip魅力值
    }
}
namespace net
{
    /// <summary>
    /// This is the element type of MsgEntityAchievement's 26-slot array, and achievementlevel is a
    /// byte, so it ranges from 0 to 255.
    /// </summary>
    public class CAchievement
    {
        //子成就信息
        public byte achievementlevel; //0账号尚未激活该子成就	 1当前子成激活完成当前条件满足，可以领奖	2该子成就已领取奖励，等待激活（需要时隐藏该子成就展示）	
        public int achievementnum;     //7:鱼炮总消耗，8开炮发射子弹总数 完成数量根据酒炮套定。其他值为整数
    }
}
