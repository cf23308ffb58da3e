/*
 * Runs the tutorial version of the fishing table as a single scene object, with the player always
 * in seat 0. Awake fits the UI root to the screen, sets the seat index and then runs getObjects,
 * which finds child widgets by path, renames the seat areas and fills areas[0] and mArea; Start
 * must come after this because initScene writes fixed tutorial values (10000 coins, gun value 10)
 * into those widgets. The prop buttons switch bits in gameInfo.CurrentProp and matching flags in
 * hasSendPayProp, while Update animates the coin label and keeps asking GuideBulletManager for a
 * lock target. clickBack sends guide state "1", and HandleChangeGuideState loads "middleScene"
 * when that state comes back.
 */
using MileZa.Net;
using System;
using System.Collections.Generic;
using UnityEngine;

public class GuideScene : MonoSingleton<GuideScene>
{
    /// <summary>
    /// One "prop is switched on" flag per prop slot (0-3); slot 1 is used by auto fire and slot 2
    /// by fish lock, and initScene clears all four.
    /// </summary>
    private bool[] hasSendPayProp = new bool[4];
    public UIGrid commonUseGrid;
    /// <summary>
    /// One UI block per seat, but getObjects fills only index 0, so callers that index by desk must
    /// pass 0 here.
    /// </summary>
    public GuideScene.Area[] areas = new GuideScene.Area[4];
    /// <summary>
    /// Own seat's widgets; getObjects replaces this with areas[ownDeskIndex], so it only holds real
    /// labels after Awake.
    /// </summary>
    public GuideScene.Area mArea = new GuideScene.Area();
    private GuideScene.Prop prop = new GuideScene.Prop();
    private GameObject[] waitJoins = new GameObject[4];
    private List<string> noticeList = new List<string>();
    private gameInfo mGameInfo = gameInfo.getInstance();
    private bool isAddCoinAnimationPlay;
    private bool _isUsePropTimeStop;
    /// <summary>
    /// Set to 0 in Awake before getObjects, where it picks the particle position, which scene areas
    /// are renamed, and mArea.
    /// </summary>
    public byte ownDeskIndex;
    private bool[] mHasPlayer = new bool[4];
    [HideInInspector]
    public string[] mPlayerNickName = new string[4];
    private long[] mCoinCount = new long[4];
    private int[] mWeaponType = new int[4];
    private int[] _userIds = new int[4];
    /// <summary>
    /// Per-step coin increment computed in the IsAddCoinAnimationPlay setter.
    /// </summary>
    private long addCoinRange;
    /// <summary>
    /// Number shown on the own coin label; initScene starts it at 10000, and CoinChanged adds
    /// deltas to it rather than copying UserSelf.CoinCount.
    /// </summary>
    public long currentDisplayCoinCount;
    private GameObject batteryTip;
    private GameObject coinShort;
    private GameObject diamondShort;
    private bool allNoticeHasEnd = true;
    private UIButton awardButton;
    private UILabel awardLeftTime;
    private UILabel awardAmount;
    public UIButton addGunButton;
    private UIButton subGunButton;
    private Collider batteryCollider;
    private List<BoxCollider> _allGameSceneButton;
    private List<TweenAlpha> _superWeaponTA;
    private GameObject _sceneLight;
    private GameObject changeBatteryParticle;
    private UIPlayTween[] buttonBarPts;
    private GameObject dialogPanel;
    private GameObject noticeBg;
    private UILabel noticeLabel;
    private GameObject turnTableObj;
    /// <summary>
    /// Sprite names for prop buttons: index 0 is used when a prop is switched off, index 1 when it
    /// is switched on.
    /// </summary>
    private string[] _suodingStrs;
    private bool tryFindLockFish;
    /// <summary>
    /// Passed to changeLockFish on each retry; the constructor starts it at -2, and
    /// toggleFindLockFish replaces it.
    /// </summary>
    private int avoidLockFishId;
    public UIBingoControl bingoControl;
    private GameObject _activityButton;
    private GameObject _rechargeButton;
    private GameObject _superWeaponButton;
    private GameObject _firstLoginAwardTips;
    private GameObject _weaponFocusTips;
    private GameObject _wareHouseTips;
    private GameObject _popToolsTips;
    /// <summary>
    /// Maps a special battery index to the sprite name for its base; GetMuzzlesParent reads it and
    /// initScene fills it.
    /// </summary>
    private Dictionary<int, string> _specialBgName;
    private GameObject _rewardCloseButton;
    private bool sendIntoDeskOK;

    /// <summary>
    /// Reassigns the per-seat arrays with the same sizes their initializers already give, so every
    /// seat starts empty, with 0 coins and weapon 0.
    /// </summary>
    public GuideScene()
    {
        this.avoidLockFishId = -2;
        int[] numArray1 = new int[] { 0, 0, 0, 0 };
        this._userIds = numArray1;
        this.mHasPlayer = new bool[4];
        this.mPlayerNickName = new string[4];
        this.mCoinCount = new long[4];
        this.mWeaponType = new int[4];
        string[] textArray1 = new string[] { "suoding_1", "suoding_2" };
        this._suodingStrs = textArray1;
        this._specialBgName = new Dictionary<int, string>();
    }

    /// <summary>
    /// Runs after Awake, so the widgets found by getObjects exist before initScene writes to them.
    /// </summary>
    private void Start()
    {
        SceneMgr.Instance.SetUIRoot(base.transform.parent.GetComponent<UIRoot>());
        // The room panel's Lua side (Lua/fish/Fish3D.lua) points at this scene: the guide's coins fly to its seat.
        LuaFramework.Util.CallMethod("Fish3D", "OnGuideOpen", this);
        this.initScene();
        // HasEnterDesk is set once per gameInfo, so the activity dialog is only considered on the
        // first entry, and only if there are activities.
        if (!this.mGameInfo.HasEnterDesk)
        {
            this.mGameInfo.HasEnterDesk = true;
            if (this.mGameInfo.Activitys.Count > 0)
            {
                this.dialogPanel.SetActive(true);
            }
        }
        gameInfo.getInstance().setVisibleScreen();
        this.sendIntoDeskOK = false;
        // Needs buttonBarPts, which getObjects fills in Awake.
        this.hideButtonBar();
        this._wareHouseTips = Util.Child(base.transform, "wareHouseTip");
        this._wareHouseTips.SetActive(false);
        this._popToolsTips = Util.Child(base.transform, "PopToolsTip");
        this._popToolsTips.SetActive(false);
    }

    public bool[] HasPlayer
    {
        get
        {
            return this.mHasPlayer;
        }
    }

    public string[] PlayerNickName
    {
        get
        {
            return this.mPlayerNickName;
        }
    }

    public long[] CoinCount
    {
        get
        {
            return this.mCoinCount;
        }
    }

    public int[] WeaponType
    {
        get
        {
            return this.mWeaponType;
        }
    }

    /// <summary>
    /// Always writes seat 0 with 10000 coins and weapon 0; only the nickname comes from the
    /// arguments.
    /// </summary>
    private void setGameInfo(userInfo user, userGameInfo info)
    {
        int tableId = 0;
        this.mHasPlayer[tableId] = true;
        this.mPlayerNickName[tableId] = user.NickName;
        this.mCoinCount[tableId] = (long) 0x2710;
        this.mWeaponType[tableId] = 0;
    }

    /// <summary>
    /// Setting the flag also fixes the step: a tenth of the gap between real and displayed coins,
    /// e.g. 10500 real and 10000 shown gives 50. A gap under 10 divides to 0 and is raised to 1,
    /// and a negative gap gives a negative step.
    /// </summary>
    public bool IsAddCoinAnimationPlay
    {
        get
        {
            return this.isAddCoinAnimationPlay;
        }
        set
        {
            this.isAddCoinAnimationPlay = value;
            this.addCoinRange = (this.mGameInfo.UserSelf.CoinCount - this.currentDisplayCoinCount) / ((long) 10);
            if (this.addCoinRange == 0L)
            {
                this.addCoinRange = 1L;
            }
        }
    }

    /// <summary>
    /// Reference layout is 1280 x 720. If the screen is taller than that ratio,
    /// manualHeight grows so the 1280 width still fits, e.g. 2048 x 1536 gives 1280 / 2048 * 1536 =
    /// 960. Otherwise it stays 720.
    /// </summary>
    private static void AdaptiveUI()
    {
        int controlW = gameConfig.ScreenDesignSize.width;
        int controlH = gameConfig.ScreenDesignSize.height;
        UIRoot root = UnityEngine.Object.FindObjectOfType<UIRoot>();
        if (root != null)
        {
            if ((Convert.ToSingle(Screen.height) / Screen.width) > (Convert.ToSingle(controlH) / controlW))
            {
                root.manualHeight = Mathf.RoundToInt((Convert.ToSingle(controlW) / Screen.width) * Screen.height);
            }
            else
            {
                root.manualHeight = controlH;
            }
        }
    }

    /// <summary>
    /// ownDeskIndex must be set before getObjects, because getObjects uses it to lay out the seats
    /// and pick mArea.
    /// </summary>
    protected override void Awake()
    {
        base.Awake();
        // Keeps the current size but forces full screen before AdaptiveUI reads Screen.width and
        // Screen.height.
        Screen.SetResolution(Screen.width, Screen.height, true);
        AdaptiveUI();
        this.ownDeskIndex = 0;
        this.getObjects();
        this.mGameInfo.CurrentState = gameConfig.GameState.OnGuide;
    }

    /// <summary>
    /// Shows the battery tip, then yields for three seconds.
    /// </summary>
    private System.Collections.IEnumerator waitDisableBatteryTip()
    {
        this.batteryTip.SetActive(true);
        yield return new WaitForSeconds(3f);
    }

    public bool TryFindLockFish
    {
        get
        {
            return this.tryFindLockFish;
        }
        set
        {
            this.tryFindLockFish = value;
        }
    }

    /// <summary>
    /// Clears the scene reference held by gameInfo, so it does not point at a destroyed object.
    /// </summary>
    private void OnDestroy()
    {
        this.mGameInfo.GameScene = null;
    }

    private void Update()
    {
        // While the flag is set, the coin label is rewritten every frame from
        // currentDisplayCoinCount.
        if (this.IsAddCoinAnimationPlay)
        {
            this.mArea.coinCount.text = this.currentDisplayCoinCount.ToString();
        }

        // Retries every frame until changeLockFish returns true, and passes avoidLockFishId each
        // time.
        if (this.tryFindLockFish)
        {
            this.tryFindLockFish = !MonoSingleton<GuideBulletManager>.Instance.changeLockFish(this.avoidLockFishId);
        }
    }

    private void getObjects()
    {
        this._allGameSceneButton = new List<BoxCollider>();
        // Colliders collected in _allGameSceneButton are switched back on by
        // HideOweSuperWeaponTween.
        GameObject item = base.transform.Find("Menu/buttonBar/arrow").gameObject;
        this.buttonBarPts = item.GetComponents<UIPlayTween>();
        this._allGameSceneButton.Add(item.GetComponent<BoxCollider>());
        Transform transform = base.transform.Find("Menu/otherButtonBar");
        this.noticeBg = base.transform.Find("noticeBg").gameObject;
        this.noticeLabel = this.noticeBg.transform.Find("Panel/Label").GetComponent<UILabel>();
        this.noticeBg.SetActive(false);
        transform = base.transform.Find("areaSelf");
        this.addGunButton = transform.Find("addGun").GetComponent<UIButton>();
        UIEventListener.Get(this.addGunButton.gameObject).onClick = new UIEventListener.VoidDelegate(this.addGun);
        this.subGunButton = transform.Find("subGun").GetComponent<UIButton>();
        UIEventListener.Get(this.subGunButton.gameObject).onClick = new UIEventListener.VoidDelegate(this.subGun);
        this.batteryCollider = transform.Find("muzzle").GetComponent<Collider>();
        this.coinShort = transform.Find("coinShort").gameObject;
        this.coinShort.SetActive(false);
        this.diamondShort = transform.Find("diamondShort").gameObject;
        this.diamondShort.SetActive(false);
        this._sceneLight = transform.Find("specialBattery/Sprite_Light").gameObject;
        this.batteryTip = transform.Find("batteryTip").gameObject;
        this.batteryTip.SetActive(false);
        this.changeBatteryParticle = GameObject.Find("littleThingParent/changeBatteryParticle");
        Transform trans = base.transform.Find("prop");
        Transform parent = base.transform.Find("Menu");
        // On iPhone X the UIAnchor components are removed, so the fixed positions set here are not
        // overridden by anchoring: props at x 725, menu at x -725.
        if (Singleton<IosMethdMgr>.Instance.GetIsIPoneX())
        {
            UnityEngine.Object.Destroy(trans.GetComponent<UIAnchor>());
            trans.localPosition = new Vector3(725f, 64f, 0f);
            UnityEngine.Object.Destroy(parent.GetComponent<UIAnchor>());
            parent.localPosition = new Vector3(-725f, 0f, 0f);
        }
        // Slots are found by names ending in their digit (attribute0 to attribute3); clickProp
        // reads that digit back from the clicked object's name.
        for (int i = 0; i < 4; i++)
        {
            this.prop.attributeSps[i] = trans.Find("attribute" + i).GetComponent<UISprite>();
            UIEventListener.Get(this.prop.attributeSps[i].gameObject).onClick = new UIEventListener.VoidDelegate(this.clickProp);
            this._allGameSceneButton.Add(trans.Find("attribute" + i).GetComponent<BoxCollider>());
            this.prop.useProgress[i] = trans.Find("progress" + i).GetComponent<UISprite>();
            this.prop.useProgress[i].gameObject.SetActive(false);
            this.prop.attributeAmount[i] = trans.Find("attributeAmount" + i).GetComponent<UILabel>();
            this.prop.attributeCost[i] = trans.Find("cost" + i).gameObject;
        }
        // Places the battery-change particle by seat: seat 1 at z -23, seat 2 at z 23, seat 3 and
        // up at x -20.8; seats above 1 also flip every child particle system 180 degrees on x.
        // Seat 0 keeps its scene position.
        if (this.ownDeskIndex == 1)
        {
            this.changeBatteryParticle.transform.position = new Vector3(20.8f, 90f, -23f);
        }
        else if (this.ownDeskIndex > 1)
        {
            if (this.ownDeskIndex == 2)
            {
                this.changeBatteryParticle.transform.position = new Vector3(20.8f, 90f, 23f);
            }
            else
            {
                this.changeBatteryParticle.transform.position = new Vector3(-20.8f, 90f, 23f);
            }
            ParticleSystem[] componentsInChildren = this.changeBatteryParticle.GetComponentsInChildren<ParticleSystem>();
            for (int i = 0; i < componentsInChildren.Length; i++)
            {
                componentsInChildren[i].transform.eulerAngles = new Vector3(180f, 0f, 0f);
            }
        }
        this.changeBatteryParticle.SetActive(false);
        // For an even seat, areaSelf becomes area0 and moves to areaOtherLeft's position, and
        // areaOtherRight becomes area1; odd seats mirror this. The renames must come before the
        // Find("area0") calls below, and the light goes to the negated area position.
        if ((this.ownDeskIndex % 2) == 0)
        {
            base.transform.Find("areaSelf").name = "area0";
            base.transform.Find("areaOtherRight").name = "area1";
            base.transform.Find("area0").localPosition = base.transform.Find("areaOtherLeft").localPosition;
            this._sceneLight.transform.localPosition = base.transform.Find("area0").localPosition * -1f;
        }
        else
        {
            base.transform.Find("areaSelf").name = "area1";
            base.transform.Find("areaOtherLeft").name = "area0";
            base.transform.Find("area1").localPosition = base.transform.Find("areaOtherRight").localPosition;
            this._sceneLight.transform.localPosition = base.transform.Find("area1").localPosition * -1f;
        }
        // Only seat 0's widgets are collected; areas[1..3] stay null.
        Area area = new Area();
        Transform areaTrans = base.transform.Find("area0");
        area.area = areaTrans.gameObject;
        area.coinCount = areaTrans.Find("userInfo/coinCount").GetComponent<UILabel>();
        area.diamondCount = areaTrans.Find("userInfo/diamondCount").GetComponent<UILabel>();
        area.level = areaTrans.Find("userInfo/level").GetComponent<UILabel>();
        area.gunValue = areaTrans.Find("muzzle/gunValue").GetComponent<UILabel>();
        area.nickName = areaTrans.Find("userInfo/nickName").GetComponent<UILabel>();
        area.bar = areaTrans.Find("userInfo/experienceBar").GetComponent<UIProgressBar>();
        area.experienceInfo = area.bar.GetComponent<UILabel>();
        area.bubbleBg = areaTrans.Find("bubbleBg").gameObject;
        Transform transform2 = area.bubbleBg.transform.Find("Panel/bubbleLabel");
        area.bubbleLabel = transform2.GetComponent<UILabel>();
        TweenPosition position = transform2.GetComponent<TweenPosition>();
        TweenPosition position2 = area.bubbleLabel.gameObject.GetComponent<TweenPosition>();
        area.bubbleBg.SetActive(false);
        area.area.SetActive(false);
        area.specialBattery = areaTrans.Find("specialBattery").gameObject;
        // Moving the special battery out from under the area lets GetMuzzlesParent hide the area
        // while the special battery stays visible.
        area.specialBattery.transform.parent = areaTrans.parent;
        area.specialBattery.SetActive(false);
        this.areas[0] = area;
        this.waitJoins[0] = base.transform.Find("waitJoin/waitJoin" + 0).gameObject;
        // With ownDeskIndex 0 this is the area built just above.
        this.mArea = this.areas[this.ownDeskIndex];
    }

    /// <summary>
    /// Order matters: currentDisplayCoinCount is set to 10000 to match the "10000" text written by
    /// initAreaInfo, and the prop labels are filled after the area.
    /// </summary>
    public void initScene()
    {
        Singleton<GuideDataMgr>.Instance.nowIndex = 0;
        // the steps of the tutorial table (Res/Tables/Guide); the first one is highlighted at once
        Singleton<GuideDataMgr>.Instance.GuideInit("Guide");
        this.currentDisplayCoinCount = (long) 0x2710;
        this.setGameInfo(this.mGameInfo.UserSelf, this.mGameInfo.UserGameInfo);
        this.initAreaInfo(this.mArea, this.mGameInfo.UserSelf, this.mGameInfo.UserGameInfo);
        this.initProp();
        this.initOnlineAward();
        for (int i = 0; i < 4; i++)
        {
            this.hasSendPayProp[i] = false;
        }
        // Dictionary.Add throws ArgumentException on an existing key, so calling initScene twice
        // on the same instance fails at this step.
        this._specialBgName.Add(0x18, "dizuo-chaonengpao");
        this._specialBgName.Add(0x17, "dizuo-zuantoupao");
    }

    /// <summary>
    /// Plays a tween only when its target sits exactly at x 65 or -125; a target at any other x,
    /// such as one still moving, is left alone.
    /// </summary>
    public void hideButtonBar()
    {
        for (int i = 0; i < this.buttonBarPts.Length; i++)
        {
            if (this.buttonBarPts[i].tweenTarget.transform.localPosition.x == 65f)
            {
                this.buttonBarPts[i].Play(true);
            }
            else if (this.buttonBarPts[i].tweenTarget.transform.localPosition.x == -125f)
            {
                this.buttonBarPts[i].Play(true);
            }
        }
    }

    /// <summary>
    /// Same pattern as hideButtonBar, but it plays the tweens whose targets are exactly at x -38 or
    /// 0.
    /// </summary>
    public void activeButtonBar()
    {
        for (int i = 0; i < this.buttonBarPts.Length; i++)
        {
            if (this.buttonBarPts[i].tweenTarget.transform.localPosition.x == -38f)
            {
                this.buttonBarPts[i].Play(true);
            }
            else if (this.buttonBarPts[i].tweenTarget.transform.localPosition.x == 0f)
            {
                this.buttonBarPts[i].Play(true);
            }
        }
    }

    /// <summary>
    /// Writes fixed tutorial values apart from the nickname and experience. The bar is only updated
    /// when the next target is non-zero, e.g. 30 of 120 gives 0.25; with a zero target the bar
    /// keeps its old value.
    /// </summary>
    private void initAreaInfo(Area area, userInfo user, userGameInfo userGame)
    {
        area.area.SetActive(true);
        area.coinCount.text = "10000";
        area.diamondCount.text = "10000";
        area.nickName.text = user.NickName;
        area.level.text = 1.ToString();
        area.gunValue.text = "10";
        area.experienceInfo.text = "" + user.CurrentExperience + "/" + user.NextTargetExperience;
        if (user.NextTargetExperience != 0)
        {
            area.bar.value = ((float) user.CurrentExperience) / ((float) user.NextTargetExperience);
        }
        MonoSingleton<GuideBulletManager>.Instance.setBattery(0, 0);
        this.waitJoins[0].SetActive(false);
    }

    /// <summary>
    /// Returns the transform that muzzles should be parented to, and switches between the normal
    /// area and the special battery for the seat.
    /// </summary>
    public Transform GetMuzzlesParent(int deskIndex, int batteryIndex)
    {
        Transform muzzlePanel = null;
        Area area = this.areas[deskIndex];
        if (Util.IsSpecialBattery(batteryIndex))
        {
            area.area.SetActive(false);
            area.specialBattery.SetActive(true);
            area.gunValue.gameObject.SetActive(false);
            muzzlePanel = area.specialBattery.transform;
            Transform transform = area.specialBattery.transform.Find("batteryLeft");
            if (transform)
            {
                // The indexer needs batteryIndex to be one of the keys added in initScene (0x18 or
                // 0x17); any other key throws KeyNotFoundException.
                Singleton<AtlasMaster>.Instance.AssignSprite(transform.GetComponent<UISprite>(), this._specialBgName[batteryIndex], false);
            }
            Transform transform2 = area.specialBattery.transform.Find("batteryRight");
            if (transform2)
            {
                Singleton<AtlasMaster>.Instance.AssignSprite(transform2.GetComponent<UISprite>(), this._specialBgName[batteryIndex], false);
            }
        }
        else
        {
            area.area.SetActive(true);
            area.specialBattery.SetActive(false);
            muzzlePanel = area.area.transform;
            area.gunValue.gameObject.SetActive(true);
        }
        return muzzlePanel;
    }

    /// <summary>
    /// Switches off the alpha tweens and switches the scene button colliders back on, skipping null
    /// entries.
    /// </summary>
    private void HideOweSuperWeaponTween()
    {
        for (int i = 0; i < this._superWeaponTA.Count; i++)
        {
            if (this._superWeaponTA[i] != null)
            {
                this._superWeaponTA[i].enabled = false;
            }
        }
        for (int i = 0; i < this._allGameSceneButton.Count; i++)
        {
            if (this._allGameSceneButton[i] != null)
            {
                this._allGameSceneButton[i].enabled = true;
            }
        }
    }

    /// <summary>
    /// The meaning of ob depends on type and seat: a coin delta for the own seat, an absolute coin
    /// count for other seats, object[] {current, next} for experience, a zero-based byte level, and
    /// an int for gun value and diamonds.
    /// </summary>
    public void updateUserInfo(byte deskIndex, gameConfig.userInfoChangeType type, object ob)
    {
        switch (type)
        {
            case gameConfig.userInfoChangeType.CoinChanged:
                if (deskIndex == this.ownDeskIndex)
                {
                    // A delta, e.g. shown 7 and ob -4 gives 3, which is below 5 and shows the coin
                    // warning. Unboxing requires ob to be a boxed long; a boxed int throws
                    // InvalidCastException.
                    this.currentDisplayCoinCount += (long) ob;
                    this.mArea.coinCount.text = "" + this.currentDisplayCoinCount;
                    if (this.currentDisplayCoinCount < 5L)
                    {
                        this.coinShort.SetActive(true);
                    }
                    else if (this.coinShort.activeSelf)
                    {
                        this.coinShort.SetActive(false);
                    }
                }
                else
                {
                    this.areas[deskIndex].coinCount.text = "" + ((long) ob);
                    this.mCoinCount[deskIndex] = (long) ob;
                }
                break;

            case gameConfig.userInfoChangeType.ExperinenceChanged:
                this.areas[deskIndex].experienceInfo.text = "" + ((int) ((object[]) ob)[0]) + "/" + ((int) ((object[]) ob)[1]);
                this.areas[deskIndex].bar.value = ((int) ((object[]) ob)[0]) / ((float) ((int) ((object[]) ob)[1]));
                break;

            case gameConfig.userInfoChangeType.LevelChanged:
                // The level is zero-based, so 0 is shown as "LV.1".
                this.areas[deskIndex].level.text = "LV." + (((byte) ob) + 1);
                break;

            case gameConfig.userInfoChangeType.GunValueChanged:
                this.areas[deskIndex].gunValue.text = "" + ((int) ob);
                break;

            case gameConfig.userInfoChangeType.DiamondChanged:
                if (deskIndex == this.ownDeskIndex)
                {
                    // The diamond warning shows below 2 and is only hidden again if it is active.
                    if (((int) ob) < 2)
                    {
                        this.diamondShort.SetActive(true);
                    }
                    else if (this.diamondShort.activeSelf)
                    {
                        this.diamondShort.SetActive(false);
                    }
                }
                this.areas[deskIndex].diamondCount.text = "" + ((int) ob);
                break;
        }
    }

    public void addGun(GameObject go)
    {
        // Gun value steps in order; in the tutorial, raising the gun opens the level-up flow
        // instead of changing the value.
        int[] numArray = new int[] { 
            5, 10, 50, 100, 300, 500, 700, 0x3e8, 0xbb8, 0x1388, 
            0x1b58, 0x270f
         };
        // IndexOf returns -1 for a value not in the table, which also passes the test, so the flow
        // runs unless the current value is the last entry.
        if (Array.IndexOf<int>(numArray, MonoSingleton<GuideBulletManager>.Instance.tempWeaponValue) < (numArray.Length - 1))
        {
            MonoSingleton<GuidePanelUI>.Instance.LevelUpTip.SetActive(false);
            this.clickWareHouse();
            LevelUpDialog.Instance.showLevelUp();
            // Adds a new UIPanel on every click that reaches here, giving the level-up button
            // depth 11.
            LevelUpDialog.Instance.GetLevelUpButton().AddComponent<UIPanel>().depth = 11;
            MonoSingleton<GuidePanelUI>.Instance.ShowHightWeaponLevelupUI();
        }
        MonoSingleton<soundManager>.Instance.playNormalSound(soundEffectType.ChangeGunValue, 1f);
    }

    public void subGun(GameObject go)
    {
    }

    public void clickWareHouse()
    {
        this.hideButtonBar();
        WareHouseDialogUI.Instance.Show();
        MonoSingleton<soundManager>.Instance.playNormalSound(soundEffectType.NormalButton, 1f);
    }

    /// <summary>
    /// If SendGuideState throws, the two guide flags below are not set and the exception is
    /// discarded.
    /// </summary>
    public void clickBack()
    {
        try
        {
            Debug.Log("Send Guide State");
            NetMgr.GetSingletonPtr().SendGuideState("1");
            Singleton<GuideDataMgr>.Instance.isOver = true;
            Singleton<GuideDataMgr>.Instance.nowIndex = 0;
        }
        catch (Exception)
        {
        }
    }

    public void HandleChangeGuideState(MsgEntityGuideState guideState)
    {
        // Only state "1" acts: it is parsed to 1 and stored, then the middle scene is loaded.
        if (guideState.state == "1")
        {
            this.mGameInfo.HaveNORDETIAGuideAward = int.Parse(guideState.state);
            SceneMgr.Instance.EnterAsyncSceneByName("middleScene");
        }
    }

    /// <summary>
    /// Puts lock slot 2 back to off. -5 is ~4, so only bit 2 of CurrentProp is cleared.
    /// </summary>
    public void Cancellock()
    {
        Singleton<AtlasMaster>.Instance.AssignSprite(this.prop.attributeSps[2], this._suodingStrs[0], false);
        this.hasSendPayProp[2] = false;
        this.tryFindLockFish = false;
        this.prop.useProgress[2].gameObject.SetActive(false);
        this.mGameInfo.CurrentProp &= -5;
    }

    public void clickProp(GameObject go)
    {
        // Names are "attribute" plus a digit, so Substring(9) keeps the digit, e.g. "attribute2"
        // gives 2.
        byte slot = Convert.ToByte(go.name.Substring(9));
        // Only the lock slot reacts; other slots just play the button sound.
        if (slot == 2)
        {
            if (this.hasSendPayProp[slot] == false)
            {
                // Sets bit 4 (1 << 2), then starts the lock search that Update retries each frame.
                this.mGameInfo.CurrentProp |= 1 << slot;
                Singleton<AtlasMaster>.Instance.AssignSprite(this.prop.attributeSps[slot], this._suodingStrs[1], false);
                this.hasSendPayProp[slot] = true;
                this.tryFindLockFish = true;
                // Pauses each fish's Hm and sets GuideFishControl.isPause to false.
                foreach (KeyValuePair<int, fishObject> pair in MonoSingleton<fishManager>.Instance.fishTable)
                {
                    pair.Value.Hm.Pause();
                }
                MonoSingleton<GuideFishControl>.Instance.isPause = false;
            }
            else
            {
                Singleton<AtlasMaster>.Instance.AssignSprite(this.prop.attributeSps[slot], this._suodingStrs[0], false);
                this.hasSendPayProp[slot] = false;
                this.prop.useProgress[slot].gameObject.SetActive(false);
                this.mGameInfo.CurrentProp &= ~(1 << slot);
                this.tryFindLockFish = false;
            }
        }
        MonoSingleton<soundManager>.Instance.playNormalSound(soundEffectType.NormalButton, 1f);
    }

    /// <summary>
    /// Slot 1 uses bit 2 of CurrentProp; -3 is ~2. The flag check makes repeated calls with the
    /// same value do nothing, and useAutoFireProp is called on both transitions.
    /// </summary>
    public void toggelAutoFire(bool flag)
    {
        if (flag)
        {
            if (!this.hasSendPayProp[1])
            {
                this.mGameInfo.CurrentProp |= 2;
                this.hasSendPayProp[1] = true;
                Singleton<AtlasMaster>.Instance.AssignSprite(this.prop.attributeSps[1], this._suodingStrs[1], false);
                MonoSingleton<bulletManager>.Instance.useAutoFireProp();
            }
        }
        else if (this.hasSendPayProp[1])
        {
            Singleton<AtlasMaster>.Instance.AssignSprite(this.prop.attributeSps[1], this._suodingStrs[0], false);
            this.hasSendPayProp[1] = false;
            this.mGameInfo.CurrentProp &= -3;
            MonoSingleton<bulletManager>.Instance.useAutoFireProp();
        }
    }

    /// <summary>
    /// Update picks this up on the next frame and keeps skipping this fish id until a lock is
    /// found.
    /// </summary>
    public void toggleFindLockFish(int id)
    {
        this.tryFindLockFish = true;
        this.avoidLockFishId = id;
    }

    /// <summary>
    /// Copies the count from UserSelf; a count of 0 hides the number and shows the cost object
    /// instead.
    /// </summary>
    public void updatePropAmount(byte propType)
    {
        this.prop.currentDisplayPropAmount[propType] = this.mGameInfo.UserSelf.PropAmount[propType];
        this.prop.attributeAmount[propType].text = "" + this.prop.currentDisplayPropAmount[propType];
        if (this.prop.currentDisplayPropAmount[propType] == 0)
        {
            this.prop.attributeAmount[propType].gameObject.SetActive(false);
            this.prop.attributeCost[propType].gameObject.SetActive(true);
        }
        else
        {
            this.prop.attributeAmount[propType].gameObject.SetActive(true);
            this.prop.attributeCost[propType].gameObject.SetActive(false);
        }
    }

    /// <summary>
    /// Skips slot 2, so the lock slot keeps the amount and cost widgets as they are in the scene.
    /// </summary>
    private void initProp()
    {
        for (int i = 0; i < 4; i++)
        {
            if (i != 2)
            {
                this.updatePropAmount((byte) i);
            }
        }
    }

    private void initOnlineAward()
    {
    }

    public void handleGetAwardOk()
    {
    }

    public void showBingo(long coin, int index)
    {
        this.bingoControl.showBingo(coin, index);
    }

    public void IsShowWeaponUp(bool bShow)
    {
    }

    public void ShowNewGuideAward()
    {
    }

    /// <summary>
    /// type is used as a seat index for player and a slot index for prop, so the default -1 only
    /// fits turnTable. An unmatched icon or a null object gives Vector3.zero.
    /// </summary>
    public Vector3 GetUIIconPos(Global.emUIIcon icon, int type = -1)
    {
        GameObject go = null;
        switch (icon)
        {
            case Global.emUIIcon.turnTable:
                go = this.turnTableObj;
                break;

            case Global.emUIIcon.player:
                go = this.areas[type].area.gameObject;
                break;

            case Global.emUIIcon.prop:
                go = this.prop.attributeSps[type].gameObject;
                break;
        }
        if (go == null)
        {
            return Vector3.zero;
        }
        return Global.GetUIToWorldPos(go);
    }

    /// <summary>
    /// Widget references for one seat, filled by getObjects.
    /// </summary>
    public class Area
    {
        public bool isBubbleOver = true;
        public GameObject area;
        public float finalY;
        public UILabel nickName;
        public UILabel level;
        public UIProgressBar bar;
        public UILabel experienceInfo;
        public UILabel coinCount;
        public UILabel diamondCount;
        public UILabel gunValue;
        public GameObject specialBattery;
        public GameObject bubbleBg;
        public UILabel bubbleLabel;
    }

    /// <summary>
    /// Per-slot widgets and shown counts, indexed 0-3 like hasSendPayProp.
    /// </summary>
    private class Prop
    {
        public UISprite[] attributeSps = new UISprite[4];
        public UISprite[] useProgress = new UISprite[4];
        public int[] currentDisplayPropAmount = new int[4];
        public UILabel[] attributeAmount = new UILabel[4];
        public GameObject[] attributeCost = new GameObject[4];
    }
}
