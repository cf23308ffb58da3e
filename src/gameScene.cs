/*
 * Drives the local player's room screen in a four-seat fishing game: Awake scales the UI root to
 * the screen, binds every widget by hierarchy path and arranges the seat areas so that
 * areas[ownDeskIndex] holds the local seat, and Start fills that seat, calls the Lua room hook and
 * starts the game state. Network handlers call handleSomeoneEnterDesk, handleSomeoneQuit and
 * updateUserInfo to keep each seat's labels in step, while Update runs the own coin-count
 * animation, the online-award and bankruptcy countdowns and lock-target retries. Gun-value buttons
 * step through a fixed 13-entry multiplier table capped by weapon level. Props 0, 1 and 3 run
 * timed effects tracked by bits in gameInfo.CurrentProp plus isStart flags, and prop 2 is an
 * on/off toggle. A special battery (23 or 24) cancels all props, and leaving it replays the prop
 * state saved in tempSendPayProp.
 */
using MileZa.Net;
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
/// <summary>
/// Reached elsewhere and from inside its own methods as gameScene.Instance through MonoSingleton.
/// </summary>
public class gameScene : MonoSingleton<gameScene>
{
    [SerializeField]
    private GameObject _objDoubleCoinCountDown;
    /// <summary>
    /// Indexed by prop id 0 to 3. An entry is set while a use or buy request for that prop is
    /// outstanding, and for props 1 and 2 while their toggle is on; UseProp and clickProp refuse to
    /// send again while it is set.
    /// </summary>
    private bool[] hasSendPayProp = new bool[4];

    /// <summary>
    /// Widgets for one seat. getObjects builds one per child named "area0" to "area3", and the
    /// instance assigned here is replaced by areas[ownDeskIndex] during Awake.
    /// </summary>
    public class Area
    {
        public GameObject area;//区域area0和area1分别代表左边座位与右边座位
        public GameObject specialBattery;//特殊炮弹
        public GameObject doubleLight;
        public GameObject doubleCoinLight;

        public UILabel nickName;//昵称
        public UILabel level;//等级
        public UIProgressBar bar;//经验条
        public UILabel experienceInfo;//经验条提示
        public UILabel coinCount;//金币数量
        public UILabel diamondCount;//钻石数量
        public UILabel gunValue;//炮倍数值

        public GameObject bubbleBg;
        public UILabel bubbleLabel;
        /// <summary>
        /// bubbleEnd keeps scrolling the bubble label upward until its local y reaches this value,
        /// then schedules the bubble to close.
        /// </summary>
        public float finalY;
        public GameObject zi_jiguangpao;
        public GameObject zi_jiguangpaoEx;
        public GameObject zi_chuantoupao;
        public GameObject zi_chuantoupaoEx;

        public GameObject coinPos;
        public UISprite coinSprite;
        public UISprite diamondSprite;
        public UISprite expSprite;

        /// <summary>
        /// Set back to true by waitBubbleScrollEnd once the bubble has been hidden and its label
        /// cleared.
        /// </summary>
        public bool isBubbleOver = true;
    }
    /// <summary>
    /// Widgets and counters for the four prop slots, indexed by prop id and filled in getObjects
    /// from the children "attribute"+i, "progress"+i, "attributeAmount"+i and "cost"+i.
    /// </summary>
    private class Prop
    {
        public UISprite[] attributeSps = new UISprite[4];
        public GameObject[] effect = new GameObject[4];
        public UISprite[] useProgress = new UISprite[4];
        /// <summary>
        /// The last amount written to the slot label, copied from UserSelf.PropAmount by
        /// updatePropAmount.
        /// </summary>
        public int[] currentDisplayPropAmount = new int[4];
        public UILabel[] attributeAmount = new UILabel[4];
        public GameObject[] attributeCost = new GameObject[4];
        public UISprite[] attributeCostSprite = new UISprite[4];
    }
    [HideInInspector]
    public string[] mPlayerNickName = new string[4];
    /// <summary>
    /// Coin totals per seat. setGameInfo writes the joining player's total, and updateUserInfo
    /// overwrites the entries of other seats with absolute values.
    /// </summary>
    private long[] mCoinCount = new long[4];
    private UnityEngine.Sprite[] mCoinCountSprite = new UnityEngine.Sprite[4];
    /// <summary>
    /// setGameInfo fills both this array and mWeaponTypeEx from the same info.WeaponType.
    /// </summary>
    private int[] mWeaponType = new int[4];
    private int[] mWeaponTypeEx = new int[4];

    private int[] _userIds = new int[4];//每个座位的userid，用于识别是否是原来的人退出（网络延迟的原因导致会丢失这个消息）

    /// <summary>
    /// Element 0 is the sprite for a prop toggle that is off and element 1 for one that is on.
    /// Props 1 and 2 switch between them.
    /// </summary>
    private string[] _suodingStrs = { "suoding_1", "suoding_2" };
    public string[] PlayerNickName { get { return mPlayerNickName; } }
    public long[] CoinCount { get { return mCoinCount; } }
    public int[] WeaponType { get { return mWeaponType; } }
    public int[] WeaponTypeEx { get { return mWeaponTypeEx; } }

    /// <summary>
    /// 根据房间用户信息设置游戏界面相关信息
    /// </summary>
    /// <param name="user">房间用户结构体</param>
    /// <param name="info">房间用户游戏信息结构体</param>
    private void setGameInfo(userInfo user, userGameInfo info)
    {
        // DeskIndex indexes four-element arrays here and in gameInfo, so it must be between 0 and
        // 3.
        int DeskIndex = info.DeskIndex;
        gameInfo.getInstance().HasPlayer[DeskIndex] = true;
        mPlayerNickName[DeskIndex] = user.NickName;
        if (Global.Instance.IsNewField && DeskIndex == ownDeskIndex)
        {
            mCoinCount[DeskIndex] = user.CoinCount;
        }
        else
        {
            mCoinCount[DeskIndex] = user.CoinCount;
        }

        mWeaponType[DeskIndex] = info.WeaponType;
        mWeaponTypeEx[DeskIndex] = info.WeaponType;
    }

    private Dictionary<int, string> _specialBgName = new Dictionary<int, string>();

    private GameObject SpecialWeapon;

    /// <summary>
    /// Battery type that DischangeSpecialBattery(byte) switches back to when a special battery
    /// ends.
    /// </summary>
    public byte TempWeaponType;//临时保存炮台类型
    /// <summary>
    /// Set by addGun and subGun. DischangeSpecialBattery restores the gun value from it, and 0
    /// means there is nothing to restore.
    /// </summary>
    public int TempWeaponTypeValue;//临时保存钻头炮等级

    /// <summary>
    /// Turning the animation on or off recomputes the per-frame step as one tenth of the gap
    /// between the real and the displayed coin count, with a minimum of 1. For example, real 1250
    /// and displayed 1000 give a step of 25, while a gap of 7 divides to 0 and becomes 1.
    /// </summary>
    public bool IsAddCoinAnimationPlay
    {
        get
        {
            return isAddCoinAnimationPlay;
        }
        set
        {
            isAddCoinAnimationPlay = value;
            addCoinRange = (mGameInfo.UserSelf.CoinCount - currentDisplayCoinCount) / 10;
            if (addCoinRange == 0)
                addCoinRange = 1;
        }
    }

    /// <summary>
    /// Write-only. Update and updateUserInfo move the displayed coin count through this setter.
    /// </summary>
    public long DisplayCoin
    {
        set
        {
            currentDisplayCoinCount = value;
        }
    }

    /// <summary>
    /// Captured when the component is created, so gameInfo's singleton must already exist by then.
    /// </summary>
    gameInfo mGameInfo = gameInfo.getInstance();
    public UIGrid commonUseGrid;
    private bool isAddCoinAnimationPlay = false;

    /// <summary>
    /// Stop request for the prop 0 timer. waitPropUseOver ends on the next frame once this is true
    /// and clears it on exit; ChangeSpecialBattery and clickProp set it.
    /// </summary>
    private bool _isUsePropTimeStop = false;//按了停止按钮
    /// <summary>
    /// Same stop request for the prop 1 timer, read by waitPropUseOver1.
    /// </summary>
    private bool _isUsePropTimeStop1 = false;//按了停止按钮
    /// <summary>
    /// Same stop request for the prop 3 timer, read by waitPropUseOver3.
    /// </summary>
    private bool _isUsePropTimeStop3 = false;//按了停止按钮

    /// <summary>
    /// Running flags for props 1, 0 and 3, set by SetTweenAni. If a flag is still true when its
    /// timer finishes, the timer calls UseProp again, so the prop keeps renewing while stock lasts.
    /// Clicking the running prop clears its flag.
    /// </summary>
    private bool isStart1 = false;
    private bool isStart0 = false;
    private bool isStart3 = false;
    /// <summary>
    /// Taken from UserGameInfo.DeskIndex in Awake before getObjects, which needs it to name and
    /// swap the seat areas.
    /// </summary>
    public byte ownDeskIndex;

    private long addCoinRange;
    public long currentDisplayCoinCount;
    /// <summary>
    /// After getObjects, areas[i] is the area for server seat i, and the local seat's area is
    /// always at areas[ownDeskIndex].
    /// </summary>
    public Area[] areas = new Area[4];
    public Area mArea = new Area();
    private GameObject[] waitJoins = new GameObject[4];
    private GameObject[] waitExJoins = new GameObject[4];
    private Prop prop = new Prop();
    public bool LockPropState { get { return lockPropState; } }
    /// <summary>
    /// Cleared in Start; the first Update then sends SendInDeskOk exactly once and sets it again.
    /// </summary>
    private bool sendIntoDeskOK;

    /// <summary>
    /// Fits the design resolution to the screen through the UIRoot's manualHeight. When the screen
    /// is relatively taller than the design, the height grows so that the design width still fits.
    /// For a 1280x720 design on a 1024x768 screen, 0.75 &gt; 0.5625, so manualHeight =
    /// 1280/1024*768 = 960. On a 1920x1080 screen the ratios are equal, so it stays 720. Nothing
    /// happens when the scene has no UIRoot.
    /// </summary>
    public static void AdaptiveUI()
    {

        int controlW = gameConfig.ScreenDesignSize.width;
        int controlH = gameConfig.ScreenDesignSize.height;

        UIRoot uiRoot = UnityEngine.Object.FindObjectOfType<UIRoot>();
        if (uiRoot != null)
        {
            if (Convert.ToSingle(Screen.height) / Screen.width > Convert.ToSingle(controlH) / controlW)
            {
                uiRoot.manualHeight = Mathf.RoundToInt(Convert.ToSingle(controlW) / Screen.width * Screen.height);
            }
            else
            {
                uiRoot.manualHeight = controlH;
            }
        }
    }

    protected override void Awake()
    {
        base.Awake();
        // Keeps the current pixel size and switches to full screen before the UI is fitted.
        Screen.SetResolution(Screen.width, Screen.height, true);

        AdaptiveUI();

        // Must come before getObjects, which renames and swaps the seat areas by this index.
        ownDeskIndex = mGameInfo.UserGameInfo.DeskIndex;
        getObjects();
        Global.Instance.mIsLiziPao = false;
    }
    /// <summary>
    /// Entry point for the double-coin countdown; it just starts DoubleCoinCount with the remaining
    /// seconds.
    /// </summary>
    public void SetDoubleCoinCountInfo(int time)
    {
        DoubleCoinCount(time);
    }

    /// <summary>
    /// Counts down once per second by rescheduling itself through UnityTimer with time-1. While
    /// time &gt; 0 it shows the formatted remaining time. At 0 it puts back the unlock sprite,
    /// clears IsUnlockDoubleCoin, rebinds the button to onDoubleCoinClick and hides the countdown.
    /// Each outside call starts its own independent chain.
    /// </summary>
    public void DoubleCoinCount(int time)
    {
        if (time > 0)
        {
            _objDoubleCoinCountDown.gameObject.SetActive(true);

            _objDoubleCoinCountDown.transform.GetComponentInChildren<UILabel>().text = Util.GetCountDownFormat(time);
            UnityTimer.Start(this, 1f, () => {
                // Decrements the captured parameter, so only this chain's count changes.
                time--;
                DoubleCoinCount(time);
            });
        }
        else
        {
            doubleCoinBtn.spriteName = "double-btn-jiesuoshuangbeijinbi";
            mGameInfo.UserSelf.IsUnlockDoubleCoin = 0;
            UIEventListener.Get(doubleCoinBtn.gameObject).onClick = onDoubleCoinClick;
            _objDoubleCoinCountDown.gameObject.SetActive(false);
        }
    }

    /// <summary>
    /// World position of the local battery, set in Start. Both weapon-fly animations end here.
    /// </summary>
    Vector3 palyerPos;
    void Start()
    {
        // Relies on mArea already being areas[ownDeskIndex], which getObjects sets during Awake.
        palyerPos = mArea.area.transform.Find("muzzle/battery").position;
        SceneMgr.Instance.SetUIRoot(transform.parent.GetComponent<UIRoot>());
        mGameInfo.CurrentState = gameConfig.GameState.OnGame;

        mGameInfo.GameScene = this;
        // The room's Lua side (Lua/fish/Fish3D.lua) fills fishContext and hands the seats to the bullet manager.
        LuaFramework.Util.CallMethod("Fish3D", "OnRoomOpen", this, bulletManager.Instance, MileZa.Net.NetMgr.GetSingletonPtr());
        // Runs after GameScene is registered and the Lua hook has run, and fills the local seat
        // from UserSelf and UserGameInfo.
        initScene();
        // Shows the battery tip for 3 seconds.
        StartCoroutine(waitDisableBatteryTip());

        mGameInfo.HasEnterDesk = true;
        gameInfo.getInstance().setVisibleScreen();

        SpecialWeapon = Util.Child(this.transform, "SpecionWeapon");
        sendIntoDeskOK = false;

        hideButtonBar();
        Singleton<GuideDataMgr>.Instance.CheckGameSceneGuide();
    }

    /// <summary>
    /// Flies the special-weapon icon to the local battery in two stages. First it scales up to 1.5x
    /// over 0.6 s. When that finishes, the tween is removed and a new one scales the icon back to
    /// one over 1 s while a world-space position tween moves it to palyerPos over 0.6 s. When the
    /// move finishes, both tweens are destroyed and the icon is hidden and recentred, so the icon
    /// hides before the 1 s scale-back completes.
    /// </summary>
    public void _weaponFly(Vector3 startPos, bool isZhuatou)
    {
        Vector3 endpos = palyerPos;

        SpecialWeapon = Util.Child(transform, "SpecionWeapon");
        SpecialWeapon.GetComponent<UISprite>().spriteName = isZhuatou ? "img-zuantou-yin" : "img-leishe";
        SpecialWeapon.transform.position = startPos;
        SpecialWeapon.SetActive(true);

        TweenScale ts = SpecialWeapon.AddComponent<TweenScale>();
        ts.from = SpecialWeapon.transform.localScale;
        ts.to = SpecialWeapon.transform.localScale * 1.5f;
        ts.duration = 0.6f;
        ts.PlayForward();
        ts.SetOnFinished(() =>
        {
            // Removes the finished tween at once so that the next AddComponent gives the only
            // TweenScale on the object.
            DestroyImmediate(ts);
            ts = SpecialWeapon.AddComponent<TweenScale>();
            ts.from = SpecialWeapon.transform.localScale;
            ts.to = Vector3.one;
            ts.duration = 1f;
            ts.PlayForward();

            TweenPosition tp = SpecialWeapon.AddComponent<TweenPosition>();
            tp.worldSpace = true;
            tp.from = startPos;
            tp.to = endpos;

            tp.duration = 0.6f;
            tp.PlayForward();

            tp.SetOnFinished(() =>
            {
                DestroyImmediate(ts);
                DestroyImmediate(tp);
                SpecialWeapon.SetActive(false);
                SpecialWeapon.transform.localPosition = Vector3.zero;
            });
        });
    }


    /// <summary>
    /// Same two-stage flight as _weaponFly but on the "LiziWeapon" child. It shrinks to 0.6x and
    /// settles at 0.6 instead of 1. MakePixelPerfect first resizes the sprite to its native size
    /// for the chosen image.
    /// </summary>
    public void _weaponFlyOfLizi(Vector3 startPos, bool two)
    {
        SpecialWeapon = Util.Child(this.transform, "LiziWeapon");
        Vector3 endpos = palyerPos;
        SpecialWeapon.GetComponent<UISprite>().spriteName = two ? "img_paoshuang" : "img_paosan";
        SpecialWeapon.GetComponent<UISprite>().MakePixelPerfect();

        SpecialWeapon.transform.position = startPos;
        SpecialWeapon.SetActive(true);

        TweenScale ts = SpecialWeapon.AddComponent<TweenScale>();
        ts.from = SpecialWeapon.transform.localScale;
        ts.to = SpecialWeapon.transform.localScale * 0.6f;
        ts.duration = 0.6f;
        ts.PlayForward();
        ts.SetOnFinished(() =>
        {
            DestroyImmediate(ts);
            ts = SpecialWeapon.AddComponent<TweenScale>();
            ts.from = SpecialWeapon.transform.localScale;
            ts.to = Vector3.one*0.6f;
            ts.duration = 1f;
            ts.PlayForward();

            TweenPosition tp = SpecialWeapon.AddComponent<TweenPosition>();
            tp.worldSpace = true;
            tp.from = startPos;
            tp.to = endpos;
            tp.duration = 0.6f;
            tp.PlayForward();

            tp.SetOnFinished(() =>
            {
                DestroyImmediate(ts);
                DestroyImmediate(tp);
                SpecialWeapon.SetActive(false);
                SpecialWeapon.transform.localPosition = Vector3.zero;
            });
        });
    }
    /// <summary>
    /// Shows the child found as "wareHouseTip", stored in _weaponFocusTips.
    /// </summary>
    public void ShowGuidTips()
    {
        _weaponFocusTips.SetActive(true);
    }
    public void CloseGuidTips()
    {
        _weaponFocusTips.SetActive(false);
    }
    /// <summary>
    /// Coroutine started by Start; StopAllCoroutines in ChangeSpecialBattery also ends it if it is
    /// still running.
    /// </summary>
    IEnumerator waitDisableBatteryTip()
    {
        batteryTip.SetActive(true);
        yield return new WaitForSeconds(3);
        batteryTip.SetActive(false);
    }

    /// <summary>
    /// Per-frame driver: bomb cooldown, the one-time in-desk message, Escape exit, the online-award
    /// display, the coin-count animation, lock retries and the bankruptcy countdown.
    /// </summary>
    void Update()
    {
        // Counts down the shared 0.3 s click cooldown bombtime.
        OnUpdate();
        // Key A puts seat 0 onto special battery 23; key B returns seat 0 from it with type 24 and
        // uses prop 1.
        if (Input.GetKeyDown(KeyCode.A))
        {
            ChangeSpecialBattery(0, 23);
        }
        if (Input.GetKeyDown(KeyCode.B))
        {
            DischangeSpecialBattery(0, 24);
            UseProp(1);
        }

        if (!sendIntoDeskOK)
        {
            MileZa.Net.NetMgr.GetSingletonPtr().SendInDeskOk();
            sendIntoDeskOK = true;
        }

        // Escape leaves the room the same way clickBack does: it clears the special battery and,
        // in a new field, resets the field flag, decrements NewFieldCount and selects battery 0.
        // The scene change is skipped while a load is already running.
        if (Input.GetKeyDown(KeyCode.Escape))
        {
            gameInfo.getInstance().CurrentSpecialBatteryType = -1;
            if (Global.Instance.IsNewField)
            {
                Global.Instance.IsNewField = false;
                Global.Instance.NewFieldCount--;
                gameInfo.getInstance().CurrentBatteryType = 0;
            }

            if (!LoadingUI.Instance.IsLoading)
            {
                SceneMgr.Instance.EnterToMiddleSceneAsync(mGameInfo.UserGameInfo.TableId);
            }
        }
        // While the online award is unfinished, the award amount is shown every frame, and the
        // button is enabled only when the time left reaches 0.
        if (!mGameInfo.onlineAwardFinished)
        {
            awardAmount.gameObject.SetActive(true);
            awardAmount.text = mGameInfo.onlineAwardNowAward.ToString();
            if (mGameInfo.getOnlineAwardTimeLeft() == 0)
            {
                awardButton.isEnabled = true;
                awardLeftTime.text = Util.LoadStringCsvFromDict(1556);
            }
            else
            {
                awardButton.isEnabled = false;
                awardLeftTime.text = Global.Instance.getTimeFormat(mGameInfo.getOnlineAwardTimeLeft());
            }
        }
        else
        {
            // The activeSelf check makes this reset run only once, because awardAmount is hidden
            // inside it.
            if (awardAmount.gameObject.activeSelf)
            {
                awardAmount.gameObject.SetActive(false);
                awardButton.isEnabled = false;
                awardLeftTime.text = Util.LoadStringCsvFromDict(1555);
            }
        }
        // Moves the displayed count toward the real one by addCoinRange each frame and snaps on
        // arrival. With a gap of 255 the step is 25: after 10 frames the display reads 1250 <
        // 1255, the 11th frame reaches 1275 and is snapped to 1255, and turning the flag off ends
        // the animation.
        if (IsAddCoinAnimationPlay)
        {
            if (currentDisplayCoinCount < mGameInfo.UserSelf.CoinCount)
            {
                DisplayCoin = currentDisplayCoinCount + addCoinRange;
            }

            if (currentDisplayCoinCount >= mGameInfo.UserSelf.CoinCount)
            {
                DisplayCoin = mGameInfo.UserSelf.CoinCount;
                IsAddCoinAnimationPlay = false;
            }
            mArea.coinCount.text = currentDisplayCoinCount.ToString();
            // The low-coin warning shows while the displayed count is below 5.
            coinShort.SetActive(currentDisplayCoinCount < 5);

        }
        else
            DisplayCoin = mGameInfo.UserSelf.CoinCount;

        // Retries every frame until changeLockFish reports success, passing avoidLockFishId so the
        // fish set by toggleFindLockFish is passed over.
        if (tryFindLockFish)
        {
            tryFindLockFish = !bulletManager.Instance.changeLockFish(avoidLockFishId);
        }

        // Bankruptcy countdown started by ShowOrHideGoBroke at 15 s. The tip shows the remaining
        // seconds formatted "00", which rounds, so 14.6 shows as 15. At 0, showBroke turns false,
        // which is what lets OnGoBroke send its request.
        if (showBroke)
        {
            if (brokeSecond > 0)
            {
                brokeSecond -= Time.deltaTime;
                string findformat = Util.LoadStringCsvFromDict(6650);
                string time = string.Format(findformat, brokeSecond.ToString("00"));
                ShowGoBrokeTips(true);
                goBrokeTipLab.text = time;
            }
            else
            {
                showBroke = false;
                ShowGoBrokeTips(false);
            }

        }
    }

    /// <summary>
    /// Clears the reference so gameInfo does not keep pointing at a destroyed scene.
    /// </summary>
    void OnDestroy()
    {
        mGameInfo.GameScene = null;
    }

    #region - 按钮相关 -
    /// <summary>
    /// True when the gun value is the first table entry (5 gives 0-1 = -1) or not in the table at
    /// all (-1-1 = -2); any higher entry gives an index of 0 or more and false.
    /// </summary>
    public bool IsZero()
    {
        // The gun-value ladder. addGun, subGun and refreshGunState each keep their own copy, and
        // indexes into it are the levels that maxLevel caps.
        int[] weaponLst = new int[13] { 5, 10, 50, 100, 300, 500, 700, 1000, 3000, 5000, 7000, 9999, 19999 };
        int nowGunValueId = Array.IndexOf(weaponLst, mGameInfo.UserGameInfo.GunValue) - 1;
        if (nowGunValueId < 0)
        {
            return true;
        }
        return false;
    }
    /// <summary>
    /// 改变炮倍
    /// </summary>
    public void addGun(GameObject go)
    {
        // No change while a special battery is active or while mIsLiziPao is set.
        if (Util.IsSpecialBattery(gameInfo.getInstance().CurrentSpecialBatteryType) == true)
            return;

        if (Global.Instance.mIsLiziPao == true)
            return;

        WeaponInfoStruct cur_weapon = Singleton<HawkResource>.Instance.GetWeaponInfo(mGameInfo.CurrentBatteryType);
        // Highest allowed index in weaponLst: the weapon's stored level plus its LevelOffset plus
        // 1. For example, level 3 with offset 2 gives 6, so the cap is 700.
        int maxLevel = mGameInfo.WeaponInfo[mGameInfo.CurrentBatteryType].Level + cur_weapon.LevelOffset + 1;
        int[] weaponLst = new int[13] { 5, 10, 50, 100, 300, 500, 700, 1000, 3000, 5000, 7000, 9999, 19999 };
        // A value missing from the table gives -1, so the next step becomes index 0 (5).
        int nowGunValueId = Array.IndexOf(weaponLst, mGameInfo.UserGameInfo.GunValue);

        int toGunValueId = nowGunValueId + 1;
        // Stepping past the cap keeps the value at maxLevel. Unless the current index equals
        // GetWeaponFocusMax()+1, it also opens the warehouse and the level-up dialog. With cap 6
        // at index 6, the next step would be 7 > 6, so the dialogs open and the value stays 700.
        if (toGunValueId > maxLevel)
        {
            if (nowGunValueId != Singleton<HawkResource>.Instance.GetWeaponFocusMax() + 1)
            {
                clickWareHouse();
                LevelUpDialog.Instance.showLevelUp();
            }
            toGunValueId = maxLevel;
        }

        // The new value goes to the game info, the bullet manager and TempWeaponTypeValue, so it
        // survives a later special battery.
        mGameInfo.UserGameInfo.GunValue = weaponLst[toGunValueId];
        bulletManager.Instance.CurrentGunValue = weaponLst[toGunValueId];
        TempWeaponTypeValue = weaponLst[toGunValueId];
        soundManager.Instance.playNormalSound(soundEffectType.ChangeGunValue, 1);
    }

    /// <summary>
    /// Steps the gun value down one table entry with a floor at index 0. The same guards as addGun
    /// apply, and the level cap plays no part in the result.
    /// </summary>
    public void subGun(GameObject go = null)
    {
        if (Util.IsSpecialBattery(gameInfo.getInstance().CurrentSpecialBatteryType) == true)
            return;

        if (Global.Instance.mIsLiziPao == true)
            return;

        WeaponInfoStruct cur_weapon = Singleton<HawkResource>.Instance.GetWeaponInfo(mGameInfo.CurrentBatteryType);
        int maxLevel = mGameInfo.WeaponInfo[mGameInfo.CurrentBatteryType].Level + cur_weapon.LevelOffset + 1;
        int[] weaponLst = new int[13] { 5, 10, 50, 100, 300, 500, 700, 1000, 3000, 5000, 7000, 9999, 19999 };
        // A value missing from the table gives -1, so the step gives -2 and is clamped to index 0.
        int nowGunValueId = Array.IndexOf(weaponLst, mGameInfo.UserGameInfo.GunValue);
        int toGunValueId = nowGunValueId - 1;
        if (toGunValueId < 0)
        {
            toGunValueId = 0;
        }

        mGameInfo.UserGameInfo.GunValue = weaponLst[toGunValueId];
        bulletManager.Instance.CurrentGunValue = weaponLst[toGunValueId];
        TempWeaponTypeValue = weaponLst[toGunValueId];
        soundManager.Instance.playNormalSound(soundEffectType.ChangeGunValue, 1);
    }

    /// <summary>
    /// Applies changeNum to the current table index, greys out the buttons that cannot act and
    /// writes the clamped value back. For example, at index 0 with changeNum 0 the minus button is
    /// disabled and the value stays 5.
    /// </summary>
    private void refreshGunState(int changeNum = 0)
    {
        WeaponInfoStruct cur_weapon = Singleton<HawkResource>.Instance.GetWeaponInfo(mGameInfo.CurrentBatteryType);
        int maxLevel = mGameInfo.WeaponInfo[mGameInfo.CurrentBatteryType].Level + cur_weapon.LevelOffset + 1;
        int[] weaponLst = new int[13] { 5, 10, 50, 100, 300, 500, 700, 1000, 3000, 5000, 7000, 9999, 19999 };
        int nowGunValueId = Array.IndexOf(weaponLst, mGameInfo.UserGameInfo.GunValue);
        int toGunValueId = nowGunValueId + changeNum;
        // Both buttons are first reset to enabled and white, so each call recomputes their state
        // from scratch.
        subGunButton.enabled = true;
        subGunSprite.color = Color.white;
        addGunButton.enabled = true;
        addGunSprite.color = Color.white;
        if (toGunValueId <= 0)
        {
            subGunButton.enabled = false;
            subGunSprite.color = Defines.UIColor.colGray100;
            toGunValueId = 0;
        }
        else if (toGunValueId > maxLevel)
        {
            if (toGunValueId > Singleton<HawkResource>.Instance.GetWeaponFocusMax() + 1)
            {
                addGunButton.enabled = false;
                addGunSprite.color = Defines.UIColor.colGray100;
            }
            else if (changeNum > 0)
            {
            }
            toGunValueId = maxLevel;
        }
        else if (toGunValueId >= Singleton<HawkResource>.Instance.GetWeaponFocusMax() + 1)
        {
            addGunButton.enabled = false;
            addGunSprite.color = Defines.UIColor.colGray100;
            toGunValueId = maxLevel;
        }

        mGameInfo.UserGameInfo.GunValue = weaponLst[toGunValueId];
        bulletManager.Instance.CurrentGunValue = weaponLst[toGunValueId];
    }

    /// <summary>
    /// 商城按钮
    /// </summary>
    public void clickShop()
    {
        clickShop((GameObject)null);
    }
    /// <summary>
    /// A NORDETIAGameId of 0 stops at the bind prompt. Otherwise the shop tab is stored and only the
    /// real-name query is sent.
    /// </summary>
    private void clickShop(GameObject obj = null)
    {
        // Does nothing while a special battery is active.
        if (Util.IsSpecialBattery(gameInfo.getInstance().CurrentSpecialBatteryType) == true)
            return;
        this.hideButtonBar();
        if (gameInfo.getInstance().NORDETIAGameId == 0)
        {
            string tips = "请先绑定您的集结号账号！";
            TipDialogUI.Instance.ShowTips(NetTipTypeE.BindNORDETIAGame, tips, false, true);
        }
        else
        {
            Global.Instance.RealNameType = 3;
            Global.Instance.GlobalEmShopTab = emShopTab.em_Shop_Coin;
            MileZa.Net.NetMgr.GetSingletonPtr().SendReamNameQuenry(3);
            soundManager.Instance.playNormalSound(soundEffectType.NormalButton, 1);
        }
    }
    /// <summary>
    /// Same flow as clickShop but selects the diamond tab. Its click sound plays even when the bind
    /// prompt is shown.
    /// </summary>
    public void clickAddDiamond()
    {
        if (Util.IsSpecialBattery(gameInfo.getInstance().CurrentSpecialBatteryType) == true)
            return;
        this.hideButtonBar();
        soundManager.Instance.playNormalSound(soundEffectType.NormalButton, 1);
        if (gameInfo.getInstance().NORDETIAGameId == 0)
        {
            string tips = "请先绑定您的集结号账号！";
            TipDialogUI.Instance.ShowTips(NetTipTypeE.BindNORDETIAGame, tips, false, true);
        }
        else
        {
            Global.Instance.RealNameType = 3;
            Global.Instance.GlobalEmShopTab = emShopTab.em_Shop_Diamond;
            MileZa.Net.NetMgr.GetSingletonPtr().SendReamNameQuenry(3);
        }
    }
    /// <summary>
    /// Also called by addGun when the gun value hits its level cap.
    /// </summary>
    public void clickWareHouse()
    {
        this.hideButtonBar();
        WareHouseDialogUI.Instance.Show();
        soundManager.Instance.playNormalSound(soundEffectType.NormalButton, 1);
    }
    public void clickCloseWareHouse()
    {
        soundManager.Instance.playNormalSound(soundEffectType.NormalButton, 1);
    }
    /// <summary>
    /// Disables the button as the claim is sent. Update turns it back on while the award is
    /// unfinished and its time left is 0.
    /// </summary>
    public void clickAward()
    {
        awardButton.isEnabled = false;
        MileZa.Net.NetMgr.GetSingletonPtr().SendGetOnlineAward();
        soundManager.Instance.playNormalSound(soundEffectType.NormalButton, 1);
    }

    public void clickChat()
    {
        hideButtonBar();
        ChatDialog.Instance.Show();
        soundManager.Instance.playNormalSound(soundEffectType.NormalButton, 1);
        // Grows the chat window in from one tenth size over 0.3 s with an ease-out-back curve.
        iTween.ScaleFrom(ChatDialog.Instance.gameObject, iTween.Hash("scale", Vector3.one / 10, "time", 0.3f, "easetype", iTween.EaseType.easeOutBack));
    }
    public void clickCloseChat()
    {
        soundManager.Instance.playNormalSound(soundEffectType.NormalButton, 1);
    }

    /// <summary>
    /// Same exit as Escape in Update but without the loading check. Any exception during the exit
    /// is caught and discarded.
    /// </summary>
    public void clickBack()
    {
        try
        {
            gameInfo.getInstance().CurrentSpecialBatteryType = -1;
            if (Global.Instance.IsNewField)
            {
                Global.Instance.IsNewField = false;
                Global.Instance.NewFieldCount--;
                gameInfo.getInstance().CurrentBatteryType = 0;
            }
            SceneMgr.Instance.EnterToMiddleSceneAsync(mGameInfo.UserGameInfo.TableId);
        }
        catch
        {

        }
    }
    public void ClickSuperWeapon(GameObject go)
    {
        SuperWeaponUI.Instance.ShowDlg();
        soundManager.Instance.playNormalSound(soundEffectType.NormalButton, 1);
    }

    /// <summary>
    /// For the local seat this cancels every prop before switching. Prop 2 is toggled off, the
    /// isStart flags are cleared so no timer renews, all coroutines are stopped, effects and
    /// progress bars are hidden and the CurrentProp bits are cleared. It then shows the labels for
    /// battery 23 or 24 and records the special type. The battery switch itself happens for any
    /// seat.
    /// </summary>
    public void ChangeSpecialBattery(int deskIndex, int batteryType)
    {
        if (ownDeskIndex == deskIndex)
        {
            bulletManager.Instance.tempAutoFireFlag = false;
            //取消正在动画的道具
            for (int i = 0; i < prop.useProgress.Length; i++)
            {
                // Prop 2 is a toggle without a timer, so turning it off means putting back the off
                // sprite and stopping lock retries.
                if (i == 2)
                {
                    AtlasMaster.Instance.AssignSprite(prop.attributeSps[i], _suodingStrs[0]);
                    hasSendPayProp[i] = false;
                    tryFindLockFish = false;
                }
                isStart1 = false;
                isStart0 = false;
                isStart3 = false;
                hasSendPayProp[i] = false;
                StopCoroutine(waitPropUseOver((byte)i));
                // Stops every coroutine on this component, including the prop timers. Because
                // those never reach their cleanup tail, the effect, progress and bit cleanup is
                // done here instead.
                StopAllCoroutines();
                prop.effect[i].SetActive(false);
                prop.useProgress[i].gameObject.SetActive(false);
                mGameInfo.CurrentProp &= ~(1 << i);
                if (batteryType == 23)
                {
                    gameScene.Instance.mArea.zi_chuantoupao.SetActive(true);
                    gameScene.Instance.mArea.zi_chuantoupaoEx.SetActive(true);
                    gameScene.Instance.mArea.zi_chuantoupao.GetComponent<LabelHide>().Show();
                    gameScene.Instance.mArea.zi_chuantoupaoEx.GetComponent<LabelHide>().Show();
                }
                if (batteryType == 24)
                {
                    gameScene.Instance.mArea.zi_jiguangpao.SetActive(true);
                    gameScene.Instance.mArea.zi_jiguangpaoEx.SetActive(true);
                    gameScene.Instance.mArea.zi_jiguangpao.GetComponent<LabelHide>().Show();
                    gameScene.Instance.mArea.zi_jiguangpaoEx.GetComponent<LabelHide>().Show();
                }
            }
            // Left set until DischangeSpecialBattery clears it, which must happen before props are
            // restarted, or a new prop 0 timer would end on its first frame.
            _isUsePropTimeStop = true;
            mGameInfo.CurrentSpecialBatteryType = batteryType;
        }
        // Passes seat and type as bytes to changeBattery(int, byte), which sends no switch message
        // for special types.
        changeBattery((byte)deskIndex, (byte)batteryType);
    }
    /// <summary>
    /// Always clears both super-weapon firing flags and the prop 0 stop flag. It returns early if
    /// no special battery is active. Otherwise it clears the type, re-enables the scene buttons,
    /// switches to batteryType, restores the gun value when TempWeaponTypeValue is not 0 and
    /// replays the saved props.
    /// </summary>
    public void DischangeSpecialBattery(byte DeskIndex, byte batteryType)
    {
        bulletManager.Instance.IsZTSuperWeaponFiring = false;
        bulletManager.Instance.IsSuperWeaponFiring = false;
        _isUsePropTimeStop = false;
        if (mGameInfo.CurrentSpecialBatteryType == -1)
        {
            return;
        }
        mGameInfo.CurrentSpecialBatteryType = -1;
        HideOweSuperWeaponTween();
        changeBattery(DeskIndex, batteryType);
        if (TempWeaponTypeValue != 0)
        {
            bulletManager.Instance.CurrentGunValue = TempWeaponTypeValue;
            mGameInfo.UserGameInfo.GunValue = TempWeaponTypeValue;
        }
        StartCoroutine(StartProp());
    }
    /// <summary>
    /// Replays the props marked in tempSendPayProp, one index every 0.3 s, each action scheduled
    /// 0.1 s after its turn. Prop 2 is toggled back through clickProp, and the others are used when
    /// in stock or bought otherwise. With the default list [false, true, true, true], props 1, 2
    /// and 3 fire at about 0.4, 0.7 and 1.0 s.
    /// </summary>
    private IEnumerator StartProp()
    {
        for (int i = 0; i < tempSendPayProp.Count; i++)
        {
            if (tempSendPayProp[i])
            {
                // Copies the loop index so each scheduled lambda keeps its own prop id rather than
                // the final loop value.
                int j = i;
                float time = 0.1f;
                if (j == 2)
                {
                    UnityTimer.Start(this, time, () =>
                    {
                        clickProp(prop.attributeSps[j].gameObject);
                    });
                }
                else
                {
                    if (mGameInfo.UserSelf.PropAmount[j] > 0)
                    {
                        UnityTimer.Start(this, time, () =>
                        {
                            UseProp((byte)j);
                        });
                    }
                    else
                        UnityTimer.Start(this, time, () =>
                        {
                            MileZa.Net.NetMgr.GetSingletonPtr().SendPayDaoju(mGameInfo.UserGameInfo.TableId, ownDeskIndex, j);
                            hasSendPayProp[j] = true;
                        });

                }
            }
            yield return new WaitForSeconds(0.3f);
        }

    }
    /// <summary>
    /// Ends the special battery and returns to the battery saved in TempWeaponType.
    /// </summary>
    public void DischangeSpecialBattery(byte DeskIndex)
    {
        DischangeSpecialBattery(DeskIndex, TempWeaponType);
    }
    /// <summary>
    /// Which props StartProp brings back, by prop id. RecoredPropState overwrites it with the live
    /// state.
    /// </summary>
    private List<bool> tempSendPayProp = new List<bool>()
    {
        false,
        true,
        true,
        true
    };
    /// <summary>
    /// For an ordinary battery, resets the gun range from the weapon-focus entry at offset+level:
    /// the maximum becomes that entry's value, the current value is set to it, and the minimum
    /// comes from config. For example, level 3 with offset 2 reads entry 5. The battery is then set
    /// on the local seat and a switch message is sent, for special types too.
    /// </summary>
    public void changeBattery(byte batteryType)
    {
        if (!Util.IsSpecialBattery(batteryType))
        {
            int offset = Util.GetWeaponInfoById(batteryType).LevelOffset;
            mGameInfo.UserGameInfo.MaxGunValue = Singleton<HawkResource>.Instance.LoadWeaponFocus(offset + mGameInfo.WeaponInfo[batteryType].Level).value;
            mGameInfo.UserGameInfo.GunValue = mGameInfo.UserGameInfo.MaxGunValue;
            mGameInfo.UserGameInfo.MinGunValue = gameConfig.GameData.WeaponMinGunValue[batteryType];

            Singleton<GuideDataMgr>.Instance.CheckGameSceneGuide();
        }
        bulletManager.Instance.setBattery(mGameInfo.UserGameInfo.DeskIndex, batteryType);
        MileZa.Net.NetMgr.GetSingletonPtr().SendSwitchWeapon(mGameInfo.UserGameInfo.TableId, mGameInfo.UserGameInfo.DeskIndex, batteryType);
        soundManager.Instance.playNormalSound(soundEffectType.NormalButton, 1);
    }

    /// <summary>
    /// Same gun-range reset, always on the local player's UserGameInfo, but the battery is applied
    /// to the given seat. The switch message is sent only for ordinary battery types.
    /// </summary>
    public void changeBattery(int deskindex, byte batteryType)
    {
        if (!Util.IsSpecialBattery(batteryType))
        {
            int offset = Util.GetWeaponInfoById(batteryType).LevelOffset;
            mGameInfo.UserGameInfo.MaxGunValue = Singleton<HawkResource>.Instance.LoadWeaponFocus(offset + mGameInfo.WeaponInfo[batteryType].Level).value;
            mGameInfo.UserGameInfo.GunValue = mGameInfo.UserGameInfo.MaxGunValue;
            mGameInfo.UserGameInfo.MinGunValue = gameConfig.GameData.WeaponMinGunValue[batteryType];

            Singleton<GuideDataMgr>.Instance.CheckGameSceneGuide();
        }
        bulletManager.Instance.setBattery(deskindex, batteryType);
        if (!Util.IsSpecialBattery(batteryType))
        {
            MileZa.Net.NetMgr.GetSingletonPtr().SendSwitchWeapon(mGameInfo.UserGameInfo.TableId, (byte)deskindex, batteryType);
        }
        soundManager.Instance.playNormalSound(soundEffectType.NormalButton, 1);
       
    }
    /// <summary>
    /// Snapshots prop state for StartProp: prop 2 from its toggle, and props 0, 1 and 3 from their
    /// isStart flags. It must run before ChangeSpecialBattery clears those flags, or every entry is
    /// recorded as false.
    /// </summary>
    public void RecoredPropState()
    {
        tempSendPayProp[2] = hasSendPayProp[2];
        tempSendPayProp[0] = isStart0;
        tempSendPayProp[1] = isStart1;
        tempSendPayProp[3] = isStart3;
    }
    /// <summary>
    /// Shared 0.3 s click cooldown for prop and bomb buttons, counted down in OnUpdate.
    /// </summary>
    float bombtime = 0f;
    /// <summary>
    /// Handles a tap on a prop slot. Taps within 0.3 s of the last prop or bomb tap are ignored.
    /// </summary>
    public void clickProp(GameObject go)
    {
        if (bombtime > 0f)
            return;
        bombtime = 0.3f;
        // The slot number follows the 9-letter prefix of the button name, so "attribute2" gives 2.
        byte index = Convert.ToByte(go.name.Substring(9));

        // Prop 2 flips between on and off with no timer or request. On sets its bit, shows the on
        // sprite and starts lock retries in Update; off reverses all of that.
        if (index == 2)
        {
            if (!hasSendPayProp[index])
            {

                mGameInfo.CurrentProp |= (1 << index);

                AtlasMaster.Instance.AssignSprite(prop.attributeSps[index], _suodingStrs[1]);

                hasSendPayProp[index] = true;
                tryFindLockFish = true;
                lockPropState = true;
            }
            else
            {

                AtlasMaster.Instance.AssignSprite(prop.attributeSps[index], _suodingStrs[0]);
                hasSendPayProp[index] = false;
                prop.useProgress[index].gameObject.SetActive(false);
                mGameInfo.CurrentProp &= ~(1 << index);
                tryFindLockFish = false;

                lockPropState = false;
            }
        }
        else
        {
            // For a running timed prop, a tap asks it to stop. The stop flag ends the timer on its
            // next frame, and clearing isStart keeps it from renewing. The method returns without
            // the click sound.
            if ((mGameInfo.CurrentProp & (1 << index)) != 0)
            {
                switch (index)
                {
                    case 0:
                        if (isStart0)
                        {
                            _isUsePropTimeStop = true;
                            isStart0 = false;
                            StopCoroutine(waitPropUseOver(index));
                            prop.effect[index].SetActive(isStart0);
                            hasSendPayProp[index] = false;
                        }
                        break;
                    case 1:
                        if (isStart1)
                        {
                            _isUsePropTimeStop1 = true;
                            isStart1 = false;
                            StopCoroutine(waitPropUseOver1(index));
                            prop.effect[index].SetActive(isStart1);
                            hasSendPayProp[index] = false;
                        }
                        break;
                    case 3:
                        if (isStart3)
                        {
                            _isUsePropTimeStop3 = true;
                            isStart3 = false;
                            StopCoroutine(waitPropUseOver3(index));
                            prop.effect[index].SetActive(isStart3);
                            hasSendPayProp[index] = false;
                        }
                        break;
                    default:
                        break;
                }
                return;
            }

            // Not running and no request outstanding, so UseProp starts or buys it.
            if (!hasSendPayProp[index])
            {
                UseProp(index);
            }
        }
        soundManager.Instance.playNormalSound(soundEffectType.NormalButton, 1);
    }

    /// <summary>
    /// Acts only when the prop's bit is clear. With stock, it shows progress and effect, sets the
    /// bit, marks the request outstanding, sends the use message, sets isStart and starts the
    /// matching timer; prop 1 also toggles auto fire. Without stock, it buys with diamonds if
    /// enough are held, and otherwise opens the diamond shop unless in a new field.
    /// </summary>
    private void UseProp(byte index)
    {
        if ((mGameInfo.CurrentProp & (1 << index)) == 0)
        {
            if (mGameInfo.UserSelf.PropAmount[index] > 0)
            {

                prop.useProgress[index].gameObject.SetActive(true);
                prop.effect[index].SetActive(true);
                mGameInfo.CurrentProp |= (1 << index);
                hasSendPayProp[index] = true;
                MileZa.Net.NetMgr.GetSingletonPtr().SendUseDaoju(mGameInfo.UserGameInfo.TableId, ownDeskIndex, index);
                SetTweenAni(index);
                switch (index)
                {
                    case 0:
                        StartCoroutine(waitPropUseOver(index));
                        break;
                    case 1:
                        StartCoroutine(waitPropUseOver1(index));
                        break;
                    case 3:
                        StartCoroutine(waitPropUseOver3(index));
                        break;
                    default:
                        break;
                }

                if (index == 1)
                    bulletManager.Instance.useAutoFireProp();
            }
            else
            {
                // Diamond prices per prop: 2, 1, 0 and 2. Prop 2 costs 0, so without stock its buy
                // request is always sent.
                int diamond = 0;
                switch (index)
                {
                    case 0: diamond = 2; break;
                    case 1: diamond = 1; break;
                    case 2: diamond = 0; break;
                    case 3: diamond = 2; break;
                    default:
                        break;
                }

                // For example, prop 0 costs 2, so holding 1 diamond opens the diamond shop instead
                // of sending a buy.
                if (mGameInfo.UserSelf.DiamondCount >= diamond)
                {
                    MileZa.Net.NetMgr.GetSingletonPtr().SendPayDaoju(mGameInfo.UserGameInfo.TableId, ownDeskIndex, index);
                    hasSendPayProp[index] = true;
                }
                else if (!Global.Instance.IsNewField)
                {
                    this.clickAddDiamond();
                }
            }
        }
    }

    /// <summary>
    /// Counts down GetCdTime seconds while the progress fill goes from 1 toward 0; with a 10 s time
    /// the fill reads 0.5 after 5 s. A stop request ends it on the next frame. A time of 0 skips
    /// the loop entirely. Afterwards it clears the stop flag, hides the visuals, clears the bit
    /// and, if isStart0 is still set, uses the prop again.
    /// </summary>
    private IEnumerator waitPropUseOver(byte index)
    {
        float time = GetCdTime(index);
        float tempTime = time;
        while (tempTime > 0)
        {
            prop.useProgress[index].fillAmount = tempTime / time;
            yield return null;
            if (_isUsePropTimeStop)
            {
                tempTime = 0;
            }
            // After a stop request sets the time to 0, this makes it negative, so the loop ends.
            tempTime -= Time.deltaTime;
            
        }
        _isUsePropTimeStop = false;
        prop.useProgress[index].gameObject.SetActive(false);
        prop.effect[index].SetActive(false);
        mGameInfo.CurrentProp &= ~(1 << index);
        if (isStart0)
        {
            UseProp(index);
        }
    }
    /// <summary>
    /// Same countdown as waitPropUseOver for prop 1, with _isUsePropTimeStop1 and isStart1.
    /// </summary>
    private IEnumerator waitPropUseOver1(byte index)
    {
        float time = GetCdTime(index);
        float tempTime = time;
        
        while (tempTime > 0)
        {
            prop.useProgress[index].fillAmount = tempTime / time;
            yield return null;
            if (_isUsePropTimeStop1)
            {
                tempTime = 0;
            }
            tempTime -= Time.deltaTime;
            
        }
        _isUsePropTimeStop1 = false;
        prop.useProgress[index].gameObject.SetActive(false);
        prop.effect[index].SetActive(false);
        mGameInfo.CurrentProp &= ~(1 << index);
        if (isStart1)
        {
            UseProp(index);
        }
    }
    /// <summary>
    /// Same countdown for prop 3, with _isUsePropTimeStop3 and isStart3.
    /// </summary>
    private IEnumerator waitPropUseOver3(byte index)
    {
        float time = GetCdTime(index);
        float tempTime = time;
        while (tempTime > 0)
        {
            prop.useProgress[index].fillAmount = tempTime / time;
            yield return null;
            if (_isUsePropTimeStop3)
            {
                tempTime = 0;
            }
            tempTime -= Time.deltaTime;
            
        }
        _isUsePropTimeStop3 = false;
        prop.useProgress[index].gameObject.SetActive(false);
        prop.effect[index].SetActive(false);
        mGameInfo.CurrentProp &= ~(1 << index);
        if (isStart3)
        {
            UseProp(index);
        }
    }

    /// <summary>
    /// Duration for a timed prop, read from the weapon-focus entry at level+offset (without the +1
    /// that maxLevel adds). Prop 0 uses auto, prop 1 accelerate and prop 3 exp; any other index
    /// gives 0.
    /// </summary>
    private float GetCdTime(int index)
    {
        WeaponInfoStruct curWeapon = Util.GetWeaponInfoById(mGameInfo.CurrentBatteryType);
        WeaponFocusStruct info = Singleton<HawkResource>.Instance.LoadWeaponFocus(mGameInfo.WeaponInfo[mGameInfo.CurrentBatteryType].Level + curWeapon.LevelOffset);
        float x = 0;
        switch (index)
        {
            case 0:
                x = info.auto;
                break;
            case 1:
                x = info.accelerate;
                break;
            case 3:
                x = info.exp;
                break;
        }
        return x;
    }
    /// <summary>
    /// 出发自动发射道具
    /// </summary>
    public void triggeAutoFire()
    {
        // Flips the prop 1 toggle without touching any timer. Both directions call
        // useAutoFireProp, so the bullet manager is notified on every flip.
        if (!hasSendPayProp[1])
        {
            mGameInfo.CurrentProp |= (1 << 1);

            hasSendPayProp[1] = true;
            AtlasMaster.Instance.AssignSprite(prop.attributeSps[1], _suodingStrs[1]);
            bulletManager.Instance.useAutoFireProp();
        }
        else
        {
            AtlasMaster.Instance.AssignSprite(prop.attributeSps[1], _suodingStrs[0]);
            hasSendPayProp[1] = false;
            mGameInfo.CurrentProp &= ~(1 << 1);
            bulletManager.Instance.useAutoFireProp();
        }
    }
    /// <summary>
    /// Sets the prop 1 toggle to flag; when it is already in that state, nothing is done and
    /// useAutoFireProp is not called.
    /// </summary>
    public void toggelAutoFire(bool flag)
    {
        if (flag)
        {
            if (!hasSendPayProp[1])
            {
                mGameInfo.CurrentProp |= (1 << 1);

                hasSendPayProp[1] = true;
                AtlasMaster.Instance.AssignSprite(prop.attributeSps[1], _suodingStrs[1]);
                bulletManager.Instance.useAutoFireProp();
            }
        }
        else
        {
            if (hasSendPayProp[1])
            {
                AtlasMaster.Instance.AssignSprite(prop.attributeSps[1], _suodingStrs[0]);
                hasSendPayProp[1] = false;
                mGameInfo.CurrentProp &= ~(1 << 1);

                bulletManager.Instance.useAutoFireProp();
            }
        }

    }


    /// <summary>
    /// While true, Update calls changeLockFish every frame until it succeeds.
    /// </summary>
    private bool tryFindLockFish = false;
    private bool lockPropState = false;
    /// <summary>
    /// Fish id handed to changeLockFish; -2 until toggleFindLockFish sets one.
    /// </summary>
    private int avoidLockFishId = -2;
    public void toggleFindLockFish(int id)
    {
        tryFindLockFish = true;
        avoidLockFishId = id;
    }

    /// <summary>
    /// Starts a prop's timed effect with no request sent. It clears the outstanding flag, shows
    /// progress and effect, sets isStart and the bit, and starts the matching timer; prop 1 also
    /// toggles auto fire.
    /// </summary>
    public void usePropHandle(byte propType)
    {
        hasSendPayProp[propType] = false;
        prop.useProgress[propType].gameObject.SetActive(true);
        prop.effect[propType].SetActive(true);
        SetTweenAni(propType);
        mGameInfo.CurrentProp |= (1 << propType);

        switch (propType)
        {
            case 0:
                StartCoroutine(waitPropUseOver(propType));
                break;
            case 1:
                StartCoroutine(waitPropUseOver1(propType));
                break;
            case 3:
                StartCoroutine(waitPropUseOver3(propType));
                break;
            default:
                break;
        }

        if (propType == 1)
            bulletManager.Instance.useAutoFireProp();
    }
    /// <summary>
    /// Only props 0, 1 and 3 have running flags; prop 2 is ignored.
    /// </summary>
    private void SetTweenAni(byte propType)
    {
        switch (propType)
        {
            case 0:
                isStart0 = true;
                break;
            case 1:
                isStart1 = true;
                break;
            case 3:
                isStart3 = true;
                break;
            default:
                break;
        }
    }
    /// <summary>
    /// Places a "propMask" prefab over the prop's progress icon and pulses it from scale 1 to 1.01
    /// over 0.4 s. It destroys the prefab right away when isStop is true, and 2 s after the pulse
    /// otherwise.
    /// </summary>
    private void tweenAni(byte propType, bool isStop = false)
    {
        GameObject prefab = Resources.Load<GameObject>("Res/UIPrefab/propMask");
        GameObject tween = GameObject.Instantiate(prefab);
        tween.transform.SetParent(this.transform.Find("prop"));
        tween.transform.localPosition = prop.useProgress[propType].transform.localPosition;
        AtlasMaster.Instance.AssignSprite(tween.GetComponent<UISprite>(),isStop ? "tingzhi" : "zidongbofang");
        tween.SetActive(true);

        TweenScale tw = tween.GetComponent<TweenScale>();
        tw.from = Vector3.one;
        tw.to = new Vector3(1.01f, 1.01f, 1.01f);
        tw.duration = 0.4f;
        float delaytime = isStop ? 0 : 2;
        tw.SetOnFinished(() =>
        {
            UnityTimer.Start(this, delaytime, () =>
             {
                 tw.ResetToBeginning();
                 Util.SafeDestroy(tw.gameObject);
             });
        });
        tw.PlayForward();

    }

    private void OnUpdate()
    {
        if (bombtime > 0f)
            bombtime -= Time.deltaTime;
    }
    #endregion

    /// <summary>
    /// Shows the prop count, or the price icon when the count is 0. The icon and its size depend on
    /// whether the room is a new field.
    /// </summary>
    public void updatePropAmount(byte propType)
    {
        prop.currentDisplayPropAmount[propType] = mGameInfo.UserSelf.PropAmount[propType];
        prop.attributeAmount[propType].text = prop.currentDisplayPropAmount[propType].ToString();

        bool isShow = prop.currentDisplayPropAmount[propType] == 0;
        prop.attributeAmount[propType].gameObject.SetActive(!isShow);
        prop.attributeCost[propType].gameObject.SetActive(isShow);
        if (Global.Instance.IsNewField)
        {
            prop.attributeCostSprite[propType].spriteName = "img_lan_02";
            prop.attributeCostSprite[propType].SetDimensions(15, 18);
        }
        else
        {
            prop.attributeCostSprite[propType].spriteName = "diamond";
            prop.attributeCostSprite[propType].SetDimensions(20, 20);
        }
    }

    private void initProp()
    {
        // Prop 2 is skipped because it has no count display.
        for (int i = 0; i < 4; i++)
        {

            if (i == 2)
            {
                continue;
            }
            updatePropAmount((byte)i);
        }
    }

    public void showBingo(long coin, int index)
    {
        bingoControl.showBingo(coin, index);
    }

    /// <summary>
    /// Fills a seat's labels, sets its battery and hides that seat's two waiting placeholders.
    /// Currency art and the visibility of level and experience follow the field type, and the local
    /// seat gets a larger diamond icon.
    /// </summary>
    private void initAreaInfo(Area area, userInfo user, userGameInfo userGame)
    {
        area.area.SetActive(true);
        area.coinCount.text = user.CoinCount.ToString();

        area.diamondCount.text = user.DiamondCount.ToString();

        area.nickName.text = user.NickName;


        // subGun steps the local player's value down one table entry, so 19999 becomes 9999.
        if (userGame.GunValue == 19999 && Global.Instance.IsNewField)
        {
            subGun(null);
        }

        area.gunValue.text = userGame.GunValue.ToString();

        area.experienceInfo.text = user.CurrentExperience + "/" + user.NextTargetExperience;
        // A target of 0 would divide by zero, so the bar keeps its previous value in that case.
        if (user.NextTargetExperience != 0)
        {
            area.bar.value = (float)user.CurrentExperience / user.NextTargetExperience;
        }
        bulletManager.Instance.setBattery(userGame.DeskIndex, userGame.WeaponType);
        waitJoins[userGame.DeskIndex].SetActive(false);
        waitExJoins[userGame.DeskIndex].SetActive(false);
        if (Global.Instance.IsNewField)
        {
            area.coinSprite.spriteName = "yinbi";
            area.diamondSprite.spriteName = "img_lan_02";
            if (ownDeskIndex == userGame.DeskIndex)
            {
                area.diamondSprite.SetDimensions(29, 36);
            }
            else
            {
                area.diamondSprite.SetDimensions(15, 18);
            }
            area.level.text = "";
            area.bar.gameObject.SetActive(false);
            area.expSprite.gameObject.SetActive(false);
        }
        else
        {

            area.coinSprite.spriteName = "coin";
            area.diamondSprite.spriteName = "diamond";
            if (ownDeskIndex == userGame.DeskIndex)
            {
                area.diamondSprite.SetDimensions(40, 40);
            }
            else
            {
                area.diamondSprite.SetDimensions(20, 20);
            }
            // Levels are stored from 0 and shown from 1.
            area.level.text = (user.Level + 1).ToString();
            area.bar.gameObject.SetActive(true);
            area.expSprite.gameObject.SetActive(true);
        }
        // Hides the double, award, recharge, turntable and bomb buttons in a new field.
        ShowOrHideDouble(!Global.Instance.IsNewField);
    }

    /// <summary>
    /// 换炮时获取炮管父节点，目前获取索引0和索引1的父节点
    /// </summary>
    /// <param name="deskIndex">座位索引</param>
    /// <param name="batteryIndex">炮台类型</param>
    public Transform GetMuzzlesParent(int deskIndex, int batteryIndex)
    {
        Transform t = null;
        Area a = areas[deskIndex];
        if (Util.IsSpecialBattery(batteryIndex))
        {
            a.area.SetActive(true);
            a.specialBattery.SetActive(false);
            a.gunValue.gameObject.SetActive(false);
            t = a.area.transform;
        }
        else
        {
            a.area.SetActive(true);
            a.specialBattery.SetActive(false);
            t = a.area.transform;
            a.gunValue.gameObject.SetActive(true);
        }
        return t;
    }


    /// <summary>
    /// 显示和隐藏超级武器时，禁用BoxCollider
    /// </summary>
    private List<BoxCollider> _allGameSceneButton;
    private List<TweenAlpha> _superWeaponTA;
    /// <summary>
    /// Disables every collected button collider; HideOweSuperWeaponTween, called from
    /// DischangeSpecialBattery, turns them back on.
    /// </summary>
    public void ShowOweSuperWeaponTween()
    {
        for (int i = 0; i < _allGameSceneButton.Count; i++)
        {
            if (_allGameSceneButton[i] != null)
            {
                _allGameSceneButton[i].enabled = false;
            }
        }
    }
    private void HideOweSuperWeaponTween()
    {
        for (int i = 0; i < _allGameSceneButton.Count; i++)
        {
            if (_allGameSceneButton[i] != null)
            {
                _allGameSceneButton[i].enabled = true;
            }
        }
    }

    /// <summary>
    /// A quit whose userid differs from the stored one is ignored, and -1 clears the seat
    /// regardless. Clearing hides the area and base, marks the seat empty, turns off both double
    /// lights through state 0, tells the bullet manager and shows the waiting placeholders.
    /// </summary>
    public void handleSomeoneQuit(byte deskIndex, int userid)
    {
        if (userid != -1 && _userIds[deskIndex] != userid)
            return;

        areas[deskIndex].area.SetActive(false);
        areas[deskIndex].specialBattery.SetActive(false);
        gameInfo.getInstance().HasPlayer[deskIndex] = false;
        refreshDoubleInfo(deskIndex);
        refreshDoubleCoinInfo(deskIndex);
        bulletManager.Instance.handleSomeoneQuit(deskIndex);
        waitJoins[deskIndex].SetActive(true);
        waitExJoins[deskIndex].SetActive(true);
    }

    /// <summary>
    /// The user id is stored first so a later quit can be matched against it. Any lizi weapon rate
    /// other than 1 rebuilds that seat's lizi battery from the current gun value.
    /// </summary>
    public void handleSomeoneEnterDesk(userInfo user, userGameInfo userGame, int userid, net.CWeapon weaponinfo)
    {
        _userIds[userGame.DeskIndex] = userid;
        setGameInfo(user, userGame);
        initAreaInfo(areas[userGame.DeskIndex], user, userGame);
        if (weaponinfo.liziWeaponRate != 1)
        {
            net.CLiZiWeapon li = new net.CLiZiWeapon();
            li.status = 0;
            li.weaponRate = weaponinfo.liziWeaponRate;
            li.seatId = userGame.DeskIndex;
            li.genLiziWeaponValue = userGame.GunValue;
            bulletManager.Instance.setBatteryLiZi(li);
        }
    }

    /// <summary>
    /// The type of ob depends on the change. CoinChanged is a long that the local seat adds to its
    /// displayed count and other seats take as their total. DiamondChanged and GunValueChanged are
    /// ints, ExperinenceChanged is an object[] of two ints (current and target), and LevelChanged
    /// is a zero-based byte.
    /// </summary>
    public void updateUserInfo(byte deskIndex, gameConfig.userInfoChangeType type, object ob)
    {
        switch (type)
        {
            case gameConfig.userInfoChangeType.CoinChanged:
                if (deskIndex == ownDeskIndex)
                {
                    // For example, displayed 800 plus 200 gives 1000, and that displayed sum
                    // becomes UserSelf.CoinCount, so the result builds on whatever the animation
                    // is showing.
                    DisplayCoin = currentDisplayCoinCount + (long)ob;
                    mGameInfo.UserSelf.CoinCount = currentDisplayCoinCount;
                    mArea.coinCount.text = currentDisplayCoinCount.ToString();

                    coinShort.SetActive(currentDisplayCoinCount < 5);
                    ShowOrHideGoBroke();
                }
                else
                {
                    areas[deskIndex].coinCount.text = ((long)ob).ToString();
                    mCoinCount[deskIndex] = (long)ob;
                }
                break;
            case gameConfig.userInfoChangeType.DiamondChanged:
                if (deskIndex == ownDeskIndex)
                {
                    // The low-diamond warning shows below 2 diamonds.
                    if ((int)ob < 2)
                        diamondShort.SetActive(true);
                    else
                        diamondShort.SetActive(false);
                }
                areas[deskIndex].diamondCount.text = ((int)ob).ToString();
                break;
            case gameConfig.userInfoChangeType.ExperinenceChanged:
                float curExp = (int)((object[])ob)[0];
                float targetExp = (int)((object[])ob)[1];
                areas[deskIndex].experienceInfo.text = (int)((object[])ob)[0] + "/" + (int)((object[])ob)[1];
                areas[deskIndex].bar.value = 0;
                areas[deskIndex].bar.value = (curExp / targetExp);
                break;
            case gameConfig.userInfoChangeType.LevelChanged:
                areas[deskIndex].level.text = ((byte)ob + 1).ToString();
                if (deskIndex == ownDeskIndex)
                {
                    levelUpTipDialogUI.Instance.Show((byte)ob);
                }

                break;
            case gameConfig.userInfoChangeType.GunValueChanged:
                areas[deskIndex].gunValue.text = ((int)ob).ToString();
                // The seat holding the lizi battery also gets its lizi label updated.
                if (deskIndex == bulletManager.Instance.mSeatGetLiZiPao)
                {
                    bulletManager.Instance.SetLiZiPaoValue(((int)ob).ToString());
                }

                break;
            default:
                break;

        }
    }

    /// <summary>
    /// Runs when a bubble label's position tween finishes. The seat number is read after the first
    /// 11 characters of the finishing object's name. Each finish scrolls the label up another 25
    /// units until its y reaches finalY, after which the bubble closes 1 s later.
    /// </summary>
    public void bubbleEnd()
    {
        int index = Convert.ToInt32(UITweener.current.gameObject.name.Substring(11));
        TweenPosition tp = areas[index].bubbleLabel.GetComponent<TweenPosition>();
        // Rewinds the tween so it can be replayed from the label's current position.
        tp.tweenFactor = 0;
        if (areas[index].bubbleLabel.transform.localPosition.y >= areas[index].finalY)
        {
            StopCoroutine("waitBubbleScrollEnd");
            StartCoroutine(waitBubbleScrollEnd(index, 1));
        }
        else
        {
            tp.from = tp.transform.localPosition;
            tp.to = new Vector3(0, tp.to.y + 25, 0);
            tp.PlayForward();
        }
    }

    private IEnumerator waitBubbleScrollEnd(int index, float time)
    {
        yield return new WaitForSeconds(time);
        areas[index].bubbleBg.SetActive(false);
        areas[index].bubbleLabel.text = "";
        areas[index].isBubbleOver = true;
        // Resets the label to its starting height of 45 for the next bubble.
        areas[index].bubbleLabel.transform.localPosition = new Vector3(0, 45, 0);
    }

    private GameObject noticeBg;
    private List<string> noticeList = new List<string>();
    /// <summary>
    /// Plays the message at once when nothing is scrolling; otherwise it queues the message, and
    /// noticeEnd plays queued messages first in, first out.
    /// </summary>
    public void addNotice(string noticeMessage)
    {
        if (allNoticeHasEnd)
        {

            updateNotice(noticeMessage);

            noticeBg.SetActive(true);
            allNoticeHasEnd = false;
        }
        else
        {
            noticeList.Add(noticeMessage);
        }
    }

    private bool allNoticeHasEnd = true;
    private UILabel noticeLabel;
    /// <summary>
    /// Estimates label width by counting characters above 127 as 2 units and others as 1, then
    /// multiplies by half the font size. For "Hi" plus two characters above 127 that is 6 units,
    /// and at font size 24 it gives 72. The label then scrolls to -372 over (72+500)/150 ≈ 3.8 s.
    /// </summary>
    private void updateNotice(string noticeMessage)
    {

        int noticeLength = 0;
        for (int i = 0; i < noticeMessage.Length; i++)
        {
            if (noticeMessage[i] > 127)
            {
                noticeLength += 2;
            }
            else
            {
                noticeLength += 1;
            }
        }
        noticeLabel.width = noticeLength * noticeLabel.fontSize / 2;
        noticeLabel.text = noticeMessage;
        noticeLabel.GetComponent<TweenPosition>().to = new Vector3(-noticeLabel.width - 300, 0, 0);
        noticeLabel.GetComponent<TweenPosition>().duration = (noticeLabel.width + 500) / 150.0f;

        noticeLabel.GetComponent<TweenPosition>().PlayForward();
    }

    /// <summary>
    /// The label restarts from x = 300. When the queue is empty, the notice bar hides and addNotice
    /// may play immediately again.
    /// </summary>
    public void noticeEnd()
    {
        noticeLabel.GetComponent<TweenPosition>().ResetToBeginning();
        noticeLabel.transform.localPosition = new Vector3(300, 0, 0);
        if (noticeList.Count == 0)
        {
            allNoticeHasEnd = true;
            noticeBg.SetActive(false);
        }
        else
        {
            updateNotice(noticeList[0]);
            noticeList.RemoveAt(0);
        }
    }

    #region - 获取对象 -

    private GameObject turnTableObj;
    private GameObject batteryTip;
    private GameObject changeBatteryParticle;

    private GameObject coinShort;
    private GameObject diamondShort;

    private GameObject goBroke;
    private UIButton goBrokeBtn;
    private GameObject goBrokeTipObj;
    private UILabel goBrokeTipLab;
    /// <summary>
    /// showBroke and brokeSecond drive the bankruptcy countdown in Update; OnGoBroke only sends
    /// while showBroke is false.
    /// </summary>
    private bool showBroke = false;
    private float brokeSecond = 0;

    private UIPlayTween[] buttonBarPts;

    private UIButton awardButton;
    private UILabel awardLeftTime, awardAmount;

    public UIBingoControl bingoControl;
    private GameObject _rechargeButton;

    private UISprite addGunSprite;
    private UIButton addGunButton;

    private UISprite subGunSprite;
    private UIButton subGunButton;

    private Collider batteryCollider;

    private UISprite doubleBtn;
    private UISprite doubleCoinBtn;
    private GameObject _superWeaponButton;
    private TweenAlpha turnTableButtomTweenAlpha;
    private TweenAlpha turnTableTopTweenAlpha;
    private TweenScale turnTableTopTweenScale;
    private TweenRotation turnTableTopTweenRotation;

    private GameObject _weaponFocusTips;
    private GameObject _wareHouseTips;
    private GameObject _popToolsTips;

    /// <summary>
    /// Item ids for the five bomb menu entries. Entry i is named "Bomb"+i and maps back to the id
    /// through this array.
    /// </summary>
    private int[] _bombPropArr = { 41, 42, 43, 44, 45 };
    private Dictionary<int, UILabel> _lbBombNum = new Dictionary<int, UILabel>();
    private GameObject _bombButton;
    private GameObject _bombMenu;
    /// <summary>
    /// Binds every widget by fixed hierarchy path and registers click handlers. Find returns null
    /// for a missing path, so any renamed child throws during Awake. Button colliders are collected
    /// for the super-weapon lock along the way.
    /// </summary>
    private void getObjects()
    {
        _allGameSceneButton = new List<BoxCollider>();
        var buttonBar = transform.Find("Menu/buttonBar/arrow").gameObject;
        buttonBarPts = buttonBar.GetComponents<UIPlayTween>();
        _allGameSceneButton.Add(buttonBar.GetComponent<BoxCollider>());
        //商城按钮
        _rechargeButton = transform.Find("rechargeButton").gameObject;
        UIEventListener.Get(_rechargeButton).onClick = clickShop;
        _allGameSceneButton.Add(_rechargeButton.GetComponent<BoxCollider>());

        var otherBB = transform.Find("Menu/otherButtonBar");
        //超级武器按钮
        _superWeaponButton = otherBB.Find("superWeaponButton").gameObject;
        UIEventListener.Get(_superWeaponButton).onClick = ClickSuperWeapon;
        _superWeaponButton.SetActive(false);
        _allGameSceneButton.Add(_superWeaponButton.GetComponent<BoxCollider>());

        turnTableObj = otherBB.Find("turnTableButton").gameObject;
        UIEventListener.Get(turnTableObj).onClick = OnTurnTableClick;
        _allGameSceneButton.Add(turnTableObj.GetComponent<BoxCollider>());

        turnTableButtomTweenAlpha = turnTableObj.transform.Find("buttomLight").GetComponent<TweenAlpha>();
        turnTableButtomTweenAlpha.gameObject.SetActive(false);
        turnTableButtomTweenAlpha.enabled = false;
        var topTransform = turnTableObj.transform.Find("topLight");
        turnTableTopTweenAlpha = topTransform.GetComponent<TweenAlpha>();
        turnTableTopTweenScale = topTransform.GetComponent<TweenScale>();
        turnTableTopTweenRotation = topTransform.GetComponent<TweenRotation>();
        turnTableTopTweenAlpha.enabled = false;
        turnTableTopTweenScale.enabled = false;
        turnTableTopTweenRotation.enabled = false;
        turnTableTopTweenAlpha.gameObject.SetActive(false);

        noticeBg = transform.Find("noticeBg").gameObject;
        noticeLabel = noticeBg.transform.Find("Panel/Label").GetComponent<UILabel>();
        noticeBg.SetActive(false);

        //中间按钮
        var areaSelf = transform.Find("areaSelf");

        // The add-coin and add-diamond shortcuts are hidden in a new field.
        if (Global.Instance.IsNewField)
        {
            areaSelf.Find("addCoin").gameObject.SetActive(false);
            areaSelf.Find("addDiamond").gameObject.SetActive(false);
        }
        else
        {
            areaSelf.Find("addCoin").gameObject.SetActive(true);
            areaSelf.Find("addDiamond").gameObject.SetActive(true);
        }
        addGunSprite = areaSelf.Find("addGun").GetComponent<UISprite>();
        addGunButton = areaSelf.Find("addGun").GetComponent<UIButton>();
        UIEventListener.Get(addGunButton.gameObject).onClick = addGun;

        subGunSprite = areaSelf.Find("subGun").GetComponent<UISprite>();
        subGunButton = areaSelf.Find("subGun").GetComponent<UIButton>();
        UIEventListener.Get(subGunButton.gameObject).onClick = subGun;
        doubleBtn = areaSelf.Find("doubleBtn").GetComponent<UISprite>();
        UIEventListener.Get(doubleBtn.gameObject).onClick = onDoubleClick;
        doubleCoinBtn = areaSelf.Find("doubleCoinBtn").GetComponent<UISprite>();
        UIEventListener.Get(doubleCoinBtn.gameObject).onClick = onDoubleCoinClick;

        batteryCollider = areaSelf.Find("muzzle").GetComponent<Collider>();

        coinShort = areaSelf.Find("coinShort").gameObject;
        coinShort.SetActive(false);
        diamondShort = areaSelf.Find("diamondShort").gameObject;
        diamondShort.SetActive(false);

        goBroke = areaSelf.Find("GoBrokePanel/GoBroke").gameObject;
        // Called before goBrokeBtn and the tip are found, so it must only touch goBroke.
        ShowOrHideGoBroke();
        goBrokeBtn = areaSelf.Find("GoBrokePanel/GoBroke/GoBrokeButton").GetComponent<UIButton>();
        // Adds the handler with += instead of replacing any existing one.
        UIEventListener.Get(goBrokeBtn.gameObject).onClick += OnGoBroke;
        goBrokeTipObj = areaSelf.Find("GoBrokePanel/GoBroke/GoBrokeBgSprite").gameObject;
        goBrokeTipLab = areaSelf.Find("GoBrokePanel/GoBroke/GoBrokeBgSprite/GoBrokeLabel").GetComponent<UILabel>();

        batteryTip = areaSelf.Find("batteryTip").gameObject;
        batteryTip.SetActive(false);
        _weaponFocusTips = areaSelf.Find("wareHouseTip").gameObject;

        changeBatteryParticle = GameObject.Find("littleThingParent/changeBatteryParticle");

        //道具按钮
        var propTrans = transform.Find("prop");
        var menu = transform.Find("Menu");
        // When GetIsIPoneX reports true, the anchors are removed and the prop panel and menu get
        // fixed positions at x = 725 and x = -725.
        if (Singleton<IosMethdMgr>.Instance.GetIsIPoneX())
        {
            Destroy(propTrans.GetComponent<UIAnchor>());
            propTrans.localPosition = new Vector3(725, 64, 0);
            Destroy(menu.GetComponent<UIAnchor>());
            menu.localPosition = new Vector3(-725, 0, 0);
        }

        for (int i = 0; i < 4; i++)
        {
            prop.attributeSps[i] = propTrans.Find("attribute" + i).GetComponent<UISprite>();

            UIEventListener.Get(prop.attributeSps[i].gameObject).onClick = clickProp;
            _allGameSceneButton.Add(propTrans.Find("attribute" + i).GetComponent<BoxCollider>());
            prop.useProgress[i] = propTrans.Find("progress" + i).GetComponent<UISprite>();
            prop.useProgress[i].gameObject.SetActive(false);

            prop.attributeAmount[i] = propTrans.Find("attributeAmount" + i).GetComponent<UILabel>();
            prop.attributeCost[i] = propTrans.Find("cost" + i).gameObject;
            prop.attributeCostSprite[i] = propTrans.Find("cost" + i + "/Sprite").GetComponent<UISprite>();
            prop.effect[i] = Util.Child(propTrans, "attribute" + i + "/PropAnimation");
        }
        var bomb = transform.Find("prop/Bomb");
        _bombMenu = bomb.Find("BombMenu").gameObject; _bombMenu.SetActive(false);
        _bombButton = bomb.Find("BombButton").gameObject;
        var bombObj = _bombMenu.transform.Find("BombObj").gameObject;
        // Clones the template once per bomb id and stacks the copies 91 units apart from y = 189,
        // giving 189, 98, 7, -84 and -175. Hover and pressed sprites use the icon name with "2"
        // appended.
        for (int i = 0; i < _bombPropArr.Length; i++)
        {
            var nObj = GameObject.Instantiate(bombObj.transform); nObj.name = "Bomb" + i.ToString();
            nObj.parent = _bombMenu.transform;
            nObj.localScale = Vector3.one; nObj.localPosition = new Vector3(-5, 189 - 91 * i, 0f);
            nObj.Find("SpriteNumBg").gameObject.SetActive(true);
            _lbBombNum.Add(_bombPropArr[i], nObj.Find("SpriteNumBg/LabelNum").GetComponent<UILabel>());
            var icon = Singleton<CSVLoadMgr>.Instance.m_ItemCsv.GetIconName(_bombPropArr[i]);
            AtlasMaster.Instance.AssignSprite(nObj.GetComponent<UISprite>(), icon);

            var bShow = nObj.gameObject.GetComponent<UIButton>(); bShow.txtNormalSprite = icon; bShow.txtHoverSprite = icon + "2"; bShow.txtPressedSprite = icon + "2";
            UIEventListener.Get(nObj.gameObject).onClick = onBombPropClick;
        }
        // The template is hidden after cloning so only the copies show.
        bombObj.SetActive(false);
        UIEventListener.Get(_bombButton).onClick = onBombButtonClick;
        refreshBomeProp();

        #region headInfo

        // Places the battery-change particles for the local seat. Seat 1 gets z = -23. Seats 2 and
        // 3 get z = 23 with mirrored x and every particle flipped 180° around X. Seat 0 keeps its
        // scene placement.
        if (ownDeskIndex == 1)
        {
            changeBatteryParticle.transform.position = new Vector3(20.8f, 90, -23);

        }
        else if (ownDeskIndex > 1)
        {
            changeBatteryParticle.transform.position = ownDeskIndex == 2 ? new Vector3(20.8f, 90, 23) : new Vector3(-20.8f, 90, 23);

            foreach (var item in changeBatteryParticle.GetComponentsInChildren<ParticleSystem>())
            {
                item.transform.eulerAngles = new Vector3(180, 0, 0);
            }
        }

        changeBatteryParticle.SetActive(false);

        #endregion

        awardButton = transform.Find("awardButton").GetComponent<UIButton>();
        awardLeftTime = awardButton.transform.Find("awardTime").GetComponent<UILabel>();
        awardAmount = awardButton.transform.Find("awardAmount").GetComponent<UILabel>();
        _allGameSceneButton.Add(transform.Find("awardButton").GetComponent<BoxCollider>());

        // Renames the self area and one neighbour so the "area"+i lookup below finds them. An even
        // seat makes areaSelf "area0" at the left position and the right area "area1". An odd seat
        // makes areaSelf "area1" at the right position and the left area "area0". Children named
        // "area2" and "area3" must already exist.
        if (ownDeskIndex % 2 == 0)
        {
            transform.Find("areaSelf").name = "area0";
            transform.Find("areaOtherRight").name = "area1";

            transform.Find("area0").localPosition = transform.Find("areaOtherLeft").localPosition;
        }
        else
        {
            transform.Find("areaSelf").name = "area1";
            transform.Find("areaOtherLeft").name = "area0";

            transform.Find("area1").localPosition = transform.Find("areaOtherRight").localPosition;
        }

        for (int i = 0; i < 4; i++)
        {
            Area arr;
            arr = new Area();
            Transform t;
            t = transform.Find("area" + i);
            arr.area = t.gameObject;
            arr.coinCount = t.Find("userInfo/coinCount").GetComponent<UILabel>();
            arr.diamondCount = t.Find("userInfo/diamondCount").GetComponent<UILabel>();
            arr.level = t.Find("userInfo/level").GetComponent<UILabel>();
            arr.gunValue = t.Find("muzzle/gunValue").GetComponent<UILabel>();
            arr.nickName = t.Find("userInfo/nickName").GetComponent<UILabel>();
            arr.bar = t.Find("userInfo/experienceBar").GetComponent<UIProgressBar>();
            arr.experienceInfo = arr.bar.GetComponent<UILabel>();
            arr.coinSprite = t.Find("userInfo/coinSprite").GetComponent<UISprite>();
            arr.diamondSprite = t.Find("userInfo/diamondSprite").GetComponent<UISprite>();
            arr.expSprite = t.Find("userInfo/expSprite").GetComponent<UISprite>();

            arr.bubbleBg = t.Find("bubbleBg").gameObject;
            Transform bubble_label = arr.bubbleBg.transform.Find("Panel/bubbleLabel");
            arr.bubbleLabel = bubble_label.GetComponent<UILabel>();
            TweenPosition tp = bubble_label.GetComponent<TweenPosition>();
            tp.AddOnFinished(bubbleEnd);

            TweenPosition tp1 = arr.bubbleLabel.gameObject.GetComponent<TweenPosition>();

            tp1.AddOnFinished(bubbleEnd);
            arr.bubbleBg.SetActive(false);
            arr.area.SetActive(false);
            arr.specialBattery = t.Find("specialBattery").gameObject;
            // Reparenting to the area's parent makes the base's visibility independent of the
            // area's.
            arr.specialBattery.transform.parent = t.parent;
            arr.specialBattery.SetActive(false);
            arr.zi_jiguangpao = t.Find("zi_diancipao").gameObject;
            arr.zi_jiguangpaoEx = t.Find("zi_diancipao/zi_diancipao").gameObject;
            arr.zi_chuantoupao = t.Find("zi_zuantoupao").gameObject;
            arr.zi_chuantoupaoEx = t.Find("zi_zuantoupao/zi_zuantoupao").gameObject;
            arr.doubleLight = t.Find("doubleLight").gameObject;
            arr.doubleLight.SetActive(false);
            arr.doubleCoinLight = t.Find("doubleCoin").gameObject;
            arr.doubleCoinLight.SetActive(false);
            areas[i] = arr;
            waitJoins[i] = transform.Find("waitJoin/waitJoin" + i).gameObject;
            waitExJoins[i] = transform.Find("waitJoinEx/waitJoinEx" + i).gameObject;
        }

        // For seats 2 and 3, swaps entries 0↔2 and 1↔3 so the self area lands at the own index.
        // For example, seat 3 is odd, so areaSelf was named area1 and after the swap sits at
        // areas[3]. The placeholders are swapped the same way.
        if (ownDeskIndex > 1)
        {
            gameInfo.swap(ref areas[0], ref areas[2]);
            gameInfo.swap(ref areas[1], ref areas[3]);
            gameInfo.swap(ref waitJoins[1], ref waitJoins[3]);
            gameInfo.swap(ref waitJoins[0], ref waitJoins[2]);
            gameInfo.swap(ref waitExJoins[1], ref waitExJoins[3]);
            gameInfo.swap(ref waitExJoins[0], ref waitExJoins[2]);

        }
        mArea = areas[ownDeskIndex];


    }
    #endregion
    /// <summary>
    /// Resets the special battery, the shortage warnings and the bankruptcy state, then fills and
    /// draws the local seat. It also clears both double modes, refreshes prop counts and clears
    /// outstanding prop requests. Dictionary.Add throws on a duplicate key, so this can run only
    /// once per instance.
    /// </summary>
    public void initScene()
    {
        gameInfo.getInstance().CurrentSpecialBatteryType = -1;
        coinShort.SetActive(mGameInfo.UserSelf.CoinCount < 5);
        diamondShort.SetActive(mGameInfo.UserSelf.DiamondCount < 2);
        ShowOrHideGoBroke();

        setGameInfo(mGameInfo.UserSelf, mGameInfo.UserGameInfo);
        initAreaInfo(mArea, mGameInfo.UserSelf, mGameInfo.UserGameInfo);
        mGameInfo.UserGameInfo.IsOpenDouble = 0;
        mGameInfo.UserGameInfo.IsOpenDoubleCoin = 0;
        initProp();

        for (int i = 0; i < 4; i++)
        {
            hasSendPayProp[i] = false;
        }

        _specialBgName.Add((int)24, "dizuo-chaonengpao");
        _specialBgName.Add((int)23, "dizuo-zuantoupao");
    }

    /// <summary>
    /// Plays every bar tween whose target sits exactly at x = 65 or x = -125. The float comparison
    /// is exact, so targets between positions are left alone.
    /// </summary>
    public void hideButtonBar()
    {
        for (var i = 0; i < buttonBarPts.Length; i++)
        {
            //-125 | 65 | 0
            if (buttonBarPts[i].tweenTarget.transform.localPosition.x == 65)
            {
                buttonBarPts[i].Play(true);
            }
            else if (buttonBarPts[i].tweenTarget.transform.localPosition.x == -125)
            {
                buttonBarPts[i].Play(true);
            }
        }
    }
    /// <summary>
    /// Same as hideButtonBar, but for targets at exactly x = -38 or x = 0.
    /// </summary>
    public void activeButtonBar()
    {
        for (var i = 0; i < buttonBarPts.Length; i++)
        {
            if (buttonBarPts[i].tweenTarget.transform.localPosition.x == -38)
            {
                buttonBarPts[i].Play(true);
            }
            else if (buttonBarPts[i].tweenTarget.transform.localPosition.x == 0)
            {
                buttonBarPts[i].Play(true);
            }
        }
    }
    #region - 炸弹按钮 -
    /// <summary>
    /// Counts are refreshed only while the bomb menu is open. The button sprite reflects whether it
    /// is open or closed.
    /// </summary>
    public void refreshBomeProp()
    {
        if (_bombMenu.activeSelf)
        {
            foreach (var item in _lbBombNum)
            {
                item.Value.text = Singleton<ItemDataMgr>.Instance.GetItemCount(item.Key).ToString();
            }
            AtlasMaster.Instance.AssignSprite(_bombButton.GetComponent<UISprite>(), "yulei_2");
        }
        else
        {
            AtlasMaster.Instance.AssignSprite(_bombButton.GetComponent<UISprite>(), "yulei_1");
        }
    }
    /// <summary>
    /// Ignored while a super weapon is firing.
    /// </summary>
    private void onBombButtonClick(GameObject obj)
    {
        if (bulletManager.Instance.IsSuperWeaponFiring)
            return;
        _bombMenu.SetActive(!_bombMenu.activeSelf);
        refreshBomeProp();
    }
    /// <summary>
    /// Shares the 0.3 s cooldown with clickProp. The name "Bomb3" gives index 3 and item 44.
    /// Without stock, nothing is fired.
    /// </summary>
    private void onBombPropClick(GameObject obj)
    {
        if (bombtime > 0f)
            return;
        else
            bombtime = 0.3f;
        int index = int.Parse(obj.name.Replace("Bomb", string.Empty));
        if (Singleton<ItemDataMgr>.Instance.GetItemCount(_bombPropArr[index]) <= 0)
        {
            return;
        }
        bulletManager.Instance.createBulletBomb(_bombPropArr[index]);
        refreshBomeProp();
    }
    #endregion

    /// <summary>
    /// Given a seat, that seat's light follows state == 1, so the default 0 turns it off. With no
    /// seat, the local button shows the locked, ready or active sprite, and the light is on only
    /// when IsOpenDouble is 1.
    /// </summary>
    public void refreshDoubleInfo(int otherDeskIndex = -1, int state = 0)
    {
        if (otherDeskIndex != -1)
        {
            areas[otherDeskIndex].doubleLight.SetActive(state == 1);
        }
        else
        {
            areas[ownDeskIndex].doubleLight.SetActive(false);
            if (mGameInfo.UserSelf.IsUnlockDouble == 0)
            {
                AtlasMaster.Instance.AssignSprite(doubleBtn, "double-btn-jiesuoshuangbeimoshi");
            }
            else if (mGameInfo.UserGameInfo.IsOpenDouble == 0)
            {
                AtlasMaster.Instance.AssignSprite(doubleBtn, "double-btn-shuangbeimoshi");
            }
            else if (mGameInfo.UserGameInfo.IsOpenDouble == 1)
            {
                AtlasMaster.Instance.AssignSprite(doubleBtn, "double-btn-putongmoshi");
                areas[ownDeskIndex].doubleLight.SetActive(true);
            }
        }
    }


    /// <summary>
    /// Same as refreshDoubleInfo for double coins; the no-seat path also hides the button's
    /// startButtonAnimation child.
    /// </summary>
    public void refreshDoubleCoinInfo(int otherDeskIndex = -1, int state = 0)
    {
        if (otherDeskIndex != -1)
        {
            areas[otherDeskIndex].doubleCoinLight.SetActive(state == 1);
        }
        else
        {
            Util.Child(doubleCoinBtn.transform, "startButtonAnimation").SetActive(false);

            areas[ownDeskIndex].doubleCoinLight.SetActive(false);
            if (mGameInfo.UserSelf.IsUnlockDoubleCoin == 0)
            {
                AtlasMaster.Instance.AssignSprite(doubleCoinBtn, "double-btn-jiesuoshuangbeijinbi");
            }
            else if (mGameInfo.UserGameInfo.IsOpenDoubleCoin == 0)
            {
                AtlasMaster.Instance.AssignSprite(doubleCoinBtn, "double-btn-shuangbeijinbi");
            }
            else if (mGameInfo.UserGameInfo.IsOpenDoubleCoin == 1)
            {
                AtlasMaster.Instance.AssignSprite(doubleCoinBtn, "double-btn-putongjinbi");
                areas[ownDeskIndex].doubleCoinLight.SetActive(true);
            }
        }
    }

    /// <summary>
    /// Below 5 coins, and with bankruptcyopen above 0 in the VIP info, this starts the 15 s
    /// countdown that Update runs down; otherwise it clears it. goBroke is shown or hidden to
    /// match.
    /// </summary>
    public void ShowOrHideGoBroke()
    {
        if (mGameInfo.UserSelf.CoinCount < 5 && Singleton<VipDataMgr>.Instance.GetVipInfo().bankruptcyopen > 0)
        {
            showBroke = true;
            brokeSecond = 15;
        }
        else
        {
            showBroke = false;
            brokeSecond = 0;
        }

        goBroke.SetActive(showBroke);
    }

    /// <summary>
    /// Sends only after the countdown has ended; the button stays visible during the countdown but
    /// does nothing.
    /// </summary>
    private void OnGoBroke(GameObject go)
    {
        if (!showBroke)
        {
            MileZa.Net.NetMgr.GetSingletonPtr().SendGoBroke();
        }
    }

    private void ShowGoBrokeTips(bool show)
    {
        goBrokeTipObj.SetActive(show);
    }

    public void ShowOrHideDouble(bool show)
    {
        doubleBtn.gameObject.SetActive(show);
        doubleCoinBtn.gameObject.SetActive(show);
        awardButton.gameObject.SetActive(show);
        _rechargeButton.gameObject.SetActive(show);
        turnTableObj.SetActive(show);
        _bombButton.gameObject.SetActive(show);
        // For this client source type on that UI setting, the recharge button stays hidden
        // whatever show says.
        if (Global.Instance.ANDROIDUISHOW && LocalDataMgr.CLIENT_SRC_TYPE == "a53")
        {
            _rechargeButton.gameObject.SetActive(false);
        }
    }

    public void ShowOrHideAddSub(bool show)
    {
        addGunButton.gameObject.SetActive(show);
        subGunButton.gameObject.SetActive(show);
    }

    /// <summary>
    /// Locked: shows the unlock tip, with price and time text when a discount exists. Unlocked but
    /// not open: shows the open tip. Open: sends SendUseDouble(1, 1). Ignored during a special
    /// battery.
    /// </summary>
    private void onDoubleClick(GameObject obj)
    {
        if (Util.IsSpecialBattery(mGameInfo.CurrentSpecialBatteryType) == true)
            return;

        if (mGameInfo.UserSelf.IsUnlockDouble == 0)
        {
            if (Singleton<DoubleDataMgr>.Instance.HasExplodeRateDiscount)
            {
                string time = Singleton<DoubleDataMgr>.Instance.StartTime + "—" + Singleton<DoubleDataMgr>.Instance.EndTime;
                int originalPrice = Singleton<DoubleDataMgr>.Instance.ExplodeRateOriginalPrice;
                int discountPrice = Singleton<DoubleDataMgr>.Instance.ExplodeRateDiscountPrice;
                string des = string.Format(Util.LoadStringCsvFromDict(6153), originalPrice, time, discountPrice);

                TipDialogUI.Instance.ShowTips(NetTipTypeE.unlockDouble, des, true, true, Defines.DoubleStyle.ExplodeRate);
            }
            else
            {
                TipDialogUI.Instance.ShowTips(NetTipTypeE.unlockDouble, Util.LoadStringCsvFromDict(6150), true, true, Defines.DoubleStyle.ExplodeRate);
            }

        }
        else if (mGameInfo.UserGameInfo.IsOpenDouble == 0)
        {
            TipDialogUI.Instance.ShowTips(NetTipTypeE.openDouble, Util.LoadStringCsvFromDict(6151), true, true, Defines.DoubleStyle.ExplodeRate);
        }
        else if (mGameInfo.UserGameInfo.IsOpenDouble == 1)
        {
            MileZa.Net.NetMgr.GetSingletonPtr().SendUseDouble(1, 1);
        }
    }
    /// <summary>
    /// Same three-state flow as onDoubleClick for double coins, ending in SendUseDouble(2, 1).
    /// </summary>
    private void onDoubleCoinClick(GameObject obj)
    {
        if (Util.IsSpecialBattery(mGameInfo.CurrentSpecialBatteryType) == true)
            return;

        if (mGameInfo.UserSelf.IsUnlockDoubleCoin == 0)
        {
            //解锁 打开解锁购买页面
            if (Singleton<DoubleDataMgr>.Instance.HasDoubleCoinDiscount)
            {
                string time = Singleton<DoubleDataMgr>.Instance.DoubleCoinStartTime + "—" + Singleton<DoubleDataMgr>.Instance.DoubleCoinEndTime;
                int originalPrice = Singleton<DoubleDataMgr>.Instance.DoubleCoinOriginalPrice;
                int discountPrice = Singleton<DoubleDataMgr>.Instance.DoubleCoinDiscountPrice;
                string des = string.Format(Util.LoadStringCsvFromDict(6154), originalPrice, time, discountPrice);

                TipDialogUI.Instance.ShowTips(NetTipTypeE.unlockDouble, des, true, true, Defines.DoubleStyle.Coin);
            }
            else
            {
                TipDialogUI.Instance.ShowTips(NetTipTypeE.unlockDouble, Util.LoadStringCsvFromDict(6152), true, true, Defines.DoubleStyle.Coin);
            }
        }
        else if (mGameInfo.UserGameInfo.IsOpenDoubleCoin == 0)
        {
            TipDialogUI.Instance.ShowTips(NetTipTypeE.openDouble, Util.LoadStringCsvFromDict(6151), true, true, Defines.DoubleStyle.Coin);
        }
        else if (mGameInfo.UserGameInfo.IsOpenDoubleCoin == 1)
        {
            MileZa.Net.NetMgr.GetSingletonPtr().SendUseDouble(2, 1);
        }
    }

    /// <summary>
    /// Ignored while the bottom tween is enabled, which lasts until EndTurnTableTweenEnumerator
    /// turns it off 1 s later; calls inside that second are dropped.
    /// </summary>
    public void PlayTurnTableTween()
    {
        if (turnTableButtomTweenAlpha.enabled)
            return;
        turnTableButtomTweenAlpha.gameObject.SetActive(true);
        turnTableButtomTweenAlpha.enabled = true;
        turnTableButtomTweenAlpha.ResetToBeginning();
        turnTableButtomTweenAlpha.PlayForward();
        turnTableTopTweenAlpha.gameObject.SetActive(true);
        turnTableTopTweenAlpha.enabled = true;
        turnTableTopTweenAlpha.ResetToBeginning();
        turnTableTopTweenAlpha.PlayForward();
        turnTableTopTweenRotation.enabled = true;
        turnTableTopTweenRotation.ResetToBeginning();
        turnTableTopTweenRotation.PlayForward();
        turnTableTopTweenScale.enabled = true;
        turnTableTopTweenScale.ResetToBeginning();
        turnTableTopTweenScale.PlayForward();
        StartCoroutine(EndTurnTableTweenEnumerator());

    }

    IEnumerator EndTurnTableTweenEnumerator()
    {
        yield return new WaitForSeconds(1f);
        turnTableButtomTweenAlpha.gameObject.SetActive(false);
        turnTableButtomTweenAlpha.enabled = false;
        turnTableTopTweenAlpha.gameObject.SetActive(false);
        turnTableTopTweenAlpha.enabled = false;
        turnTableTopTweenRotation.enabled = false;
        turnTableTopTweenScale.enabled = false;
    }

    private void OnTurnTableClick(GameObject obj)
    {
        TurntableUI.Instance.Show();
        soundManager.Instance.playNormalSound(soundEffectType.NormalButton, 1);
    }

    #region 提供接口
    /// <summary>
    /// 获取UI图标位置
    /// </summary>
    /// <param name="icon">图标类型</param>
    /// <param name="type">类型比如Bomb中 爆炸球or首领爆炸球or超级爆炸球</param>
    /// <returns></returns>
    public Vector3 GetUIIconPos(Global.emUIIcon icon, int type = -1)
    {
        GameObject obj = null;
        switch (icon)
        {
            case Global.emUIIcon.turnTable:
                obj = turnTableObj;
                break;
            case Global.emUIIcon.player:
                obj = areas[type].area.gameObject;
                break;
            case Global.emUIIcon.prop:
                obj = prop.attributeSps[type].gameObject;
                break;
            case Global.emUIIcon.bomb:
                obj = _bombButton;
                break;
            case Global.emUIIcon.coin:
                obj = mArea.area.transform.Find("somethingUseless/coinSprite").gameObject;
                break;
            default:
                break;
        }
        if (obj == null)
            return Vector3.zero;
        return Global.GetUIToWorldPos(obj);
    }
    /// <summary>
    /// type is a seat index into areas; the sprite is found under "userInfo/coinSprite".
    /// </summary>
    public GameObject GetAreaCoinObj(int type)
    {
        return areas[type].area.transform.Find("userInfo/coinSprite").gameObject;
    }
    #endregion
}
