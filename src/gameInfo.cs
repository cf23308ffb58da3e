using System;
using System.Collections.Generic;
using MileZa.Net;
using UnityEngine;

/// <summary>
/// Snapshot of one gift package built from a server record; nothing can change after construction.
/// </summary>
public class packageInfo
{
    #region 成员变量
    private int mId;//礼包ID
    private string mName;//礼包名
    private int mCost;//礼包价格
    private int mCoinCount;//礼包金币数量
    private int mDiamondCount;//礼包钻石数量
    private int[] mBatteryCount;//炮弹数量
    private int[] mPropCount;//道具数量
    #endregion
    #region 构造函数
    /**
    * 礼包信息构造函数
    * param --package      礼包信息
    */
    public packageInfo(net.CLibao package)
    {
        mId = package.libaoid;
        mName = package.libaoname;
        mCost = package.libaojiage;
        mCoinCount = package.jinbinum;
        mDiamondCount = package.zuanshinum;
        // Four weapon slots, filled in order from wuqi1num to wuqi4num, so index 0 is the first
        // weapon.
        mBatteryCount = new int[4];
        mBatteryCount[0] = package.wuqi1num;
        mBatteryCount[1] = package.wuqi2num;
        mBatteryCount[2] = package.wuqi3num;
        mBatteryCount[3] = package.wuqi4num;

        // Four prop slots, filled in order from daoju1num to daoju4num.
        mPropCount = new int[4];
        mPropCount[0] = package.daoju1num;
        mPropCount[1] = package.daoju2num;
        mPropCount[2] = package.daoju3num;
        mPropCount[3] = package.daoju4num;
    }
    #endregion
    #region  成员属性
    /// <summary>
    /// 礼包ID
    /// </summary>
    public int Id
    {
        get
        {
            return mId;
        }
    }
    /// <summary>
    /// 礼包名字
    /// </summary>
    public string Name
    {
        get
        {
            return mName;
        }
    }
    /// <summary>
    /// 礼包价格
    /// </summary>
    public int Cost
    {
        get
        {
            return mCost;
        }
    }
    /// <summary>
    /// 金币数量
    /// </summary>
    public int CoinCount
    {
        get
        {
            return mCoinCount;
        }
    }
    /// <summary>
    /// 钻石数量
    /// </summary>
    public int DiamondCount
    {
        get
        {
            return mDiamondCount;
        }
    }
    /// <summary>
    /// 弹头数量
    /// </summary>
    public int[] BatteryCount
    {
        // Hands out the backing array itself, so a caller that writes into it changes this
        // package.
        get
        {
            return mBatteryCount;
        }
    }
    /// <summary>
    /// 道具数量
    /// </summary>
    public int[] PropCount
    {
        get
        {
            return mPropCount;
        }
    }
    #endregion
}
/// <summary>
/// Seat and cannon state of one player at a table; some setters push the change to the game screen.
/// </summary>
public class userGameInfo
{
    #region 成员变量
    private byte mDeskIndex;//索引
    private int mTableId;//桌子ID
    private byte mWeaponType;//武器类型
    private int mWeaponLevel;//武器等级
    /// <summary>
    /// All three gun values start at 5 until the server sets them.
    /// </summary>
    private int mGunValue = 5;//当前炮击值
    private int mMaxGunValue = 5;//炮击值上限
    private int mMinGunValue = 5;//炮击值下限

    /// <summary>
    /// The sibling double-coin flag uses the same 0, 1, 2 meaning.
    /// </summary>
    private int mIsOpenDouble=0;//是否开启双倍：0未开启 1主动开启 2被动开启
    private int mIsOpenDoubleCoin=0;//同上
    private gameInfo mGameInfo = gameInfo.getInstance();
    #endregion
    #region 构造函数
    /**
     * 用户游戏信息构造函数
     * param --userGameInfo     用户游戏信息
     */
    public userGameInfo(net.CWeapon userGameInfo, int tableId)
    {
        mTableId = tableId;
        mDeskIndex = userGameInfo.seatNo;
        mWeaponType = userGameInfo.type;
        mWeaponLevel = userGameInfo.level;
        // Only the double mode comes from the server here; the double-coin flag stays at 0.
        mIsOpenDouble = userGameInfo.modeIdx;
    }
    /**
     * 用户游戏信息的空构造函数
     */
    public userGameInfo() { }
    #endregion
    #region 成员属性
    /// <summary>
    /// 界面椅子索引值
    /// </summary>
    public byte DeskIndex
    {
        get
        {
            return mDeskIndex;
        }
    }
    /// <summary>
    /// 桌子ID
    /// </summary>
    public int TableId
    {
        get
        {
            return mTableId;
        }
    }
    /// <summary>
    /// 炮台类型
    /// </summary>
    public byte WeaponType
    {
        get
        {
            return mWeaponType;
        }
    }
    /// <summary>
    /// 炮台等级
    /// </summary>
    public int WeaponLevel
    {
        get
        {
            return mWeaponLevel;
        }
    }
    /// <summary>
    /// 炮击值
    /// </summary>
    public int GunValue
    {
        set
        {
            mGunValue = value;
            // Outside a match only the stored value changes and the screen is left alone.
            if (mGameInfo.CurrentState == gameConfig.GameState.OnGame)
            {
                // This always updates the seat of gameInfo's current UserGameInfo, not necessarily
                // this object's own DeskIndex.
                mGameInfo.GameScene.updateUserInfo(mGameInfo.UserGameInfo.DeskIndex, gameConfig.userInfoChangeType.GunValueChanged, value);
                //UI里的炮值加减联动+同步发送炮值
                bulletManager.Instance.CurrentGunValue = value;
            }
        }
        get
        {
            return mGunValue;
        }
    }
    /// <summary>
    /// 炮击值上限
    /// </summary>
    public int MaxGunValue
    {
        get
        {
            return mMaxGunValue;
        }
        // Unlike MinGunValue, this setter does not notify bulletManager.
        set
        {
            mMaxGunValue = value;
        }
    }
    /// <summary>
    /// 炮击值下限
    /// </summary>
    public int MinGunValue
    {
        set
        {
            mMinGunValue = value;
            if (mGameInfo.CurrentState == gameConfig.GameState.OnGame)
            {
                bulletManager.Instance.CurrentMinGunValue = value;
            }
        }
        get
        {
            return mMinGunValue;
        }
    }

    /// <summary>
    /// 是否开启双倍
    /// </summary>
    public int IsOpenDouble
    {
        get
        {
            return mIsOpenDouble;
        }
        set
        {
            mIsOpenDouble = value;
            if (mGameInfo.CurrentState == gameConfig.GameState.OnGame)
            {
                mGameInfo.GameScene.refreshDoubleInfo();
            }
        }
        
    }
    /// <summary>
    /// 是否开启双倍
    /// </summary>
    public int IsOpenDoubleCoin
    {
        get
        {
            return mIsOpenDoubleCoin;
        }
        set
        {
            mIsOpenDoubleCoin = value;
            if (mGameInfo.CurrentState == gameConfig.GameState.OnGame)
            {
                mGameInfo.GameScene.refreshDoubleCoinInfo();
            }
        }

    }
    #endregion
}
/// <summary>
/// The local player's account data; coin, diamond, level, experience and pearl setters refresh
/// whichever screen is open.
/// </summary>
public class userInfo
{
    #region 成员变量
    private int mVipLevel;//玩家的Vip等级
    private string mNickName;//昵称
    private long mCoinCount;//金币数量
    private int mDiamondCount;//钻石数量
    private byte mLevel;//玩家等级
    private int mCurrentExperience;//当前经验
    private int mNextTargetExperience;//升级目标经验
    /// <summary>
    /// Four slots in the order speed-up, lock, freeze, split.
    /// </summary>
    private int[] mPropAmount = new int[4];//玩家持有道具的个数（加速 锁定 冰冻 分裂）
    private int mSex;//性别
    private string mPhoneNum;//电话
    private string _SendPhoneNum = string.Empty;//已发送验证码的电话
    private int mAvator;//头像
    private long m_iPearNum;//珍珠数量
    private int mIsUnlockDouble;//是否解锁了双倍
    private int mIsUnlockDoubleCoin;//是否解锁了吃币双倍
    private int mUnlockDoubleMax;//十二炮中最高可解锁炮倍
    private int mUnlockDoubleCoinMax;//十二炮中最高可解锁吃币双倍
    private gameInfo mGameInfo = gameInfo.getInstance();
    #endregion
    #region 构造函数
    /**
     * 用户信息构造函数
     * param --user         用户信息
     * param --propAmount   道具持有数量
     */
    public userInfo(net.CCust user, int[] propAmount)
    {
        mNickName = user.nickName;
        // Goes through the property setter, so the UI may refresh while the object is still being
        // built.
        CoinCount = user.coin;
        mDiamondCount = user.diamond;
        mCurrentExperience = user.exp;
        mNextTargetExperience = user.maxExp;
        mLevel = (byte)user.level;
        // Keeps the caller's array rather than a copy, so later writes by either side are shared.
        mPropAmount = propAmount;
        mVipLevel = user.vipLevel;
        mSex = user.sex;
        mPhoneNum = user.phone;
        mAvator = user.imageIdx;
        // Other unlock fields stay 0 until set through their properties.
        mIsUnlockDouble = user.weaponModeIdx;
    }
    /// <summary>
    /// 重载构造函数
    /// </summary>
    /// <param name="user"></param>
    public userInfo(net.CCust user)
    {
        mNickName = user.nickName;
        CoinCount = user.coin;
        mDiamondCount = user.diamond;
        mCurrentExperience = user.exp;
        mNextTargetExperience = user.maxExp;
        mLevel = (byte)user.level;
        mSex = user.sex;
        mPhoneNum = user.phone;
        mAvator = user.imageIdx;
    }
    /**
    * 空构造
    */
    public userInfo() { }
    #endregion
    #region 成员属性
    /// <summary>
    /// 发送验证码的手机号
    /// </summary>
    public string SendPhoneNum
    {
        get { return _SendPhoneNum; }
        set { _SendPhoneNum = value; }
    }
    /// <summary>
    /// VIP等级
    /// </summary>
    public int VipLevel
    {
        set
        {
            mVipLevel = value;
        }
        get
        {
            return mVipLevel;
        }
    }
    /// <summary>
    /// 昵称
    /// </summary>
    public string NickName
    {
        set
        {
            mNickName = value;
        }
        get
        {
            return mNickName;
        }
    }
    /// <summary>
    /// 金币
    /// </summary>
    public long CoinCount
    {
        set
        {
            // The field is stored before any UI refresh, so screens read the new value.
            mCoinCount = value;
            //在游戏内才显示
            if(mGameInfo.CurrentState == gameConfig.GameState.OnGame)
            {
                //界面显示
                mGameInfo.GameScene.CoinCount[mGameInfo.UserGameInfo.DeskIndex] = value;
            }
            //保险柜开关影响中间界面时
            if(mGameInfo.CurrentState == gameConfig.GameState.OnMiddleUI)
            {
                //刷新个人信息
                PersonalInfoUI.Instance.updateInfo();
                //刷新保险柜
                FortuneCenterUI.Instance.UpdateUI(emBankDataType.em_Bank_Coin);
            }
        }
        get
        {
            return mCoinCount;
        }
    }
    /// <summary>
    /// 钻石数量
    /// </summary>
    public int DiamondCount
    {
        set
        {
            mDiamondCount = value;
            if (mGameInfo.CurrentState == gameConfig.GameState.OnGame)
            {
                mGameInfo.GameScene.updateUserInfo(mGameInfo.UserGameInfo.DeskIndex, gameConfig.userInfoChangeType.DiamondChanged, value);
                // Runs only during a match, after the seat display has already been updated.
                Singleton<GuideDataMgr>.Instance.CheckGameSceneGuide();
            }
            //个人信息界面
            if(mGameInfo.CurrentState == gameConfig.GameState.OnMiddleUI)
            {
                //刷新个人信息
                PersonalInfoUI.Instance.updateInfo();
            }
        }
        get
        {
            return mDiamondCount;
        }
    }
    /// <summary>
    /// 玩家等级
    /// </summary>
    public byte Level
    {
        set
        {
            mLevel = value;
            //播放角色升级音效
            soundManager.Instance.playkillFishSound(soundEffectType.UserLevelUp);
            //游戏界面显示
            if (mGameInfo.CurrentState == gameConfig.GameState.OnGame)
            {
                mGameInfo.GameScene.updateUserInfo(mGameInfo.UserGameInfo.DeskIndex, gameConfig.userInfoChangeType.LevelChanged, value);
            }
            //个人信息界面
            if (mGameInfo.CurrentState == gameConfig.GameState.OnMiddleUI)
            {
                //刷新个人信息
                PersonalInfoUI.Instance.updateInfo();
            }
        }
        get
        {
            return mLevel;
        }
    }
    /// <summary>
    /// 当前经验值
    /// </summary>
    public int CurrentExperience
    {
        // No UI refresh here; set this before NextTargetExperience so the pushed pair is current.
        set
        {
            mCurrentExperience = value;
        }
        get
        {
            return mCurrentExperience;
        }
    }
    /// <summary>
    /// 升级目标经验值
    /// </summary>
    public int NextTargetExperience
    {
        set
        {
            mNextTargetExperience = value;
            //游戏界面刷新
            if (mGameInfo.CurrentState == gameConfig.GameState.OnGame)
            {
                // Sends current and target experience as a pair, so CurrentExperience must already
                // be updated.
                mGameInfo.GameScene.updateUserInfo(mGameInfo.UserGameInfo.DeskIndex, gameConfig.userInfoChangeType.ExperinenceChanged, new object[] { mCurrentExperience, value });
            }
            //个人信息界面
            if (mGameInfo.CurrentState == gameConfig.GameState.OnMiddleUI)
            {
                //刷新个人信息
                PersonalInfoUI.Instance.updateInfo();
            }
        }
        get
        {
            return mNextTargetExperience;
        }
    }
    /// <summary>
    /// 道具持有数量
    /// </summary>
    public int[] PropAmount
    {
        get
        {
            return mPropAmount;
        }
    }
    /// <summary>
    /// 性别
    /// </summary>
    public int Sex
    {
        set
        {
            mSex = value;
        }
        get
        {
            return mSex;
        }
    }
    /// <summary>
    /// 头像ID
    /// </summary>
    public int Avator
    {
        set { mAvator = value; }
        get { return mAvator; }
    }
    /// <summary>
    /// 手机号码
    /// </summary>
    public string PhoneNum
    {
        set
        {
            mPhoneNum = value;
        }
        get
        {
            return mPhoneNum;
        }
    }
    /// <summary>
    /// 珍珠数量
    /// </summary>
    public long PearlNum
    {
        set 
        {
            m_iPearNum = value;
            //珍珠数量发生变化——监听
            //中间界面，同步兑换数据至兑换面板
            if (gameInfo.getInstance().MiddleScene != null)
            {
                //同步数据
                Singleton<ExchangeDataMgr>.Instance.onSynPearlNumChange();
                // The middle screen takes priority; when it exists the game-screen branch is
                // skipped.
                Singleton<TurntableUIDataMgr>.Instance.PearlNum = value;
            }
                //游戏界面，同步大转盘数据
            else if (gameInfo.getInstance().GameScene != null)
            {
                Singleton<TurntableUIDataMgr>.Instance.PearlNum = value;
            }
        }
        get { return m_iPearNum; }
    }
    /// <summary>
    /// 是否解锁双倍
    /// </summary>
    public int IsUnlockDouble
    {
        set { mIsUnlockDouble = value; }
        get { return mIsUnlockDouble; }
    }
    /// <summary>
    /// 可解锁的双倍上限
    /// </summary>
    public int IsUnlockDoubleMax
    {
        // Despite the Is prefix, this holds a highest cannon multiple, not a flag.
        set { mUnlockDoubleMax = value; }
        get { return mUnlockDoubleMax; }
    }
    /// <summary>
    /// 可解锁的吃币双倍上限
    /// </summary>
    public int IsUnlockDoubleCoinMax
    {
        set { mUnlockDoubleCoinMax = value; }
        get { return mUnlockDoubleCoinMax; }
    }
    /// <summary>
    /// 是否解锁双倍吃币
    /// </summary>
    public int IsUnlockDoubleCoin
    {
        set { mIsUnlockDoubleCoin = value; }
        get { return mIsUnlockDoubleCoin; }
    }
    #endregion
}
/// <summary>
/// 武器全部信息
/// </summary>
public class weaponInfo
{
    private byte mType;
    private byte mLevel;
    /// <summary>
    /// 构造函数
    /// </summary>
    /// <param name="type"></param>
    /// <param name="level"></param>
    public weaponInfo(byte type,byte level)
    {
        mLevel = level;
        mType = type;
    }
    /// <summary>
    /// 炮台类型
    /// </summary>
    public byte Type
    {
        get
        {
            return mType;
        }
    }
    /// <summary>
    /// 炮台等级
    /// </summary>
    public byte Level
    {
        get
        {
            return mLevel;
        }
        set
        {
            mLevel = value;
        }
    }
}
/// <summary>
/// The client's session model: the account, the seat, the weapons and the state of the screen that
/// is alive. netManager hands each reply to a handle* method, which updates the model, refreshes the
/// live screen and changes scene where the reply means it.
/// </summary>
public class gameInfo
{
    #region 单例
    private static gameInfo mInstance;

    public static gameInfo getInstance()
    {
        if (mInstance == null)
        {
            mInstance = new gameInfo();
        }
        return mInstance;
    }

    public static void swap<T>(ref T a, ref T b)
    {
        T t = a;
        a = b;
        b = t;
    }
    #endregion

    #region 常量
    /// <summary>
    /// The room scene that a desk reply loads.
    /// </summary>
    public const string GameSceneName = "gameScene";
    public const string MiddleSceneName = "middleScene";
    public const string LoginSceneName = "loginScene";
    /// <summary>
    /// A killed fish worth at least this many stakes shows the big-win (bingo) pop-up.
    /// </summary>
    public const int BingoMinOdds = 50;
    #endregion

    #region 成员变量
    private userInfo mUserSelf;             //登录前为空账号
    private userGameInfo mUserGameInfo;
    private Dictionary<byte, weaponInfo> mWeaponInfo = new Dictionary<byte, weaponInfo>();
    private setInfo mSetInfo;
    private loginAward mLoginAward;
    private List<activityInfo> mActivitys = new List<activityInfo>();
    private net.CPlatGoods[] mPlatGoods = new net.CPlatGoods[0];
    private bool[] mHasPlayer = new bool[4];
    private int mLoginGunValue;             //登录时的炮值
    private DateTime mOnlineAwardTime;      //在线奖励可领取时间
    private Rect mVisibleScreen;            //可见屏幕
    private Camera mSceneCamera;            //场景相机
    #endregion

    private gameInfo()
    {
        CurrentState = gameConfig.GameState.OnLoad;
        CurrentModel = gameConfig.GameModel.Normal;
        CurrentSpecialBatteryType = -1;
        CanSpeak = true;
        onlineAwardFinished = true;
        mOnlineAwardTime = DateTime.Now;
    }

    #region 子对象
    public userInfo UserSelf
    {
        get
        {
            // made on first use, not in the constructor: userInfo reads getInstance() as it is built
            if (mUserSelf == null)
            {
                mUserSelf = new userInfo();
            }
            return mUserSelf;
        }
    }
    public userGameInfo UserGameInfo { get { return mUserGameInfo; } }
    public gameScene GameScene { get; set; }
    public middleScene MiddleScene { get; set; }
    public WareHouseDialogUI WareHouseScene { get; set; }
    /// <summary>
    /// The loading scene's component while it is alive.
    /// </summary>
    public MonoBehaviour LoadScene { get; set; }
    /// <summary>
    /// Owned weapons by battery type.
    /// </summary>
    public Dictionary<byte, weaponInfo> WeaponInfo { get { return mWeaponInfo; } }
    public setInfo SetInfo
    {
        get
        {
            if (mSetInfo == null)
            {
                mSetInfo = new setInfo();
                localData.getInstance().loadUserSetting(mSetInfo);
            }
            return mSetInfo;
        }
    }
    public loginAward LoginAward { get { return mLoginAward; } }
    public List<activityInfo> Activitys { get { return mActivitys; } }
    public net.CPlatGoods[] platgoods
    {
        get { return mPlatGoods; }
        set { mPlatGoods = value ?? new net.CPlatGoods[0]; }
    }
    /// <summary>
    /// No timer thread is started: the online award countdown is read from the clock.
    /// </summary>
    public System.Threading.Thread TimeThread { get; private set; }
    public bool[] HasPlayer { get { return mHasPlayer; } }
    #endregion

    #region 状态
    public gameConfig.GameState CurrentState { get; set; }
    public gameConfig.GameModel CurrentModel { get; set; }
    public int CurrentProp { get; set; }
    public byte CurrentBatteryType { get; set; }
    public int CurrentSpecialBatteryType { get; set; }
    public byte CurrentSceneIndex { get; set; }
    public int UserId { get; set; }
    public int UserIsBind { get; set; }
    public int NORDETIAGameId { get; set; }
    public int HaveNORDETIAGuideAward { get; set; }
    public int LoginSevenDay { get; set; }
    public int VerCode { get; set; }
    public int AlterSignNeedDiamondCount { get; set; }
    public string CurrentPlayerSignContent { get; set; }
    public bool CanSpeak { get; set; }
    public bool HasEnterDesk { get; set; }
    public bool IsHaveVisitor { get; set; }
    public bool IsCallingSDK { get; set; }
    public bool IsInPaying { get; set; }
    public bool onlineAwardFinished { get; set; }
    public int onlineAwardNowAward { get; set; }
    public float TideLeftTime { get; set; }
    public Defines.IosPayTypeE OpenIosPay { get; set; }
    #endregion

    #region 查询
    /// <summary>
    /// Seconds until the online award can be taken, 0 once it can.
    /// </summary>
    public int getOnlineAwardTimeLeft()
    {
        double left = (mOnlineAwardTime - DateTime.Now).TotalSeconds;
        return left > 0 ? (int)Math.Ceiling(left) : 0;
    }

    /// <summary>
    /// Takes the room camera and the screen rectangle that the in-screen tests use.
    /// </summary>
    public void setVisibleScreen()
    {
        GameObject cam = GameObject.Find("Main Camera");
        mSceneCamera = cam != null ? cam.GetComponent<Camera>() : Camera.main;
        mVisibleScreen = new Rect(0, 0, Screen.width, Screen.height);
    }

    /// <summary>
    /// Whether a world position of the room is on screen.
    /// </summary>
    public bool isInScreen(Vector3 worldPos)
    {
        if (mSceneCamera == null)
        {
            setVisibleScreen();
            if (mSceneCamera == null)
            {
                return false;
            }
        }
        Vector3 screenPos = mSceneCamera.WorldToScreenPoint(worldPos);
        return isFishInScreen(new Vector2(screenPos.x, screenPos.y));
    }

    /// <summary>
    /// Whether a screen point (a fish centre seen by the room camera) is on screen.
    /// </summary>
    public bool isFishInScreen(Vector2 screenPos)
    {
        if (mVisibleScreen.width <= 0 || mVisibleScreen.height <= 0)
        {
            setVisibleScreen();
        }
        return mVisibleScreen.Contains(screenPos);
    }

    public bool isFishInScreen(Vector3 screenPos)
    {
        return isFishInScreen(new Vector2(screenPos.x, screenPos.y));
    }

    /// <summary>
    /// Whether any seat of the room is taken, so that a fish has someone to attack.
    /// </summary>
    public bool IsHasPlayer(GameObject go)
    {
        for (int i = 0; i < mHasPlayer.Length; i++)
        {
            if (mHasPlayer[i])
            {
                return true;
            }
        }
        return false;
    }

    /// <summary>
    /// The server's client version; a newer one than this build's shows the update prompt.
    /// </summary>
    public void checkVersion(int serverVer)
    {
        if (serverVer > VerCode)
        {
            UpdateVersionUI.Instance.Show();
        }
    }
    #endregion

    #region 消息处理
    /// <summary>
    /// Login reply: takes the account, its props, weapons, awards and switches, then leads to the
    /// lobby; a reconnect inside a room or the lobby stays where it is.
    /// </summary>
    public void handleLogin(MsgEntityLogin entity)
    {
        mUserSelf = new userInfo(entity.user, entity.daojus);
        UserId = entity.user.id;
        UserIsBind = entity.isBind;
        NORDETIAGameId = entity.jjhgameid;
        HaveNORDETIAGuideAward = entity.isHaveNORDETIAGuideAward;
        OpenIosPay = (Defines.IosPayTypeE)entity.bOpenIosPay;
        AlterSignNeedDiamondCount = entity.AlterSignNeedCount;
        mLoginGunValue = entity.user.weaponVal;
        SetWeaponInfo(entity.weaponforceinfo);

        mLoginAward = null;
        // no online award unless the awards carry one
        setOnlineAward(0, entity.onlineawardtime);
        for (int i = 0; i < entity.awardCount && i < entity.awards.Length; i++)
        {
            if (entity.awards[i] != null)
            {
                handleGetAward(entity.awards[i]);
            }
        }

        bool reconnect = entity.onlinetype == 1
            && (CurrentState == gameConfig.GameState.OnGame || CurrentState == gameConfig.GameState.OnMiddleUI);
        if (reconnect)
        {
            if (CurrentState == gameConfig.GameState.OnMiddleUI)
            {
                PersonalInfoUI.Instance.updateInfo();
            }
            return;
        }
        // the login loading screen stays up until the lobby closes it (middleScene.Start)
        SceneMgr.Instance.EnterAsyncSceneByName(MiddleSceneName);
    }

    /// <summary>
    /// Own desk reply: takes the seat and the weapon and loads the room.
    /// </summary>
    public void handleSelfEnterDesk(MsgEntityInDeskOwn entity)
    {
        mUserGameInfo = new userGameInfo(entity.userofdesk, entity.zhuohao);
        if (mLoginGunValue > 0)
        {
            mUserGameInfo.GunValue = mLoginGunValue;
        }
        CurrentBatteryType = entity.userofdesk.type;
        CurrentSpecialBatteryType = -1;
        CurrentModel = gameConfig.GameModel.Normal;
        CurrentProp = 0;
        TideLeftTime = entity.fishChaotime;
        for (int i = 0; i < mHasPlayer.Length; i++)
        {
            mHasPlayer[i] = false;
        }
        LoadingUI.Instance.CloseLoading(LoadingTypeE.em_Type_Common);
        SceneMgr.Instance.EnterAsyncSceneByName(GameSceneName);
    }

    /// <summary>
    /// A bought weapon (smalltype is its battery type) joins the owned weapons at level 0.
    /// </summary>
    public void handlePurchase(MsgEntityPayCommodity entity)
    {
        byte type = entity.smalltype;
        if (!mWeaponInfo.ContainsKey(type))
        {
            mWeaponInfo.Add(type, new weaponInfo(type, 0));
        }
        if (WareHouseScene != null)
        {
            WareHouseScene.updateWeaponFocus(type, 0);
        }
        else
        {
            LoadingUI.Instance.CloseLoading(LoadingTypeE.em_Type_Common);
        }
    }

    /// <summary>
    /// Weapon upgrade reply: the new level, and the stake limit of the weapon in hand.
    /// </summary>
    public void handleWeaponForce(MsgEntityWeaponforce entity)
    {
        byte type = entity.weapontype;
        if (mWeaponInfo.ContainsKey(type))
        {
            mWeaponInfo[type].Level = entity.forcelevel;
        }
        else
        {
            mWeaponInfo.Add(type, new weaponInfo(type, entity.forcelevel));
        }
        LoadingUI.Instance.CloseLoading(LoadingTypeE.em_Type_Common);
        soundManager.Instance.playNormalSound(soundEffectType.WeaponLevelUp);
        if (CurrentState == gameConfig.GameState.OnGame && mUserGameInfo != null && type == CurrentBatteryType)
        {
            int offset = Singleton<HawkResource>.Instance.GetWeaponInfo(type).LevelOffset;
            mUserGameInfo.MaxGunValue = Singleton<HawkResource>.Instance.LoadWeaponFocus(offset + entity.forcelevel).value;
        }
        if (WareHouseScene != null)
        {
            WareHouseScene.initScene();
        }
    }

    /// <summary>
    /// An award the player may take: a login award (param1 = days in a row, param2 = its flag) or
    /// the next online award (param1 = coins, param2 = seconds to wait).
    /// </summary>
    public void handleGetAward(net.CAward award)
    {
        switch ((gameConfig.AwardType)award.type)
        {
            case gameConfig.AwardType.Login:
                mLoginAward = new loginAward(award.id, (byte)award.param1, award.param2);
                break;
            case gameConfig.AwardType.OnLine:
                setOnlineAward(award.param1, award.param2);
                break;
        }
    }

    /// <summary>
    /// An award was taken: the login award is gone and the lobby plays its coins.
    /// </summary>
    public void handleGetAwardOk(net.CAward award)
    {
        if ((gameConfig.AwardType)award.type == gameConfig.AwardType.Login)
        {
            mLoginAward = null;
            if (MiddleScene != null)
            {
                MiddleScene.handleGetAwardOk((byte)award.param1);
            }
        }
        else if ((gameConfig.AwardType)award.type == gameConfig.AwardType.OnLine)
        {
            onlineAwardFinished = true;
        }
    }

    /// <summary>
    /// The login notices.
    /// </summary>
    public void handleActivitys(MsgEntitylogingonggao entity)
    {
        mActivitys.Clear();
        for (int i = 0; i < entity.logingonggaocount && i < entity.logingonggaos.Length; i++)
        {
            if (entity.logingonggaos[i] != null)
            {
                mActivitys.Add(new activityInfo(entity.logingonggaos[i]));
            }
        }
    }

    public void handleModifyImageindex(int imageIndex)
    {
        UserSelf.Avator = imageIndex;
        refreshPersonalInfo();
    }

    public void handleModifyPersonalInfo(string nickName, int sex, string phoneNum)
    {
        UserSelf.NickName = nickName;
        UserSelf.Sex = sex;
        UserSelf.PhoneNum = phoneNum;
        refreshPersonalInfo();
    }

    /// <summary>
    /// Bank balance.
    /// </summary>
    public void handleQueryGold(long bankGold)
    {
        LoadingUI.Instance.CloseLoading(LoadingTypeE.em_Type_Fortune);
        Singleton<BankDataMgr>.Instance.BankNum = bankGold;
    }

    /// <summary>
    /// Withdraw reply with the new bank balance: the difference goes to the pocket.
    /// </summary>
    public void handleFetchGold(long bankGold)
    {
        long taken = Singleton<BankDataMgr>.Instance.BankNum - bankGold;
        UserSelf.CoinCount = UserSelf.CoinCount + taken;
        Singleton<BankDataMgr>.Instance.handleFetchGold(bankGold);
    }

    /// <summary>
    /// Deposit reply with the new bank balance: the difference leaves the pocket.
    /// </summary>
    public void handleDepositGold(long bankGold)
    {
        long stored = bankGold - Singleton<BankDataMgr>.Instance.BankNum;
        UserSelf.CoinCount = UserSelf.CoinCount - stored;
        Singleton<BankDataMgr>.Instance.DepositGoldCallback(bankGold);
    }

    /// <summary>
    /// The platform account is bound: the session restarts from the login screen.
    /// </summary>
    public void handleBindJJHOK(string phoneNum, int gameId, int state)
    {
        UserIsBind = 1;
        NORDETIAGameId = gameId;
        if (!string.IsNullOrEmpty(phoneNum))
        {
            UserSelf.PhoneNum = phoneNum;
        }
        LoadingUI.Instance.CloseLoading(LoadingTypeE.em_Type_Force);
        TipDialogUI.Instance.ShowTips(NetTipTypeE.bindOK, Util.LoadStringCsvFromDict(1052), false, false);
    }

    /// <summary>
    /// The saved login was refused: the player logs in by hand.
    /// </summary>
    public void handleNotAutoLogin()
    {
        LoadingUI.Instance.CloseLoading(LoadingTypeE.em_Type_Login);
        if (CurrentState != gameConfig.GameState.OnLogin)
        {
            SceneMgr.Instance.EnterAsyncSceneByName(LoginSceneName);
        }
    }

    public void handleOnlineAward(MsgEntityOnlineAward entity)
    {
        setOnlineAward(entity.coin, entity.time);
    }

    /// <summary>
    /// The server has the orders: they leave the pending list.
    /// </summary>
    public void handleConfirmedOrders(string[] orderIds)
    {
        if (orderIds != null && orderIds.Length > 0)
        {
            LocalDataMgr.GetInstance().RemovePendingOrders(orderIds);
        }
    }

    /// <summary>
    /// The billing order for a purchase: it is kept as pending (ext is its order id) and handed to
    /// the SDK's pay and, on Android, to the activity's, whose result comes back as Panel_Shop.passOrderResult.
    /// </summary>
    public void handlePayInfo(MsgEntityPayInfo entity, string ext)
    {
        LoadingUI.Instance.CloseLoading(LoadingTypeE.em_Type_Shop);
        if (!string.IsNullOrEmpty(ext))
        {
            LocalDataMgr.GetInstance().AddPendingOrder(ext);
        }
        IsInPaying = true;
        Singleton<ShopDataMgr>.Instance.DoSdkPay(entity.payinfo);
        if (Application.platform == RuntimePlatform.Android)
        {
            Panel_Shop.Instance.acceptOrderParams(ext, entity.payinfo);
        }
    }

    public void handleQueryCharm(MsgEntityCharmValue entity)
    {
        Singleton<BankDataMgr>.Instance.UpdateCharmData(entity.charmValue, entity.restOptTimes);
    }

    public void handleExchangeCharm(MsgEntityCharmValue entity)
    {
        Singleton<BankDataMgr>.Instance.UpdateCharmData(entity.charmValue, entity.restOptTimes);
    }

    /// <summary>
    /// The iOS receipts the server has: they leave the local list.
    /// </summary>
    public void handleIosPayRtn(MsgEntityIosPayRtn entity)
    {
        IsInPaying = false;
        if (entity.strUUIDs != null && entity.strUUIDs.Length > 0)
        {
            LocalDataMgr.GetInstance().RemoveIosPendingOrders(entity.strUUIDs);
        }
    }

    /// <summary>
    /// A kill that holds a fish of BingoMinOdds stakes or more shows the big-win pop-up at the seat.
    /// </summary>
    public void NewHandleBingo(int[] fishIds, int addCoin, byte deskIndex)
    {
        if (GameScene == null || fishIds == null || addCoin <= 0)
        {
            return;
        }
        Dictionary<int, fishObject> fishTable = fishManager.Instance.fishTable;
        for (int i = 0; i < fishIds.Length; i++)
        {
            fishObject fish;
            if (fishTable.TryGetValue(fishIds[i], out fish) && fish != null && fish.Odds >= BingoMinOdds)
            {
                GameScene.showBingo(addCoin, deskIndex);
                return;
            }
        }
    }

    /// <summary>
    /// The weapon levels by battery type (index); a negative level is a weapon not owned, and a type
    /// the weapon table does not hold is left out.
    /// </summary>
    public void SetWeaponInfo(int[] levels)
    {
        mWeaponInfo.Clear();
        if (levels == null)
        {
            return;
        }
        Dictionary<int, WeaponInfoStruct> table = Singleton<CSVLoadMgr>.Instance.m_WeaponInfoCsv.Dict;
        for (int i = 0; i < levels.Length; i++)
        {
            if (levels[i] < 0 || !table.ContainsKey(i))
            {
                continue;
            }
            mWeaponInfo.Add((byte)i, new weaponInfo((byte)i, (byte)levels[i]));
        }
        if (WareHouseScene != null)
        {
            WareHouseScene.initScene();
        }
    }
    #endregion

    #region 内部
    /// <summary>
    /// The next online award: its coins and the seconds until it can be taken; no coins means none
    /// is left today.
    /// </summary>
    private void setOnlineAward(int coin, int seconds)
    {
        onlineAwardNowAward = coin;
        onlineAwardFinished = coin <= 0;
        mOnlineAwardTime = DateTime.Now.AddSeconds(seconds > 0 ? seconds : 0);
    }

    private void refreshPersonalInfo()
    {
        LoadingUI.Instance.CloseLoading(LoadingTypeE.em_Type_UserInfo);
        if (CurrentState == gameConfig.GameState.OnMiddleUI)
        {
            PersonalInfoUI.Instance.updateInfo();
            if (UserInfoModifyUI.m_Instance != null)
            {
                UserInfoModifyUI.m_Instance.UpdataUI();
            }
        }
    }
    #endregion
}
