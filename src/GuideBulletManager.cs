/*
 * Drives the player's cannon in the guided tutorial and in normal play. It aims muzzles at touch
 * points or at locked fish, works out each shot's coin value, spawns pooled bullets, plays the
 * firing animation for each seat and swaps battery models. Touch input arrives through
 * pressBackCollider, dragBackCollider, clickBackCollider and releaseBackCollider, and ends in
 * handleNormalFire or normalLockFire. Those call handleSelfFireGuide or handleSelfFire depending
 * on the game state, and then createBullet and spawnBullet. The coroutines tempAutoFire, autoFire
 * and lockFire repeat shots every 1 / fireRate seconds, and the DOUBLE_ATTACK prop raises fireRate
 * by one. Per-seat arrays of length 4 hold muzzles, lock bars, locked fish ids and animators, and
 * Update, the coroutines and the handlers for other seats' messages all share them.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using MileZa.Net;
using net;
using System.Linq;

/// <summary>
/// Every per-seat array below has length 4, so any seat index passed to these methods must be in
/// 0–3.
/// </summary>
public class GuideBulletManager : MonoSingleton<GuideBulletManager>
{
    /// <summary>
    /// Read once when the field is initialised and used throughout for the prop bit flags, the
    /// battery type and the current game state.
    /// </summary>
    private gameInfo mGameInfo = gameInfo.getInstance();
    /// <summary>
    /// Copied into the byte ownDeskIndex in Awake, so changing it after Awake no longer moves the
    /// player's seat.
    /// </summary>
    public int tempownDeskIndex;
    private gameScene mGameScene;
    public Material[] sceneMaterials;
    public GameObject[] batteryPrefab;
    public Transform[] bulletPrefab;
    public Transform[] fishNetPrefab;
    public Transform[] specialBombParticlePrefab;
    public Camera mainCamera;
    public Camera uiCamera;
    public Camera GuideCamera;
    private GameObject bg;
    /// <summary>
    /// Start fills only seat 0; the other entries stay null.
    /// </summary>
    private lockBarObject[] lockBars = new lockBarObject[4];
    public lockBarObject[] LockBars
    {
        get
        {
            return lockBars;
        }
    }

    /// <summary>
    /// The z value of each muzzle's localEulerAngles is that seat's aim angle, in degrees clamped
    /// to [-90, 90]; setBattery parents the battery model under it.
    /// </summary>
    private Transform[] muzzles = new Transform[4];
    public Transform[] Muzzles
    {
        get
        {
            return muzzles;
        }
    }

    /// <summary>
    /// setBattery fills this entry; handleSomeoneFire ignores any seat whose entry is still null.
    /// </summary>
    private Animator[] gunAnimators = new Animator[4];
    private bool[] isRePlay = new bool[4];
    /// <summary>
    /// Muzzle-flash tweens, three slots per seat; only the MINI_GUN battery fills all three, and
    /// other batteries use at most slot 0.
    /// </summary>
    private TweenAlpha[,] gunFireTa = new TweenAlpha[4,3];
    /// <summary>
    /// 隐藏的子弹预制体
    /// </summary>
    private Dictionary<int,GameObject> _hideBulletPre = new Dictionary<int,GameObject>();

    /// <summary>
    /// True while a lock target drives this seat; it suppresses manual aiming and stops autoFire
    /// from running.
    /// </summary>
    public bool isLockFire = false;
    /// <summary>
    /// Set when a special battery is fitted on the player's own seat; the next handleNormalFire or
    /// the 30-second WaitForSpecialFire timeout consumes it.
    /// </summary>
    private bool _isWaitForSpecialFire = false;
    /// <summary>
    /// While true, clickBackCollider ignores clicks; DespawnSpecialBomb clears it once the special
    /// bomb effect for the player's own seat has gone.
    /// </summary>
    private bool _isSuperWeaponFiring = false;
    /// <summary>
    /// Incremented on every Update and wrapped back to 0 after reaching 99999.
    /// </summary>
    public int currentFrame = 0;
    public byte nextBulletColliderType = 0;
    private byte ownDeskIndex;
    /// <summary>
    /// Coin value of one shot; the three-bullet weapon type 4 costs three times this amount.
    /// </summary>
    private int currentGunValue;
    /// <summary>
    /// Lowest affordable threshold; below it the fire methods refuse to fire instead of falling
    /// back to a cheaper value.
    /// </summary>
    private int currentMinGunValue;
    /// <summary>
    /// For each seat, a fishManager.fishTable key, or -1 for no lock; Start sets only seat 0 to -1,
    /// and the others start at 0.
    /// </summary>
    private int[] lockFishId = new int[4];
    public int[] LockFishId
    {
        get
        {
            return lockFishId;
        }
    }

    /// <summary>
    /// Hold state for the background collider; pressTime counts the seconds held, so Update can
    /// switch to tempAutoFire after one fire interval.
    /// </summary>
    private bool isPressBg = false;
    private float pressTime = 0;
    /// <summary>
    /// Seconds since the last own shot; the fire methods reset it to 0. Its starting value of 1
    /// lets the first click pass the interval check whenever fireRate is above 1.
    /// </summary>
    private float fireDeltaTime = 1;
    public int CurrentGunValue
    {
        set
        {
            currentGunValue = value;
        }
    }

    public int CurrentMinGunValue
    {
        set
        {
            currentMinGunValue = value;
        }
    }

    /// <summary>
    /// Guards useAutoFireProp against starting a second autoFire coroutine; autoFire clears it when
    /// its loop ends.
    /// </summary>
    private bool isAutoFire = false;
    /// <summary>
    /// Next id handed to an own bullet; plusBulletId advances it and wraps it.
    /// </summary>
    private int mBulletId = 0;
    public int BulletId
    {
        get
        {
            return mBulletId;
        }
    }

    /// <summary>
    /// Set inside lockFire's loop and cleared when the loop exits, so changeLockFish starts
    /// lockFire only when none is running.
    /// </summary>
    private bool lockAutoFireRunning = false;
    private bool nowAutoFireStatue = false;
    protected override void Awake()
    {
        base.Awake();
        currentFrame = 0;
        nextBulletColliderType = 0;
        // The cast to byte wraps any value outside 0–255.
        ownDeskIndex = (byte)tempownDeskIndex;

        currentMinGunValue = tempMiniGunValue;
        currentGunValue = tempCurrentGunValue;

        //[2-3行，0-1列]在相反信道
        if (ownDeskIndex > 1)
        {
            // isReverse is set through the fishObject type, so it is static and affects every
            // fish; seats 2 and 3 turn it on.
            fishObject.isReverse = true;
        }
        else
        {
            fishObject.isReverse = false;
        }
    }

    void Start()
    {
        mGameScene = MonoSingleton<gameScene>.Instance;
        // Objects are found by scene path; if one is missing, Find returns null and the
        // GetComponent call that follows throws.
        uiCamera = GameObject.Find("UIGame2/Camera").GetComponent<Camera>();
        mainCamera = GameObject.Find("Main Camera").GetComponent<Camera>();
        GuideCamera = GameObject.Find("GuideCameras").GetComponent<Camera>();
        bg = uiCamera.transform.Find("backCollider").gameObject;
        // Only seat 0 is wired here, from "area0/muzzle" under the UI camera, together with its
        // lockBar child and a lock id of -1.
        muzzles[(int)0] = uiCamera.transform.Find("area0/muzzle");

        lockBars[(int)0] = muzzles[(int)0].transform.Find("lockBar").GetComponent<lockBarObject>();

        lockFishId[(int)0] = -1;
    }
    private bool tempAutoFireFlag = false;
    private bool tempAutoFireStartFlag = false;
    public int tempWeaponValue = 10;
    public int tempCoin = 10000;
    public int tempDiamond = 10000;
    public int tempMiniGunValue = 5;
    public int tempCurrentGunValue = 10;

    void Update()
    {
        // Accumulates even when no one is firing, so the next click after a pause always passes
        // the interval check.
        fireDeltaTime += Time.deltaTime;
        if (isPressBg)
        {
            // Holding counts only when neither the AUTO_FIRE prop nor a special battery is active;
            // in either of those cases the press is released at once.
            if ((mGameInfo.CurrentProp & (int)gameConfig.prop.AUTO_FIRE) == 0 && !Util.IsSpecialBattery(mGameInfo.CurrentSpecialBatteryType))
            {

                pressTime += Time.deltaTime;
                // The fire interval is 1 / fireRate; for example fireRate 4 gives 0.25 s, or 0.2 s
                // with DOUBLE_ATTACK, where the rate becomes 5.
                float tempWeaponInfo = Util.GetWeaponInfoById(mGameInfo.CurrentBatteryType).fireRate;
                if ((mGameInfo.CurrentProp & (int)gameConfig.prop.DOUBLE_ATTACK) != 0)
                {
                    tempWeaponInfo++;
                }

                // tempAutoFireStartFlag makes sure only one tempAutoFire starts per hold;
                // releaseBackCollider resets it.
                if (pressTime >= (1 / tempWeaponInfo) && tempAutoFireStartFlag == false)
                {
                    tempAutoFireStartFlag = true;
                    tempAutoFireFlag = true;
                    StartCoroutine(tempAutoFire());
                }

                //锁定炮台
                if (!isLockFire && (mGameInfo.CurrentProp & (int)gameConfig.prop.LOCK) == 0)
                {
                    // While held and not locked, the barrel follows Input.mousePosition every
                    // frame.
                    muzzles[(int)ownDeskIndex].transform.localEulerAngles = new Vector3(0, 0, caculateBatteryDirection(Input.mousePosition, ownDeskIndex));
                }
            }
            else
            {
                releaseBackCollider();
            }
        }

        // Post-increment comparison: when the counter reads 99999 it becomes 100000 and is then
        // reset, so the next frame sees 0.
        if (currentFrame++ == 99999)
        {
            currentFrame = 0;
        }

        // Each frame, every seat with a lock id that is still in fishTable turns toward the locked
        // fish's collider centre, projected to the screen through mainCamera.
        if (MonoSingleton<fishManager>.Instance != null)
        {
            Dictionary<int, fishObject> fishTable = MonoSingleton<fishManager>.Instance.fishTable;
            for (int i = 0; i < 4; i++)
            {
                if (lockFishId[i] > -1 && fishTable.ContainsKey(lockFishId[i]))
                {
                    Vector3 pos = fishTable[lockFishId[i]].transform.GetComponent<Collider>().bounds.center;
                    Vector2 screenPos = mainCamera.WorldToScreenPoint(pos);
                    float angel = caculateBatteryDirection(screenPos, i);
                    muzzles[i].transform.localEulerAngles = new Vector3(0, 0, angel);
                }
            }
        }
    }
    public void pressBackCollider()
    {
        // Under AUTO_FIRE the autoFire coroutine does the firing, so the press is ignored; past
        // this return, nowAutoFireStatue can only become true.
        if ((mGameInfo.CurrentProp & (int)gameConfig.prop.AUTO_FIRE) != 0)
        {
            return;
        }
        nowAutoFireStatue = (mGameInfo.CurrentProp & (int)gameConfig.prop.AUTO_FIRE) == 0 ? true : false;
        isPressBg = true;
        if (!isLockFire && (mGameInfo.CurrentProp & (int)gameConfig.prop.LOCK) == 0)
        {
            // Aims straight away at the NGUI touch position, so the first held frame already
            // points the right way.
            muzzles[(int)ownDeskIndex].transform.localEulerAngles = new Vector3(0, 0, caculateBatteryDirection(UICamera.currentTouch.pos, ownDeskIndex));
        }
    }
    public void useAutoFireProp()
    {
        // autoFire is started only when no lock target is active and it isn't already running.
        if (!isLockFire)
        {
            if (!isAutoFire)
            {
                isAutoFire = true;
                StartCoroutine(autoFire());
            }
        }
    }

    public void releaseBackCollider()
    {
        // Clearing tempAutoFireFlag ends tempAutoFire's loop the next time it wakes; clearing the
        // start flag lets the next hold start a fresh one.
        isPressBg = false;
        pressTime = 0;
        tempAutoFireFlag = false;
        tempAutoFireStartFlag = false;
    }

    public void dragBackCollider(GameObject go, Vector2 delta)
    {
        // Re-aims during a drag only while the press is active and no lock is in effect.
        if (isPressBg && !isLockFire && (mGameInfo.CurrentProp & (int)gameConfig.prop.LOCK) == 0)
        {
            muzzles[(int)ownDeskIndex].transform.localEulerAngles = new Vector3(0, 0, caculateBatteryDirection(UICamera.currentTouch.pos, ownDeskIndex));
        }
    }
    IEnumerator autoFire()
    {
        MonoSingleton<gameScene>.Instance.hideButtonBar();
        // The loop ends as soon as AUTO_FIRE is removed, a lock starts, the LOCK prop turns on or
        // coins run short; each shot uses the muzzle's current angle.
        while ((mGameInfo.CurrentProp & (int)gameConfig.prop.AUTO_FIRE) != 0 && !isLockFire && (mGameInfo.CurrentProp & (int)gameConfig.prop.LOCK) == 0 && isBulletEnough())
        {
            handleNormalFire();
            float tempWeaponInfo = Util.GetWeaponInfoById(mGameInfo.CurrentBatteryType).fireRate;
            if ((mGameInfo.CurrentProp & (int)gameConfig.prop.DOUBLE_ATTACK) != 0)
            {
                tempWeaponInfo++;
            }
            // The wait is recomputed on every pass, so changing battery or DOUBLE_ATTACK mid-loop
            // changes the rate for the next shot.
            yield return new WaitForSeconds(1 / tempWeaponInfo);
        }
        isPressBg = false;
        isAutoFire = false;
        pressTime = 0;
        // Turns the auto-fire toggle off when the loop stopped because displayed coins fell below
        // one shot's value.
        if (mGameInfo.GameScene.currentDisplayCoinCount < currentGunValue)
        {
            mGameInfo.GameScene.toggelAutoFire(false);
        }
    }
    /// <summary>
    /// 判断玩家子弹够不够
    /// 只检查了玩家自己的子弹，没检查其他几个玩家
    /// </summary>
    /// <returns></returns>
    private bool isBulletEnough()
    {
        // When Start found no gameScene instance, the check always passes and the coin check is
        // left to the fire method.
        if (mGameScene == null)
        {
            return true;
        }
        // Battery type 4 fires three bullets, so it needs three times the gun value; for example a
        // gun value of 10 needs 30 displayed coins.
        if (mGameInfo.CurrentBatteryType != 4)
        {
            return mGameInfo.GameScene.currentDisplayCoinCount >= currentGunValue;
        }
        else
        {
            return mGameInfo.GameScene.currentDisplayCoinCount >= currentGunValue * 3;
        }
    }
    IEnumerator tempAutoFire()
    {
        MonoSingleton<GuideScene>.Instance.hideButtonBar();
        // Runs until releaseBackCollider clears the flag; when coins are short it skips the shot
        // but keeps its timing. With the LOCK prop it fires through normalLockFire instead.
        while (tempAutoFireFlag)
        {
            if (isBulletEnough())
            {
                if ((mGameInfo.CurrentProp & (int)gameConfig.prop.LOCK) != 0)
                {
                    normalLockFire();
                }
                else
                {
                    handleNormalFire();
                }
            }
            float tempWeaponInfo = Util.GetWeaponInfoById(mGameInfo.CurrentBatteryType).fireRate;
            if ((mGameInfo.CurrentProp & (int)gameConfig.prop.DOUBLE_ATTACK) != 0)
            {
                tempWeaponInfo++;
            }

            yield return new WaitForSeconds(1 / tempWeaponInfo);
        }
    }
    public void clickBackCollider()
    {
        // Clicks are ignored while a special bomb from the player's own seat is still playing.
        if (_isSuperWeaponFiring) return;

        // Only the guided tutorial state is handled here; clicks in other states do nothing.
        if (mGameInfo.CurrentState == gameConfig.GameState.OnGuide)
        {
            MonoSingleton<GuideScene>.Instance.hideButtonBar();
            // && binds tighter than ||, so this reads as (coins ≥ value and type ≠ 4) or (type 4
            // and coins ≥ 3 × value).
            if (MonoSingleton<GuideScene>.Instance.currentDisplayCoinCount >= currentGunValue && MonoSingleton<GuideScene>.Instance.WeaponType[(int)ownDeskIndex] != 4 || MonoSingleton<GuideScene>.Instance.WeaponType[(int)ownDeskIndex] == 4 && MonoSingleton<GuideScene>.Instance.currentDisplayCoinCount >= currentGunValue * 3)
            {
                if ((mGameInfo.CurrentProp & (int)gameConfig.prop.LOCK) != 0)
                {
                    // With the LOCK prop, a click picks a new lock target instead of firing.
                    setLockFish();
                }
                else
                {
                    if (!isAutoFire)
                    {
                        muzzles[(int)ownDeskIndex].transform.localEulerAngles = new Vector3(0, 0, caculateBatteryDirection(UICamera.currentTouch.pos, ownDeskIndex));

                        float tempWeaponInfo = Util.GetWeaponInfoById(mGameInfo.CurrentBatteryType).fireRate;
                        if ((mGameInfo.CurrentProp & (int)gameConfig.prop.DOUBLE_ATTACK) != 0)
                        {
                            tempWeaponInfo++;
                        }
                        // Rate-limits manual clicks: with fireRate 2, more than 0.5 s must have
                        // passed since the last shot.
                        if (fireDeltaTime > 1 / tempWeaponInfo)
                        {
                            handleNormalFire();
                        }
                    }
                    else
                    {
                        muzzles[(int)ownDeskIndex].transform.localEulerAngles = new Vector3(0, 0, caculateBatteryDirection(UICamera.currentTouch.pos, ownDeskIndex));
                    }
                }

            }
            else
            {
                // When coins don't cover a shot, the click opens the shop.
                mGameScene.clickShop();
            }
        }
    }

    public void setLockFish()
    {
        // Casts from GuideCamera through the touch point, up to 820 units, using the camera's
        // culling mask as the layer mask. The first qualifying entry in the hit array is used.
        Vector3 cameraTouchPosition = UICamera.currentTouch.pos;
        RaycastHit[] hits;
        Ray ray = GuideCamera.ScreenPointToRay(cameraTouchPosition);
        hits = Physics.RaycastAll(ray, 820,  GuideCamera.cullingMask);
        if (hits.Length > 0)
        {
            for (int i = 0; i < hits.Length; i++)
            {
                // A hit counts if it carries fishObject directly or a FishHitCollider that refers
                // to its fish.
                if (hits[i].collider.GetComponent<fishObject>() != null || hits[i].collider.GetComponent<FishHitCollider>() != null)
                {
                    Vector3 hitPosition = mainCamera.WorldToScreenPoint(hits[i].collider.bounds.center);
                    fishObject fo = hits[i].collider.GetComponent<fishObject>();
                    if (fo == null)
                    {
                        fo = hits[i].collider.GetComponent<FishHitCollider>().fishO;
                    }

                    // The fish must be of a lockable type and its collider centre must be on
                    // screen through mainCamera; otherwise the next hit is tried.
                    if (IsCanLock(fo.Type) && mGameInfo.isFishInScreen(hitPosition))
                    {
                        int tempFishId = fo.Id;
                        // Retargeting an active lock: the flag convention matches handleLockFish,
                        // where 0 locks and 1 releases, so the old fish is released and the new
                        // one locked.
                        if (isLockFire)
                        {
                            int lastFishId = lockFishId[(int)ownDeskIndex];
                            lockFishId[(int)ownDeskIndex] = tempFishId;
                            MonoSingleton<fishManager>.Instance.toggleLockBar(ownDeskIndex, tempFishId, 0);
                            MonoSingleton<fishManager>.Instance.hanleLockFish(ownDeskIndex, lastFishId, 1);
                            MonoSingleton<fishManager>.Instance.hanleLockFish(ownDeskIndex, tempFishId, 0);

                            // In the tutorial, the first retarget swaps the change-fish tip for
                            // the kill-fish tip; the KillFishTips check makes this happen only
                            // once.
                            if (mGameInfo.CurrentState == gameConfig.GameState.OnGuide && !MonoSingleton<GuidePanelUI>.Instance.KillFishTips.activeSelf)
                            {
                                MonoSingleton<GuidePanelUI>.Instance.ChangFishTips.SetActive(false);
                                MonoSingleton<GuidePanelUI>.Instance.KillFishTips.SetActive(true);
                                MonoSingleton<GuidePanelUI>.Instance.SetMaskOnShot();
                            }

                            muzzles[(int)ownDeskIndex].transform.localEulerAngles = new Vector3(0, 0, caculateBatteryDirection(hitPosition, ownDeskIndex));
                        }
                        else
                        {
                            // A first lock marks the seat as locked and starts lockFire, which
                            // keeps firing while the LOCK prop is set.
                            MonoSingleton<fishManager>.Instance.hanleLockFish(ownDeskIndex, tempFishId, 0);
                            MonoSingleton<fishManager>.Instance.toggleLockBar(ownDeskIndex, tempFishId, 0);
                            lockFishId[(int)ownDeskIndex] = tempFishId;
                            isLockFire = true;
                            muzzles[(int)ownDeskIndex].transform.localEulerAngles = new Vector3(0, 0, caculateBatteryDirection(hitPosition, ownDeskIndex));
                            StartCoroutine(lockFire());
                        }
                        // Only one fish is locked per click, even when several hits qualify.
                        break;
                    }
                }
            }
        }
        else
        {
            // An empty raycast fires one shot at the existing lock, if there is one; hits with no
            // lockable fish do nothing.
            normalLockFire();
        }
    }

    public bool IsCanLock(int type)
    {
        // Fish types 0, 1 and 21 can't be locked; every other type can.
        if (type == 0 || type == 1 || type == 21)
        {
            return false;
        }
        return true;

    }

    public bool changeLockFish(int id)
    {
        Dictionary<int, fishObject> fishTable = MonoSingleton<fishManager>.Instance.fishTable;
        // fishManager chooses the target for the given id; if it returns null, the lock state is
        // left untouched and false is returned.
        fishObject fish = MonoSingleton<fishManager>.Instance.findLockNeedFish(id);
        if (fish != null)
        {
            int tempFishId = fish.Id;
            Vector3 pos = fishTable[tempFishId].transform.GetComponent<Collider>().bounds.center;
            Vector2 hitPosition = mainCamera.WorldToScreenPoint(pos);
            if (!isLockFire)
            {
                isLockFire = true;
            }
            lockFishId[(int)ownDeskIndex] = tempFishId;
            MonoSingleton<fishManager>.Instance.toggleLockBar(ownDeskIndex, tempFishId, 0);
            muzzles[(int)ownDeskIndex].transform.localEulerAngles = new Vector3(0, 0, caculateBatteryDirection(hitPosition, ownDeskIndex));
            // lockFire is not restarted while one is already running, because the running loop
            // rereads lockFishId on every pass.
            if (!lockAutoFireRunning)
            {
                StartCoroutine(lockFire());
            }
            MonoSingleton<fishManager>.Instance.hanleLockFish(ownDeskIndex, tempFishId, 0);
            return true;
        }
        return false;
    }

    public void handleSomeoneFire(MsgEntityFapaoOther fireInfo)
    {
        // A seat with no battery fitted has no animator, and its shots are ignored.
        if (gunAnimators[(int)fireInfo.zuoweihao] == null)
        {
            return;
        }
        // For a locked shot, the muzzle angle that Update keeps pointed at the fish is used;
        // otherwise the angle comes from the first paodans entry and is applied to the muzzle.
        if (fireInfo.lockfish == 1)
        {
            createBullet(muzzles[(int)fireInfo.zuoweihao].transform.localEulerAngles.z, fireInfo.zuoweihao, fireInfo.paovalue, true, -1);
        }
        else
        {
            muzzles[(int)fireInfo.zuoweihao].transform.localEulerAngles = new Vector3(0, 0, fireInfo.paodans[0].pos);
            createBullet(fireInfo.paodans[0].pos, fireInfo.zuoweihao, fireInfo.paovalue, false, -1);
        }
        // The seat's animation coroutine was started by name, so it is stopped by the same name
        // and restarted from the beginning.
        StopCoroutine("fireAnimation_" + fireInfo.zuoweihao);
        StartCoroutine("fireAnimation_" + fireInfo.zuoweihao);
        // Hides the battery's preloaded bullet object (set for special batteries in setBattery)
        // once it has fired.
        if (_hideBulletPre.ContainsKey((int)fireInfo.zuoweihao) && _hideBulletPre[(int)fireInfo.zuoweihao] != null)
        {
            _hideBulletPre[(int)fireInfo.zuoweihao].SetActive(false);
        }
    }

    public void handleNormalFire()
    {
        // The first normal shot after a special battery is fitted cancels the 30-second timer and
        // blocks clicks until the bomb effect ends.
        if (_isWaitForSpecialFire)
        {
            _isWaitForSpecialFire = false;
            _isSuperWeaponFiring = true;
            StopCoroutine("WaitForSpecialFire");
        }

        // Fires along the muzzle's current z angle, wherever input or a lock last left it.
        float angel = muzzles[(int)ownDeskIndex].transform.localEulerAngles.z;
        if (mGameInfo.CurrentState == gameConfig.GameState.OnGuide)
        {
            handleSelfFireGuide(angel);
        }
        else
        {
            handleSelfFire(angel);
        }
    }

    public bool handleSelfFireGuide(float angel, bool isLock = false)
    {
        // Starts at 10; if the fallback search below finds no affordable entry for a non-type-4
        // weapon, the shot keeps this value.
        int value = 10;
        int fireValue = MonoSingleton<GuideScene>.Instance.WeaponType[(int)ownDeskIndex] == 4 ? currentGunValue * 3 : currentGunValue;
        // Special batteries fire with value 0.
        if (Util.IsSpecialBattery(mGameInfo.CurrentSpecialBatteryType))
        {
            value = 0;
        }
        else
        {
            // Falling back: the table row for the seat's weapon is searched from index 11 down to
            // the first entry the coins cover. For example, with coins 25 and gun value 30, the
            // first entry ≤ 25 is used; type 4 compares entry × 3.
            if (MonoSingleton<GuideScene>.Instance.currentDisplayCoinCount >= fireValue)
            {
                value = currentGunValue;
            }
            else if (MonoSingleton<GuideScene>.Instance.WeaponType[(int)ownDeskIndex] == 4)
            {
                if (MonoSingleton<GuideScene>.Instance.currentDisplayCoinCount >= currentMinGunValue * 3)
                {
                    for (int i = 11; i >= 0; i--)
                    {
                        int weaponValue = gameConfig.GameData.WeaponGunValue[MonoSingleton<GuideScene>.Instance.WeaponType[(int)ownDeskIndex], i];
                        if (weaponValue * 3 <= MonoSingleton<GuideScene>.Instance.currentDisplayCoinCount)
                        {
                            value = weaponValue;
                            break;
                        }
                    }
                }
                else
                {
                    return false;
                }
            }
            else if (MonoSingleton<GuideScene>.Instance.currentDisplayCoinCount >= currentMinGunValue)
            {
                for (int i = 11; i >= 0; i--)
                {
                    int weaponValue = gameConfig.GameData.WeaponGunValue[MonoSingleton<GuideScene>.Instance.WeaponType[(int)ownDeskIndex], i];
                    if (weaponValue <= MonoSingleton<GuideScene>.Instance.currentDisplayCoinCount)
                    {
                        value = weaponValue;
                        break;
                    }
                }
            }
            else
            {
                return false;
            }
        }

        // This check applies only in the OnGame state, and nothing here deducts coins, so tutorial
        // shots are free.
        long checkValue = MonoSingleton<GuideScene>.Instance.WeaponType[(int)ownDeskIndex] == 4 ? 3 * value : value;
        if (mGameInfo.CurrentState == gameConfig.GameState.OnGame && mGameInfo.UserSelf.CoinCount < checkValue)
        {
            return false;
        }
        StopCoroutine("fireAnimation_" + ownDeskIndex);
        StartCoroutine("fireAnimation_" + ownDeskIndex);
        fireDeltaTime = 0;

        // The id is taken before incrementing. createBullet gives a type-4 spread bulletId,
        // bulletId + 1 and bulletId + 2.
        int bulletId = mBulletId;
        plusBulletId();
        createBullet(angel, ownDeskIndex, value, isLock, bulletId);
        if (Util.IsSpecialBattery(mGameInfo.CurrentSpecialBatteryType))
        {
            value = 0;
            // createMinaPaoDan also advances mBulletId twice more when the seat's weapon is
            // MINI_GUN.
            CBall[] miniPaoDan = createMinaPaoDan(angel, bulletId, mGameInfo.CurrentSpecialBatteryType);
        }
        if (_hideBulletPre.ContainsKey((int)ownDeskIndex) && _hideBulletPre[(int)ownDeskIndex] != null)
        {
            _hideBulletPre[(int)ownDeskIndex].SetActive(false);
        }
        // The fire sound is chosen by the seat's weapon type.
        MonoSingleton<soundManager>.Instance.playFireSound(MonoSingleton<GuideScene>.Instance.WeaponType[(int)ownDeskIndex]);
        return true;
    }

    public bool handleSelfFire(float angel, bool isLock = false)
    {
        // Same value selection as handleSelfFireGuide, but against gameScene's displayed coins,
        // and here an unaffordable search leaves the value at 0.
        int value = 0;
        int fireValue = mGameScene.WeaponType[(int)ownDeskIndex] == 4 ? currentGunValue * 3 : currentGunValue;
        if (Util.IsSpecialBattery(mGameInfo.CurrentSpecialBatteryType))
        {
            value = 0;
        }
        else
        {
            if (mGameInfo.GameScene.currentDisplayCoinCount >= fireValue)
            {
                value = currentGunValue;
            }
            else if (mGameScene.WeaponType[(int)ownDeskIndex] == 4)
            {
                if (mGameInfo.GameScene.currentDisplayCoinCount >= currentMinGunValue * 3)
                {
                    for (int i = 11; i >= 0; i--)
                    {
                        int weaponValue = gameConfig.GameData.WeaponGunValue[mGameScene.WeaponType[(int)ownDeskIndex], i];
                        if (weaponValue * 3 <= mGameInfo.GameScene.currentDisplayCoinCount)
                        {
                            value = weaponValue;
                            break;
                        }
                    }
                }
                else
                {
                    return false;
                }
            }
            else if (mGameInfo.GameScene.currentDisplayCoinCount >= currentMinGunValue)
            {
                for (int i = 11; i >= 0; i--)
                {
                    int weaponValue = gameConfig.GameData.WeaponGunValue[mGameScene.WeaponType[(int)ownDeskIndex], i];
                    if (weaponValue <= mGameInfo.GameScene.currentDisplayCoinCount)
                    {
                        value = weaponValue;
                        break;
                    }
                }
            }
            else
            {
                return false;
            }
        }

        // The real charge is value, or 3 × value for type 4; for example a value of 10 on type 4
        // charges 30. The shot is refused if the player's own CoinCount is below it.
        long checkValue = mGameScene.WeaponType[(int)ownDeskIndex] == 4 ? 3 * value : value;
        if (mGameInfo.UserSelf.CoinCount < checkValue)
            return false;

        StopCoroutine("fireAnimation_" + ownDeskIndex);
        StartCoroutine("fireAnimation_" + ownDeskIndex);
        fireDeltaTime = 0;

        // Coins are deducted and the seat display updated with the negative amount before the
        // bullet spawns.
        mGameInfo.UserSelf.CoinCount -= checkValue;
        mGameInfo.GameScene.updateUserInfo(ownDeskIndex, gameConfig.userInfoChangeType.CoinChanged, -checkValue);

        int bulletId = mBulletId;
        plusBulletId();
        createBullet(angel, ownDeskIndex, value, isLock, bulletId);
        // Special batteries report value 0 to the server, with the ball entries tagged by battery
        // type; normal shots send the chosen value and untyped balls. The lock flag is sent as 1
        // or 0.
        if (Util.IsSpecialBattery(mGameInfo.CurrentBatteryType))
        {
            value = 0;
            CBall[] miniPaoDan = createMinaPaoDan(angel, bulletId, mGameInfo.CurrentBatteryType);
            NetMgr.GetSingletonPtr().SendFaPao(mGameInfo.UserGameInfo.TableId, ownDeskIndex, 0, (byte)miniPaoDan.Length, miniPaoDan, isLock ? 1 : 0);
        }
        else
        {
            CBall[] miniPaoDan = createMinaPaoDan(angel, bulletId);
            NetMgr.GetSingletonPtr().SendFaPao(mGameInfo.UserGameInfo.TableId, ownDeskIndex, value, (byte)miniPaoDan.Length, miniPaoDan, isLock ? 1 : 0);
        }
        if (_hideBulletPre.ContainsKey((int)ownDeskIndex) && _hideBulletPre[(int)ownDeskIndex] != null)
        {
            _hideBulletPre[(int)ownDeskIndex].SetActive(false);
        }
        MonoSingleton<soundManager>.Instance.playFireSound(mGameScene.WeaponType[(int)ownDeskIndex]);
        return true;
    }

    private Vector3 caculateBulletStartPos(byte deskIndex, int bulletIndex)
    {
        Vector3 pos;
        float y = 0;
        // The guide scene supplies the weapon type when there is no gameScene.
        if (mGameScene == null)
        {
            y = Util.GetWeaponInfoById(MonoSingleton<GuideScene>.Instance.WeaponType[(int)deskIndex]).BulletRelativeMuzzlePos;
        }
        else
        {
            y = Util.GetWeaponInfoById(mGameScene.WeaponType[(int)deskIndex]).BulletRelativeMuzzlePos;
        }
        // Index 1 is the centre of the barrel tip; index 0 is offset 40 units left and 10 down;
        // any other index, 2 for a spread, is offset 40 right and 10 down.
        if (bulletIndex == 1)
        {
            pos = muzzles[(int)deskIndex].transform.TransformPoint(new Vector3(0, y, 0));
        }
        else if (bulletIndex == 0)
        {
            pos = muzzles[(int)deskIndex].transform.TransformPoint(new Vector3(-40, y - 10, 0));
        }
        else
        {
            pos = muzzles[(int)deskIndex].transform.TransformPoint(new Vector3(40, y - 10, 0));
        }

        // Moves from UI space to game space: the UI point is projected to the screen, then
        // unprojected through mainCamera 20 units deeper than its screen z.
        Vector3 p = uiCamera.WorldToScreenPoint(pos);

        return mainCamera.ScreenToWorldPoint(p + Vector3.forward * 20);
    }

    public float caculateBatteryDirection(Vector3 touchPos, int deskIndex)
    {
        Transform muzz = muzzles[deskIndex];
        Vector3 muzzPos = UICamera.currentCamera.WorldToScreenPoint(muzz.position);
        // The angle comes from the dx / dy slope. For example, a touch 100 px right of and 100 px
        // above the muzzle gives atan(1) = 45°, negated to -45. When dy is 0 the float division
        // gives infinity and atan returns ±90°.
        float x = (touchPos.x - muzzPos.x) / (touchPos.y - muzzPos.y);
        float r = Mathf.Atan(x);
        float dir = r * 180 / 3.14159f;
        dir = -dir;

        // The bottom seats (0–1) and the top seats (2–3) face opposite ways, so a point behind a
        // barrel is flipped by 180°; which side counts as behind depends on whether the player's
        // own seat is at the bottom or the top.
        if (ownDeskIndex <= 1)
        {
            if (deskIndex <= 1 && touchPos.y < muzzPos.y)
            {
                if (touchPos.x < muzzPos.x)
                {
                    dir = dir + 180;
                }
                else
                {
                    dir = dir - 180;
                }

            }
            else if (deskIndex > 1 && touchPos.y > muzzPos.y)
            {
                if (touchPos.x < muzzPos.x)
                {
                    dir = dir - 180;
                }
                else
                {
                    dir = dir + 180;
                }
            }
        }
        else
        {
            if (deskIndex > 1 && touchPos.y < muzzPos.y)
            {
                if (touchPos.x < muzzPos.x)
                {
                    dir = dir + 180;
                }
                else
                {
                    dir = dir - 180;
                }

            }
            else if (deskIndex <= 1 && touchPos.y > muzzPos.y)
            {
                if (touchPos.x < muzzPos.x)
                {
                    dir = dir - 180;
                }
                else
                {
                    dir = dir + 180;
                }
            }
        }
        // The clamp means a point behind the cannon pins it sideways: seat 0 touched 100 px left
        // of and 50 px below the muzzle gives -63.4 + 180 = 116.6, which is clamped to 90.
        if (dir >= 90)
        {
            dir = 90;
        }
        else if (dir <= -90)
        {
            dir = -90;
        }

        return dir;
    }

    private void createBullet(float angel, byte deskIndex, int value, bool isLock, int bulletId)
    {
        if (mGameInfo.CurrentState == gameConfig.GameState.OnGuide)
        {
            if (MonoSingleton<GuideScene>.Instance.WeaponType[(int)deskIndex] == 4)
            {
                // Type 4 fans out three bullets at angel + 10, angel and angel - 10, with start
                // indices 0, 1 and 2 matching the left, centre and right offsets.
                for (int i = 0; i < 3; i++)
                {
                    float tempAngel = angel + (1 - i) * 10;
                    spawnBullet(tempAngel, deskIndex, value, isLock, bulletId + i, i);
                }
            }
            else
            {
                spawnBullet(angel, deskIndex, value, isLock, bulletId);
            }
        }
        else
        {
            // Outside the tutorial, mGameScene supplies the weapon type, so a gameScene instance
            // must exist.
            if (mGameScene.WeaponType[(int)deskIndex] == 4)
            {
                for (int i = 0; i < 3; i++)
                {
                    float tempAngel = angel + (1 - i) * 10;
                    spawnBullet(tempAngel, deskIndex, value, isLock, bulletId + i, i);
                }
            }
            else
            {
                spawnBullet(angel, deskIndex, value, isLock, bulletId);
            }
        }
    }

    private void spawnBullet(float angel, byte deskIndex, int value, bool isLock, int bulletId, int bulletIndex = 1, int ItemId = -1, float bombSpeed = -1, float disTime = -1)
    {
        Quaternion rotation = new Quaternion();
        Vector3 dir = Vector3.forward;
        // type is fixed at 0, so the bullet prefab and speed always come from weapon 0, whatever
        // the seat's weapon.
        int type = 0;
        Transform bullet = PathologicalGames.PoolManager.Pools["bulletPool"].Spawn(GetBulletPrefab(type));

        bullet.localEulerAngles = new Vector3(90, 0, angel);
        // Top seats fire the opposite way, so the direction is reversed and the sprite turned by
        // 180°.
        if (deskIndex > 1)
        {
            dir = -dir;
            bullet.localEulerAngles = new Vector3(90, 0, angel + 180);
        }
        // Turns forward around the Y axis by -angel, so the barrel's z angle on screen matches the
        // heading on the game plane.
        rotation.eulerAngles = new Vector3(0, -angel, 0);
        dir = rotation * dir;
        bullet.position = caculateBulletStartPos(deskIndex, bulletIndex);

        float tempSpeed = Util.GetWeaponInfoById(type).BulletBaseSpeed;
        // The bullet carries the seat's current lock id so a locked shot knows its target.
        bullet.GetComponent<bulletObject>().Init(dir.normalized, tempSpeed, value, deskIndex, isLock, lockFishId[(int)deskIndex], type, bulletId, disTime);
    }

    private void resetFireAnimationToBegin(int index)
    {
        for (int i = 0; i < 3; i++)
        {
            // Each flash snaps to alpha 0 and fades to 1 over 0.1 s; gunFireAnimation then fades
            // it back out.
            TweenAlpha ta = gunFireTa[index, i];
            if (ta != null)
            {
                ta.alpha = 0;
                TweenAlpha.Begin(ta.gameObject, 0.1f, 1f);
            }
        }
        StartCoroutine(gunFireAnimation(index));
        if (gunAnimators[index] != null)
        {
            // Restarts the "fapao" state from time 0, and Update(0) applies it in this frame.
            gunAnimators[index].Play(Animator.StringToHash("Base Layer.fapao"), 0, 0);
            gunAnimators[index].Update(0);
        }
    }
    IEnumerator gunFireAnimation(int index)
    {
        // Waits for the 0.1 s fade-in before fading the flashes back out.
        yield return new WaitForSeconds(0.1f);
        for (int i = 0; i < 3; i++)
        {
            TweenAlpha ta = gunFireTa[index, i];
            if (ta != null)
                TweenAlpha.Begin(ta.gameObject, 0.1f, 0f);
        }
    }

    /// <summary>
    /// 位置0射击的时候，枪口特效激活
    /// </summary>
    /// <returns></returns>
    IEnumerator fireAnimation_0()
    {
        int index = 0;
        resetFireAnimationToBegin(index);
        // Waits each frame until the "fapao" clip has played once, then returns the animator to
        // its "wait" state.
        while (gunAnimators[index].GetCurrentAnimatorStateInfo(0).normalizedTime < 1)
        {
            yield return null;
        }
        gunAnimators[index].Play(Animator.StringToHash("Base Layer.wait"));
    }

    /// <summary>
    /// 位置1射击的时候，枪口特效激活
    /// </summary>
    /// <returns></returns>
    IEnumerator fireAnimation_1()
    {
        int index = 1;
        resetFireAnimationToBegin(index);
        // Same wait as seat 0: the coroutine ends when "fapao" finishes and "wait" is played.
        while (gunAnimators[index].GetCurrentAnimatorStateInfo(0).normalizedTime < 1)
        {
            yield return null;
        }
        gunAnimators[index].Play(Animator.StringToHash("Base Layer.wait"));
    }

    /// <summary>
    /// 位置2射击的时候，枪口特效激活
    /// </summary>
    /// <returns></returns>
    IEnumerator fireAnimation_2()
    {
        int index = 2;

        resetFireAnimationToBegin(index);
        // Identical to the other seats except for the index; the method name must match the
        // "fireAnimation_" + seat string used to start it.
        while (gunAnimators[index].GetCurrentAnimatorStateInfo(0).normalizedTime < 1)
        {
            yield return null;
        }
        gunAnimators[index].Play(Animator.StringToHash("Base Layer.wait"));
    }

    /// <summary>
    /// 位置3射击的时候，枪口特效激活
    /// </summary>
    /// <returns></returns>
    IEnumerator fireAnimation_3()
    {
        int index = 3;

        resetFireAnimationToBegin(index);
        // Depends on gunAnimators[3] being set, which setBattery does for this seat.
        while (gunAnimators[index].GetCurrentAnimatorStateInfo(0).normalizedTime < 1)
        {
            yield return null;
        }
        gunAnimators[index].Play(Animator.StringToHash("Base Layer.wait"));
    }

    public void handleSomeoneQuit(int index)
    {
        // Drops the departed seat's lock and stops its named animation coroutine.
        lockFishId[index] = -1;
        StopCoroutine("fireAnimation_" + index);
    }

    public void gunFireTweenEnd()
    {
        // Reads UITweener.current, so it has meaning only when called as a tween's finish
        // callback; it rewinds the tween and hides its object.
        UITweener tw = UITweener.current;
        tw.ResetToBeginning();
        tw.gameObject.SetActive(false);
    }

    public void normalLockFire()
    {
        Dictionary<int, fishObject> fishTable = MonoSingleton<fishManager>.Instance.fishTable;
        int fishId = -1;
        // A lock id of -1 or a fish that has gone is not in fishTable, and then nothing fires.
        fishId = lockFishId[(int)ownDeskIndex];
        if (fishTable.ContainsKey(fishId))
        {
            Vector3 pos = fishTable[fishId].transform.GetComponent<Collider>().bounds.center;
            Vector2 screenPos = mainCamera.WorldToScreenPoint(pos);
            if (fishTable.ContainsKey(fishId))
            {
                float angel = caculateBatteryDirection(screenPos, ownDeskIndex);
                float tempWeaponInfo = Util.GetWeaponInfoById(mGameInfo.CurrentBatteryType).fireRate;
                if ((mGameInfo.CurrentProp & (int)gameConfig.prop.DOUBLE_ATTACK) != 0)
                {
                    tempWeaponInfo++;
                }
                // Fires one locked shot only when the interval since the last shot has passed,
                // using the state-matching fire method.
                if (fireDeltaTime > 1 / tempWeaponInfo)
                {
                    if (mGameInfo.CurrentState == gameConfig.GameState.OnGame)
                    {
                        handleSelfFire(angel, true);
                    }
                    if (mGameInfo.CurrentState == gameConfig.GameState.OnGuide)
                    {
                        handleSelfFireGuide(angel, true);
                    }
                }
            }
        }
    }

    public IEnumerator lockFire()
    {
        Dictionary<int, fishObject> fishTable = MonoSingleton<fishManager>.Instance.fishTable;
        int fishId = -1;
        int highFishID = -1;
        // Loops while the LOCK prop is set; lockFishId is reread on every pass so setLockFish and
        // changeLockFish can retarget without restarting the coroutine.
        while ((mGameInfo.CurrentProp & (int)gameConfig.prop.LOCK) != 0)
        {
            lockAutoFireRunning = true;
            fishId = lockFishId[(int)ownDeskIndex];

            if (fishTable.ContainsKey(fishId))
            {
                if (mGameInfo.CurrentState == gameConfig.GameState.OnGuide)
                {
                    // Tutorial-only hints: once the guide has gone past step 5 with tip 2 showing,
                    // the locked fish is highlighted and an arrow shown.
                    if (Singleton<GuideDataMgr>.Instance.nowIndex > 5 && MonoSingleton<GuidePanelUI>.Instance.isShowTips2)
                    {
                        StartCoroutine(Singleton<GuideDataMgr>.Instance.GetFish(fishTable[fishId].transform, true));
                        MonoSingleton<GuidePanelUI>.Instance.ShowAngel(1580);
                    }

                    if (MonoSingleton<GuidePanelUI>.Instance.isShowOtherfish)
                    {
                        foreach (KeyValuePair<int, fishObject> alfish in fishTable)
                        {
                            // The candidate is the smallest fishTable id other than the locked
                            // one; for example, with keys {3, 7, 9} and 3 locked it is 7, and with
                            // 7 locked it is 3.
                            List<int> k = fishTable.Keys.ToList();
                            k.Sort();
                            if (k.Count < 2)
                            {
                                break;
                            }
                            highFishID = k[0] == fishId ? k[1] : k[0];
                            Vector3 pos = fishTable[highFishID].transform.GetComponent<Collider>().bounds.center;
                            Vector2 screenPos = mainCamera.WorldToScreenPoint(pos);
                            // The hint moves to the other fish only if that fish is on screen;
                            // isShowOtherfish is then cleared so this runs once.
                            if (mGameInfo.isFishInScreen(screenPos))
                            {
                                StartCoroutine(GuideDataMgr.Instance.GetFish(fishTable[highFishID].transform, true));
                                Singleton<GuideDataMgr>.Instance.setIconOnFish(highFishID);
                                StartCoroutine(GuideDataMgr.Instance.GetFish(fishTable[fishId].transform, false));
                                StartCoroutine(GuideDataMgr.Instance.GetFish(fishTable[fishId].transform.Find("targetFrame"), false));
                                MonoSingleton<GuidePanelUI>.Instance.isShowOtherfish = false;
                                break;
                            }
                        }

                    }
                }
                Vector3 pos1 = fishTable[fishId].transform.GetComponent<Collider>().bounds.center;
                Vector2 screenPos1 = mainCamera.WorldToScreenPoint(pos1);
                if (mGameInfo.isFishInScreen(screenPos1))
                {
                    // In play, locked shots fire automatically only with AUTO_FIRE and enough
                    // displayed coins; a shortfall switches the auto-fire toggle off.
                    if (gameInfo.getInstance().CurrentState == gameConfig.GameState.OnGame)
                    {
                        float angel = caculateBatteryDirection(screenPos1, ownDeskIndex);
                        if ((mGameInfo.CurrentProp & (int)gameConfig.prop.AUTO_FIRE) != 0 && mGameInfo.GameScene.currentDisplayCoinCount >= currentGunValue)
                        {
                            handleSelfFire(angel, true);
                        }
                        else if (mGameInfo.GameScene.currentDisplayCoinCount < currentGunValue)
                        {
                            mGameInfo.GameScene.toggelAutoFire(false);
                        }
                    }
                    else
                    {
                        MonoSingleton<GuideScene>.Instance.toggelAutoFire(false);
                    }
                }
            }
            else
            {
                // The locked fish has left fishTable, so locking ends even if the LOCK prop is
                // still set.
                break;
            }
            float tempWeaponInfo = Util.GetWeaponInfoById(mGameInfo.CurrentBatteryType).fireRate;
            if ((mGameInfo.CurrentProp & (int)gameConfig.prop.DOUBLE_ATTACK) != 0)
            {
                tempWeaponInfo++;
            }

            yield return new WaitForSeconds(1 / tempWeaponInfo);
        }
        // Cleanup after the loop: the lock flags are cleared and autoFire resumes if that prop is
        // still on.
        lockAutoFireRunning = false;
        isLockFire = false;
        if ((mGameInfo.CurrentProp & (int)gameConfig.prop.AUTO_FIRE) != 0)
        {
            useAutoFireProp();
        }

        if (mGameInfo.CurrentState == gameConfig.GameState.OnGame)
        {
            // Tells the server the lock on the last fish id is released (flag 1) during play.
            NetMgr.GetSingletonPtr().SendLockFish(mGameInfo.UserGameInfo.TableId, ownDeskIndex, fishId, 1);
        }

        if (fishTable.ContainsKey(lockFishId[(int)ownDeskIndex]))
        {
            lockFishId[(int)ownDeskIndex] = -1;
            MonoSingleton<fishManager>.Instance.hanleLockFish(ownDeskIndex, fishId, 1);
        }

        lockFishId[(int)ownDeskIndex] = -1;
    }

    /// <summary>
    /// Applies a lock message for any seat: flag 0 stores the fish id, and any other flag clears
    /// the lock to -1.
    /// </summary>
    public void handleLockFish(int deskIndex, int fishId, int flag)
    {
        if (flag == 0)
        {
            lockFishId[deskIndex] = fishId;
        }
        else
        {
            lockFishId[deskIndex] = -1;
        }
    }

    public void setBattery(int deskIndex, int batteryIndex)
    {
        if (mGameInfo.CurrentState == gameConfig.GameState.OnGuide)
        {
            // In the tutorial, the muzzle is moved under the guide scene's holder for this battery
            // and the seat's weapon type is recorded.
            muzzles[deskIndex].parent = MonoSingleton<GuideScene>.Instance.GetMuzzlesParent(deskIndex, batteryIndex);
            MonoSingleton<GuideScene>.Instance.WeaponType[deskIndex] = batteryIndex;

        }
        muzzles[deskIndex].transform.localEulerAngles = new Vector3(0, 0, 0);

        Transform child = null;
        // Removes the old model by name; it is replaced below with a new child also named
        // "battery".
        for (int i = 0; i < muzzles[deskIndex].childCount; i++)
        {
            child = muzzles[deskIndex].GetChild(i);
            if (child.name == "battery")
            {
                Destroy(child.gameObject);
            }
        }
        GameObject battery = GetBatterGO(batteryIndex);
        battery.name = "battery";

        gunAnimators[deskIndex] = battery.GetComponent<Animator>();
        // Slots 1 and 2 are cleared; each case then fills slot 0, all three slots for MINI_GUN, or
        // the hidden bullet object for special batteries.
        gunFireTa[deskIndex, 1] = gunFireTa[deskIndex, 2] = null;
        switch (batteryIndex)
        {
            case (int)gameConfig.weaponType.BASIC:
                gunFireTa[deskIndex, 0] = battery.transform.Find("paoguan/paotongparent/paotong/gunFire").GetComponent<TweenAlpha>();
                break;
            case (int)gameConfig.weaponType.SPREAD:
                gunFireTa[deskIndex, 0] = battery.transform.Find("paotong/paoguan/paoguangunFire").GetComponent<TweenAlpha>();
                break;
            case (int)gameConfig.weaponType.MACHINE_GUN:
                gunFireTa[deskIndex, 0] = battery.transform.Find("paotong/paotong/gunFire").GetComponent<TweenAlpha>();
                break;
            case (int)gameConfig.weaponType.TORPEDO:
                gunFireTa[deskIndex, 0] = battery.transform.Find("paoguan/paoguan/gunFire").GetComponent<TweenAlpha>();
                break;
            case (int)gameConfig.weaponType.MINI_GUN:
                for (int i = 0; i < 3; i++)
                {
                    switch (i)
                    {
                        case 0:
                            gunFireTa[deskIndex, i] = battery.transform.Find("paoguan/paoguan/gunFire" + i).GetComponent<TweenAlpha>();
                            break;
                        case 1:
                            gunFireTa[deskIndex, i] = battery.transform.Find("paoguan/zuochujiao/gunFire" + i).GetComponent<TweenAlpha>();
                            break;
                        case 2:
                            gunFireTa[deskIndex, i] = battery.transform.Find("paoguan/youchujiao/gunFire" + i).GetComponent<TweenAlpha>();
                            break;
                        default:
                            break;
                    }
                }
                break;
            //特殊炮台
            case (int)gameConfig.SpecialWeaponType.LightningChain:
                // Stores or replaces the seat's preloaded bullet object, which is hidden after
                // each shot.
                if (_hideBulletPre.ContainsKey(deskIndex))
                {
                    _hideBulletPre[deskIndex] = battery.transform.Find("paotong/paoguan/lightning_ball").gameObject;
                }
                else
                {
                    _hideBulletPre.Add(deskIndex, battery.transform.Find("paotong/paoguan/lightning_ball").gameObject);
                }
                break;
            case (int)gameConfig.SpecialWeaponType.NewYear:
                if (_hideBulletPre.ContainsKey(deskIndex))
                {
                    _hideBulletPre[deskIndex] = battery.transform.Find("paotong/paoguan").gameObject;
                }
                else
                {
                    _hideBulletPre.Add(deskIndex, battery.transform.Find("paotong/paoguan").gameObject);
                }
                break;
            default:
                break;
        }
        battery.transform.parent = muzzles[deskIndex];
        // Fixed local rotation; the position and scale come from the weapon info strings, split on
        // ':' into three components.
        battery.transform.localEulerAngles = new Vector3(180, 180, 180);
        battery.layer = muzzles[deskIndex].gameObject.layer;
        battery.transform.localPosition = Util.StrToVector3(Util.GetWeaponInfoById(batteryIndex).BatteryPos, ':');
        battery.transform.localScale = Util.StrToVector3(Util.GetWeaponInfoById(batteryIndex).BatteryScale, ':');

        // Fitting a special battery on the player's own seat shows the super-weapon tween and
        // starts a timer that fires it after 30 seconds.
        if (Util.IsSpecialBattery(batteryIndex) && deskIndex == mGameInfo.UserGameInfo.DeskIndex)
        {
            mGameInfo.GameScene.ShowOweSuperWeaponTween();
            _isWaitForSpecialFire = true;
            // Started by name so that handleNormalFire can stop it by the same name.
            StartCoroutine("WaitForSpecialFire");
        }
    }
    IEnumerator WaitForSpecialFire()
    {
        // If the player hasn't fired the special battery within 30 seconds, it is fired
        // automatically at the muzzle's current angle.
        yield return new WaitForSeconds(30);
        if (_isWaitForSpecialFire)
        {
            handleNormalFire();
        }

    }

    public void moveBattery(int deskIndex)
    {
        // Slides the muzzle's parent to local (-250, -360, 0) in 0.5 s with linear easing.
        iTween.MoveTo(muzzles[deskIndex].parent.gameObject, iTween.Hash("position", new Vector3(-250, -360, 0), "time", 0.5f, "easetype", iTween.EaseType.linear, "islocal", true));
    }

    private void plusBulletId()
    {
        mBulletId++;
        // Ids run from 0 to 10000, then wrap back to 0.
        if (mBulletId > 10000)
        {
            mBulletId = 0;
        }
    }

    /// <summary>
    /// The first entry uses the given bulletId; for MINI_GUN, two more entries take the next
    /// counter values, advancing mBulletId twice. paoType -1 marks an untyped shot.
    /// </summary>
    private CBall[] createMinaPaoDan(float angel, int bulletId, int paoType = -1)
    {
        CBall ball1 = new CBall();
        ball1.pos = angel;
        ball1.id = bulletId;
        ball1.type = paoType;
        if ((mGameScene == null ? MonoSingleton<GuideScene>.Instance.WeaponType[(int)ownDeskIndex] : mGameScene.WeaponType[(int)ownDeskIndex]) == (int)gameConfig.weaponType.MINI_GUN)
        {
            CBall ball2 = new CBall();
            ball2.pos = angel;
            ball2.id = mBulletId;
            ball2.type = paoType;
            plusBulletId();
            CBall ball3 = new CBall();
            ball3.pos = angel;
            ball3.id = mBulletId;
            ball3.type = paoType;
            plusBulletId();
            return new CBall[] { ball1, ball2, ball3 };
        }
        else
        {
            return new CBall[] { ball1 };
        }
    }
    public void ShowSpecialBombPar(Vector3 bulletPos, int type, int index)
    {
        // 特殊炮弹只有两种，后续添加在这里添加
        if (!Util.IsSpecialBattery(type))
        {
            return;
        }
        float despawnTime = 0;
        Transform specialParTransform = null;

        switch (type)
        {
            case (int)gameConfig.SpecialWeaponType.LightningChain:
                //生成射线，激活自动寻找鱼的范围内的特效
                CameraShake.getInstance().ShakeCamera = true;
                Dictionary<int, fishObject> fishTable = MonoSingleton<fishManager>.Instance.fishTable;
                foreach (KeyValuePair<int, fishObject> alfish in fishTable)
                {
                    if (gameInfo.getInstance().isInScreen(alfish.Value.transform.position))
                    {
                        specialParTransform = PathologicalGames.PoolManager.Pools["bulletPool"].Spawn(specialBombParticlePrefab[0]);
                        LightningParticleContorl lightingCon = specialParTransform.GetComponent<LightningParticleContorl>();

                        lightingCon.SetLightningPos(bulletPos, alfish.Value.transform.position, specialBombParticlePrefab[1]);
                        despawnTime = lightingCon.despawnTime;
                    }
                }
                // specialParTransform is reassigned to the net particle, so this is the object
                // DespawnSpecialBomb later returns to particlePool.
                specialParTransform = PathologicalGames.PoolManager.Pools["particlePool"].Spawn(GetFishNetPrefab(type));
                specialParTransform.position = bulletPos;
                specialParTransform.GetComponent<ParticleSystem>().Play();
                break;
            case (int)gameConfig.SpecialWeaponType.NewYear:
                specialParTransform = PathologicalGames.PoolManager.Pools["bulletPool"].Spawn(specialBombParticlePrefab[2]);
                specialParTransform.eulerAngles = new Vector3(90, 0, 0);
                specialParTransform.transform.position = bulletPos;
                // The NewYear effect is held for 1.5 s before it is despawned from bulletPool.
                despawnTime = 1.5f;
                break;
            default:
                break;
        }
        StartCoroutine(DespawnSpecialBomb(despawnTime, type, index, specialParTransform));
    }

    IEnumerator DespawnSpecialBomb(float delayTime, int type, int index, Transform despawnTrans)
    {
        // Each type returns its effect to the pool it came from after the delay; other types
        // despawn nothing.
        yield return new WaitForSeconds(delayTime);
        switch (type)
        {
            case (int)gameConfig.SpecialWeaponType.LightningChain:
                PathologicalGames.PoolManager.Pools["particlePool"].Despawn(despawnTrans);
                break;
            case (int)gameConfig.SpecialWeaponType.NewYear:
                PathologicalGames.PoolManager.Pools["bulletPool"].Despawn(despawnTrans);
                break;
            default:
                break;
        }

        // Only the player's own seat re-enables clicks when its bomb effect ends.
        if (index == mGameInfo.UserGameInfo.DeskIndex)
        {
            _isSuperWeaponFiring = false;
        }
    }

    private GameObject GetBatterGO(int type)
    {
        // Special battery types are mapped to a prefab array index; normal types index the array
        // directly.
        if (Util.IsSpecialBattery(type))
        {
            type = Util.ChangeSpecialBatteryIndex(type);
        }
        return (GameObject)Instantiate(batteryPrefab[type]);
    }
    private Transform GetBulletPrefab(int type)
    {
        // Uses the same special-type mapping as GetBatterGO.
        if (Util.IsSpecialBattery(type))
        {
            type = Util.ChangeSpecialBatteryIndex(type);
        }
        return bulletPrefab[type];
    }
    public Transform GetFishNetPrefab(int type)
    {
        // Uses the same mapping, so the fish-net array must hold entries at the mapped special
        // indices.
        if (Util.IsSpecialBattery(type))
        {
            type = Util.ChangeSpecialBatteryIndex(type);
        }
        return fishNetPrefab[type];
    }
}
