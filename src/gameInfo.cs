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
