/*
 * Collects shared game constants as enums and constant groups: exception kinds, user-info change
 * notices, network tips, prop flags, screen and playfield sizes, fish ids, game modes and UI
 * states. The types hold only values, so renumbering a member changes what any stored or compared
 * value means.
 */
using UnityEngine;

namespace gameConfig
{
    /// <summary>
    /// Values are implicit, counting from 0 in declaration order, so inserting a member shifts
    /// every later one.
    /// </summary>
    public enum Excepion
    {
        fastGunLegacy,
        diffuseGunLegacy,
        empty,
        holdIslandUpper,
        forceLowToHoldIsland,
        diamondLowToRefreshIsland,
        coinLowToSearchCloud
    }
    /// <summary>
    /// Implicit values run from CoinChanged = 0 to PearlNumChange = 14; appending new members keeps
    /// the existing values.
    /// </summary>
    public enum userInfoChangeType
    {
        CoinChanged,//金币发生变化
        DiamondChanged,//钻石发生变化
        ExperinenceChanged,//经验发生变化
        LevelChanged,//等级发生变化
        DoubleExpPropChanged,//双倍经验道具发生变化
        DoubleCoinPropChanged,//双倍金币道具发生变化
        LockPropChanged,//瞄准道具发生变化
        ViolentPropChanged,//强力炮道具发生变化
        VipLevelChanged,//vip等级发生变化
        TideStart,//潮水开始
        TideEnd,//潮水结束
        GuideStart,//新手引导开始
        Version,//热更后更新版本
        GunValueChanged, //更换炮台
        PearlNumChange, //珍珠变化
    }
    public enum NetTipType
    {
        Connect,//连接
        Heart,//心跳失败
        Reconnect,//重连
        Down,//意料之外网络问题
        Maintenance, //维护中
        Full //房间满
    }

    /// <summary>
    /// Each value is a distinct power of two, so props combine as bit flags, e.g. ExtraExp | Lock =
    /// 5; without a Flags attribute, such a combination prints as 5.
    /// </summary>
    public enum PropType
    {
        ExtraExp = 1,
        AutoFire = 2,
        Lock = 4,
        FastFire = 8
    }

    /// <summary>
    /// A 1280 by 720 reference resolution, which is a 16:9 ratio.
    /// </summary>
    public struct ScreenDesignSize
    {
        public const int width = 1280;
        public const int height = 720;
    }

    /// <summary>
    /// Playfield bounds are symmetric about zero; 53.34 / 30 ≈ 1.778, close to the 16:9 ratio of
    /// ScreenDesignSize.
    /// </summary>
    public struct ScreenEdge
    {
        public const float maxForward = 30f;
        public const float maxBack = -30f;
        public const float maxLeft = -53.34f;
        public const float maxRight = 53.34f;
    }

    /// <summary>
    /// Ids run from 0 to 37 without gaps, and none = -1; the number in each name matches its value
    /// except special_28_lianxianyu, which is 37.
    /// </summary>
    public static class FishType
    {
        public const int none = -1;
        public const int little_00_hudiefeiyu = 0;
        public const int little_01_xueyu = 1;
        public const int little_02_nianyu = 2;
        public const int little_03_jinqiangyu = 3;
        public const int little_04_huangjinyu = 4;
        public const int little_05_xiaochouyu = 5;
        public const int middle_06_fengweiyu = 6;
        public const int middle_07_jianzuiyu = 7;
        public const int middle_08_qiyu = 8;
        public const int middle_09_haigui = 9;
        public const int middle_10_shiziyu = 10;
        public const int middle_11_hetun = 11;
        public const int middle_12_denglongyu = 12;
        public const int middle_13_bianfuyu = 13;
        public const int middle_14_haitun = 14;
        public const int large_15_shayu = 15;
        public const int large_16_chuitousha = 16;
        public const int large_17_dujiaojing = 17;
        public const int large_18_long = 18;
        public const int large_19_likui = 19;
        public const int special_20_noShape = 20;
        public const int special_21_partBomb = 21;
        public const int special_22_volcano = 22;
        public const int boss_23_pangxie = 23;
        public const int boss_24_eyu = 24;
        public const int boss_25_ankang = 25;
        public const int boss_26_bazhua = 26;
        public const int large_27_pangxie = 27;
        public const int large_28_eyu = 28;
        public const int large_29_ankang = 29;
        public const int boss_30_longgui = 30;
        public const int large_31_longui = 31;
        public const int special_32_pangxieztpao = 32;
        public const int special_33_pangxiejgpao = 33;
        public const int special_34_dianman = 34;
        public const int special_35_nazha = 35;
        public const int TideFishContainer = 36;
        public const int special_28_lianxianyu = 37;

    }

    public enum emFishDirection
    {
        none,
        left,
        right,
        up,
        down
    }

    //鱼潮模式
    public enum FishTideModel
    {
        Cruise,
        Cross,
        Similar,
        Chain
    }

    //游戏内的模式
    public enum GameModel
    {
        /// <summary>
        /// Wait = -2 and Normal = -1 sit below the special modes 0 to 5, so default(GameModel) is
        /// GoldFishGroupModel, not Normal.
        /// </summary>
        Wait = -2,
        Normal = -1,
        GoldFishGroupModel = 0, //聚宝盆
        BountyModel = 1,        //悬赏
        ZombieFishModel = 2,    //僵尸鱼
        FireLineModel = 3,      //激光
        SeriesFishModel = 4,    //群体
        Tide = 5               //五彩鱼潮
    }

    public enum GameState
    {
        OnLoad,
        OnGame,
        OnMiddleUI,
        OnLogin,
        OnGuide,
        OnLoadingScene
    }

    public enum ChatOpenType
    {
        OpenFromRankDialog,
        OpenFromMessageDialog,
        /// <summary>
        /// RankList equals OpenFromRankDialog = 0, so the two cannot both be switch cases, and
        /// either name may print for 0.
        /// </summary>
        RankList = OpenFromRankDialog
    }

    public enum DialogState
    {
        /// <summary>
        /// None = -1 moves OnAchievement to 0, which is also default(DialogState).
        /// </summary>
        None = -1,
        OnAchievement,
        OnWareHouse,
        OnShop
    }
    public enum AwardType
    {
        Login,
        OnLine,
        Achieve,
        Island,
    }
}
