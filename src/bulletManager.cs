/*
 * Aims, fires and tracks cannon bullets for the four seats of a shooting table, and handles target
 * locking and special or temporary batteries. Input handlers (pressBackCollider, dragBackCollider,
 * clickBackCollider, releaseBackCollider) set press state, and Update turns that state into muzzle
 * rotation and starts the tempAutoFire coroutine. Local shots go through handleSelfFire, which
 * checks the score and charges it, spawns bullets via createBullet/spawnBullet and reports the
 * shot over NetMgr or Lua; remote shots come in through handleSomeoneFire. Seat-indexed arrays
 * (weaponInfoList, muzzles, lockFishId, gunAnimators) hold the shared state, so SetWeaponInfo and
 * SetMuzzleTran must run for a seat before aiming, firing or setBattery use it.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using LitJson;
using UnityEngine.EventSystems;
using Spine;
using Spine.Unity;
using PathologicalGames;
using System;

/// <summary>
/// Scene component that owns every seat's cannon. Arrays of length 4 are indexed by seat number,
/// and seats 0–1 and 2–3 face opposite ways, which the angle and spawn math below depend on.
/// </summary>
public class bulletManager : MonoSingleton<bulletManager>
{
    /// <summary>
    /// handleSelfFire refuses a shot only when more than this many own bullets are tracked. A shot
    /// is still allowed at exactly 20 entries, so up to 21 can exist before refusals start.
    /// </summary>
    private const int _maxBulletCount = 20;
	private gameScene mGameScene;

	public Material[] sceneMaterials;
	public GameObject[] batteryPrefab;
	public Transform[] bulletPrefab;
	public Transform[] fishNetPrefab;
    public Transform[] specialBombParticlePrefab;
    /// <summary>
    /// Invoked by the 30-second timer in WaitEndZTSuperWeapon with the local seat, but only if a
    /// handler is attached and the special shot is still marked as firing.
    /// </summary>
    public Action<int> DestroySpecialBullet;

	public Camera mainCamera;
	public Camera uiCamera;
	/// <summary>
	/// Filled per seat by SetWeaponInfo. Apart from SetWeaponInfoType, GetWeaponType and the
	/// five-argument createBullet, code reading an entry expects it to be present.
	/// </summary>
	public net.CWeapon[] weaponInfoList = new net.CWeapon[4];

	/// <summary>
	/// True while the local seat is locked onto a target. It stops manual aiming in Update,
	/// pressBackCollider and dragBackCollider, and it stops autoFire. setLockFish and
	/// changeLockFish set it, and lockFire clears it when it ends.
	/// </summary>
	private bool isLockFire = false;
	/// <summary>
	/// Set by setBattery when the local seat receives a special battery. handleNormalFire clears
	/// it. While it is set, autoFire and lockFire stop, and the 28-second timer in
	/// WaitForSpecialFire fires the shot.
	/// </summary>
	public bool _isWaitForSpecialFire = false;
    /// <summary>
    /// Blocks every local firing path while a special shot is in flight. A special fire sets it,
    /// and DespawnSpecialBoob clears it for the local seat.
    /// </summary>
    private bool _isSuperWeaponFiring = false;
    private bool _isZTSuperWeaponFiring = false;
    private long _superWeaponCoin = 0;
    private long _dianManCoin = 0;

	private lockBarObject[] lockBars = new lockBarObject[4];
	private Transform[] muzzles = new Transform[4];
    public Transform[] Muzzles { get { return muzzles; } }
	private Animator[] gunAnimators = new Animator[4];
    private Spine.AnimationState[] gunSkeletonAnimation = new Spine.AnimationState[4];
    private bool[] isRePlay = new bool[4];
    private TweenAlpha[,] gunFireTa = new TweenAlpha[4,3];

    /// <summary>
    /// When a seat fires, that seat's entry, if present and not null, is deactivated.
    /// </summary>
    private Dictionary<int, GameObject> _hideBulletPre = new Dictionary<int, GameObject>();

    /// <summary>
    /// Own-seat bullets keyed by bullet id. The count limits firing through _maxBulletCount, and a
    /// reused id replaces its old entry in spawnBullet.
    /// </summary>
    public Dictionary<int, Transform> _bulletTransforms = new Dictionary<int, Transform>();
    /// <summary>
    /// Every spawned bullet from any seat. spawnBullet removes a pooled transform before adding it,
    /// so each transform appears once, in the order of its last spawn.
    /// </summary>
    public List<Transform> _allBulletTransforms = new List<Transform>();

	/// <summary>
	/// -1 means the seat has no lock. Update keeps every seat with a valid id aimed at that fish's
	/// collider centre.
	/// </summary>
	private int[] lockFishId = new int[]{-1,-1,-1,-1};
    public int[] LockFishId { get { return lockFishId; } }

    public int GetLockFishId(int idx)
    {
        return lockFishId[idx];
    }

    public void SetLockFishId(int idx, int val)
    {
        lockFishId[idx] = val;
    }

	private gameInfo mGameInfo = gameInfo.getInstance();
	/// <summary>
	/// Seconds since the local seat last fired; handleSelfFire resets it. It starts at 1, so a
	/// first click passes the interval check whenever the fire rate is above one shot per second.
	/// </summary>
	private float fireDeltaTime = 1f;
    public byte nextBulletColliderType = 0;

    public bool IsSuperWeaponFiring { get { return _isSuperWeaponFiring; } set { _isSuperWeaponFiring = value; } }
    public bool IsZTSuperWeaponFiring { get { return _isZTSuperWeaponFiring; } set { _isZTSuperWeaponFiring = value; } }
    public long superWeaponCoin { get { return _superWeaponCoin; } set { _superWeaponCoin = value; } }
    public long dianManCoin { get { return _dianManCoin; } set { _dianManCoin = value; } }

    /// <summary>
    /// Counts frames and wraps to 0 once the value 99999 has been seen, so it stays in 0–99999.
    /// </summary>
    public int currentFrame = 0;
	private byte tableIndex = 0;
    public byte TableIndex { get { return tableIndex; } set { tableIndex = value; } }
	private byte ownDeskIndex = 0;
    public byte OwnDeskIndex { get { return ownDeskIndex; } set { ownDeskIndex = value; } }

	/// <summary>
	/// Base cost of one shot before the type-4 and double multipliers in handleSelfFire. Set from
	/// outside, write-only here.
	/// </summary>
	private int currentGunValue = 0;
	public int CurrentGunValue { set { currentGunValue = value; } }
	private int currentMinGunValue = 0;
	public int CurrentMinGunValue { set { currentMinGunValue = value; } }

	private bool isPressBg = false;
    /// <summary>
    /// Releasing the press with a special battery equipped fires at the current muzzle angle, so
    /// special shots leave on release rather than on press. pressBackCollider writes the field
    /// directly and skips this.
    /// </summary>
    public bool IsPressBg { get { return isPressBg; }
        set
        {
            isPressBg = value;
            if (isPressBg == false)
            {
                if (Util.IsSpecialBattery(mGameInfo.CurrentSpecialBatteryType))
                {
                    handleSelfFire(muzzles[ownDeskIndex].transform.localEulerAngles.z, false);
                }
            }
        }
    }
    /// <summary>
    /// How long the current press has lasted. Once it reaches one fire interval, Update starts
    /// tempAutoFire.
    /// </summary>
    private float pressTime = 0;
	/// <summary>
	/// True while the autoFire coroutine runs; it keeps useAutoFireProp from starting a second one.
	/// </summary>
	private bool isAutoFire = false;
    public int BulletId { get { return mBulletId; } }
	/// <summary>
	/// Next id for a local bullet. plusBulletId advances it and wraps it to 0 after 10000.
	/// </summary>
	private int mBulletId = 0;
	/// <summary>
	/// Set while lockFire runs, so changeLockFish starts only one lockFire coroutine.
	/// </summary>
	private bool lockAutoFireRunning = false;
	private bool nowAutoFireStatue = false;
    /// <summary>
    /// Keeps tempAutoFire looping. releaseBackCollider clears it, and the loop exits at its next
    /// check.
    /// </summary>
    public bool tempAutoFireFlag = false;
	/// <summary>
	/// Ensures that each press starts tempAutoFire at most once.
	/// </summary>
	private bool tempAutoFireStartFlag = false;

    protected override void Awake()
    {
        base.Awake();
    }
	// Use this for initialization
	void Start()
    {
        // The cameras are looked up by object name, so a scene without "Main Camera" or "UI
        // Root/Camera" makes GetComponent throw a NullReferenceException here.
        mGameScene = gameScene.Instance;
        mainCamera = GameObject.Find("Main Camera").GetComponent<Camera>();
        uiCamera = GameObject.Find("UI Root/Camera").GetComponent<Camera>();
	}

    public void SetWeaponInfo(string strJson)
    {
        // Maps the JSON text to a net.CWeapon through LitJson and stores it at its own seatNo,
        // replacing any earlier entry. A seatNo outside 0–3 throws IndexOutOfRangeException.
        net.CWeapon currWeapon = (net.CWeapon)MileZa.Net.LitJsonMapper.ToObject("net.CWeapon", JsonMapper.ToObject(strJson));
        weaponInfoList[currWeapon.seatNo] = currWeapon;
    }

    public void SetWeaponInfoType(int pos, int type)
    {
        // Seats without weapon info are left alone, with no error.
        net.CWeapon wea = weaponInfoList[pos];
        if (wea == null)
        {
            return;
        }
        wea.type = (byte)type;
    }

    public byte GetWeaponType(int pos)
    {
        // Returns type 0 for a seat with no weapon info, so callers cannot tell an empty seat from
        // a type-0 weapon.
        net.CWeapon wea = weaponInfoList[pos];
        if (wea == null)
        {
            return 0;
        }
        return wea.type;
    }

    public void SetMuzzleTran(int idx, Transform transMuzzle)
    {
        // Must be called for each seat before aiming, firing or setBattery, since those
        // dereference muzzles[idx] with no null check.
        muzzles[idx] = transMuzzle;
    }

    public lockBarObject[] LockBars
    { get
        {
            return lockBars;
        }
    }

    public void SetLockBar(int idx, lockBarObject barObject)
    {
        lockBars[idx] = barObject;
    }

	// Update is called once per frame
	void Update()
    {
		// Grows every frame and is compared against 1 / fire rate to space out manual and lock
		// shots.
		fireDeltaTime += Time.deltaTime;
		if(isPressBg){
            // With a special battery the muzzle only follows the mouse, using the narrower Ex
            // angle (±75), and Update returns early. That return also skips the frame counter and
            // the lock-tracking loop for this frame.
            if (Util.IsSpecialBattery(mGameInfo.CurrentSpecialBatteryType))
            {
                if (!IsSuperWeaponFiring)
                {
                    muzzles[ownDeskIndex].transform.localEulerAngles = new Vector3(0, 0, caculateBatteryDirectionEx(Input.mousePosition, ownDeskIndex));
                }
                return;
            }
            else if((mGameInfo.CurrentProp & (int)net.Prop.PROP_AUTO_FIRE) != 0){
				// When the auto-fire prop is active, a press is released at once, since the
				// autoFire coroutine already produces the shots.
				releaseBackCollider();
			}else{
				pressTime += Time.deltaTime;
				// The fire rate is column 6 of Lua table 18 for this weapon type, parsed
				// culture-independently. PROP_SPEED_UP adds one shot per second, so a rate of 4
				// gives a 0.25 s interval and 0.2 s with speed-up.
				float weaponFireSpeed = float.Parse(getWeaponInfo(weaponInfoList[ownDeskIndex].type,6), System.Globalization.CultureInfo.InvariantCulture);
				if((mGameInfo.CurrentProp & (int)net.Prop.PROP_SPEED_UP) != 0){
					weaponFireSpeed += 1;
				}
				// A hold longer than one interval (0.25 s at rate 4) turns the press into
				// continuous fire. The start flag keeps a second coroutine from launching on later
				// frames of the same press.
				if(pressTime >= 1/weaponFireSpeed && tempAutoFireStartFlag == false){
					tempAutoFireStartFlag = true;
					tempAutoFireFlag = true;
					StartCoroutine(tempAutoFire());
				}
				// Manual aim follows the pointer only when neither auto-lock nor an active lock is
				// steering the muzzle.
				if((mGameInfo.CurrentProp & (int)net.Prop.PROP_AUTO_LOCK) == 0 && isLockFire == false){
					muzzles[ownDeskIndex].transform.localEulerAngles = new Vector3(0, 0, caculateBatteryDirection(Input.mousePosition,ownDeskIndex));
				}
			}
		}

		if(currentFrame++ == 99999){
			currentFrame = 0;
		}
		// Every seat with a lock is re-aimed each frame, remote seats included. A missing fish is
		// skipped here, but its id stays in lockFishId.
		if(fishManager.Instance != null){
			Dictionary<int, fishObject> mfishTable = fishManager.Instance.fishTable;
			for(int i=0;i<4;i++){
				if(lockFishId[i] > -1){
					if(mfishTable.ContainsKey(lockFishId[i])){
						// The aim point is the fish collider's bounds centre, projected to screen
						// space by the main camera before the angle is computed.
						Vector3 sWorldPos = mfishTable[lockFishId[i]].transform.GetComponent<Collider>().bounds.center;
						Vector2 worldPos = (Vector2)mainCamera.WorldToScreenPoint(sWorldPos);
						float angel = caculateBatteryDirection(worldPos,i);
						muzzles[i].transform.localEulerAngles = new Vector3(0, 0, angel);
					}
				}
			}
		}
	}

	public void pressBackCollider(){
		// Ignored while auto fire is active, because autoFire handles the shots.
		if((mGameInfo.CurrentProp & (int)net.Prop.PROP_AUTO_FIRE) != 0){
			return;
		}
		nowAutoFireStatue = ((mGameInfo.CurrentProp & (int)net.Prop.PROP_AUTO_FIRE) == 0);
		// Sets the field rather than IsPressBg, so pressing never triggers the special-battery
		// release shot.
		isPressBg = true;
		if(isLockFire == false && (mGameInfo.CurrentProp & (int)net.Prop.PROP_AUTO_LOCK) == 0 && !IsSuperWeaponFiring)
        {
			// Aims at the NGUI touch position, unless a lock, auto-lock or special shot is
			// controlling the muzzle.
			muzzles[ownDeskIndex].transform.localEulerAngles = new Vector3(0, 0, caculateBatteryDirection(UICamera.currentTouch.pos, ownDeskIndex));
		}
	}

    public void RemoveBulletId(int mBulletId)
    {
        if (_bulletTransforms.ContainsKey(mBulletId))
            _bulletTransforms.Remove(mBulletId);
    }

	public void useAutoFireProp(){
		// Starts auto fire only when no lock is active and no autoFire coroutine is already
		// running.
		if(isLockFire == false && isAutoFire == false){
			isAutoFire = true;
			StartCoroutine(autoFire());
		}
	}

	public void releaseBackCollider(){
		// Goes through the IsPressBg setter, so releasing with a special battery fires the special
		// shot at the current angle.
		IsPressBg = false;
		pressTime = 0;
        tempAutoFireFlag = false;
		tempAutoFireStartFlag = false;
	}

	public void dragBackCollider(GameObject go, Vector2 delta){
		// Dragging re-aims only while pressed and while neither an active lock nor auto-lock is
		// steering the muzzle.
		if(isPressBg == true && isLockFire == false && (mGameInfo.CurrentProp & (int)net.Prop.PROP_AUTO_LOCK) == 0){
			muzzles[ownDeskIndex].transform.localEulerAngles = new Vector3(0, 0, caculateBatteryDirection(UICamera.currentTouch.pos, ownDeskIndex));
		}
	}

	IEnumerator autoFire(){
		// Keeps firing while the auto-fire prop is on, no lock is active, auto-lock is off, and
		// the Lua panel reports enough score. Any of these changing ends the loop at its next
		// check.
		while(((mGameInfo.CurrentProp & (int)net.Prop.PROP_AUTO_FIRE) != 0) && (isLockFire == false) && ((mGameInfo.CurrentProp & (int)net.Prop.PROP_AUTO_LOCK) == 0) && isBulletEnough()){
			if(_isWaitForSpecialFire){
				break;
			}
			// A special battery passes formAuto true, so handleNormalFire returns before firing
			// and this loop launches no shot for it.
			if(Util.IsSpecialBattery(mGameInfo.CurrentSpecialBatteryType))
			{
				handleNormalFire(true);
			}
			else
			{
	            handleNormalFire();
			}
			float weaponFireSpeed = float.Parse(getWeaponInfo(weaponInfoList[ownDeskIndex].type,6), System.Globalization.CultureInfo.InvariantCulture);
			if((mGameInfo.CurrentProp & (int)net.Prop.PROP_SPEED_UP) != 0){
				weaponFireSpeed += 1;
			}
			// Waits one fire interval, recomputed each pass so that a change of weapon or speed-up
			// takes effect right away.
			yield return new WaitForSeconds(1/weaponFireSpeed);
		}
		// Resets the press state through the field, so ending auto fire does not trigger the
		// release-shot logic.
		isPressBg = false;
		isAutoFire = false;
		pressTime = 0;

		// If the displayed coins can no longer cover one shot, the scene's auto-fire toggle is
		// switched off.
		if(mGameInfo.GameScene.currentDisplayCoinCount < currentGunValue){
			mGameInfo.GameScene.toggelAutoFire(false);
		}
	}

	bool isBulletEnough(){
        fishContext context = fishContext.getInstace();
        // Asks the Lua game panel's CheckScoreFire and treats the first returned element as the
        // answer; the cast throws if it is not a bool.
        object[] objs = context.CallPanelGameMethod("CheckScoreFire", null);
        return (bool)objs[0];
	}

	IEnumerator tempAutoFire()
    {
		// Keeps looping while the press lasts. When the score is too low it skips the shot but
		// keeps waiting, so firing resumes if the score recovers during the hold.
		while(tempAutoFireFlag){
			if(isBulletEnough()){
				// With auto-lock on, held fire shoots at the locked fish instead of along the
				// current muzzle angle.
				if((mGameInfo.CurrentProp & (int)net.Prop.PROP_AUTO_LOCK) != 0){
					normalLockFire();
				}else{
                    handleNormalFire();
				}
			}
            float weaponFireSpeed = float.Parse(getWeaponInfo(weaponInfoList[ownDeskIndex].type,6), System.Globalization.CultureInfo.InvariantCulture);
			if((mGameInfo.CurrentProp & (int)net.Prop.PROP_SPEED_UP) != 0){
				weaponFireSpeed += 1;
			}
            yield return new WaitForSeconds(1 / weaponFireSpeed);
		}
	}

    public void clickBackCollider()
    {
        // No click action at all while a special shot is in flight.
        if (_isSuperWeaponFiring == true)
            return;
        // A normal weapon needs coins ≥ gun value, and type 4 needs three times that. For example,
        // gun value 10 on type 4 with 25 coins fails (25 < 30). A special battery always passes.
        if ((mGameInfo.GameScene.currentDisplayCoinCount >= currentGunValue && weaponInfoList[ownDeskIndex].type != 4) ||
             (weaponInfoList[ownDeskIndex].type == 4 && mGameInfo.GameScene.currentDisplayCoinCount >= (currentGunValue * 3)) || Util.IsSpecialBattery(mGameInfo.CurrentSpecialBatteryType))
        {
            if ((mGameInfo.CurrentProp & (int)net.Prop.PROP_AUTO_LOCK) != 0)
            {
                // Under auto-lock a click picks a target instead of firing.
                setLockFish();
            }
            else
            {
                if (isAutoFire == false)
                {
                    //检测开火时间
                    float weaponFireSpeed = float.Parse(getWeaponInfo(weaponInfoList[ownDeskIndex].type, 6), System.Globalization.CultureInfo.InvariantCulture);
                    if ((mGameInfo.CurrentProp & (int)net.Prop.PROP_SPEED_UP) != 0)
                    {
                        weaponFireSpeed += 1;
                    }
                    // Spaces single clicks by the fire interval. At a rate of 4, clicks less than
                    // 0.25 s after the last shot are dropped.
                    if (fireDeltaTime > 1 / weaponFireSpeed)
                    {
                        handleNormalFire();
                    }
                }
                else
                {
                    // While auto fire runs, a click only re-aims, since the coroutine does the
                    // firing.
                    muzzles[ownDeskIndex].transform.localEulerAngles = new Vector3(0, 0, caculateBatteryDirection(UICamera.currentTouch.pos, ownDeskIndex));
                }
            }
        }
        else
        {
            // When the shot is unaffordable, either the shop opens (IsZero true) or subGun runs
            // and the click is retried. The retry repeats until the affordability test passes or
            // IsZero reports true.
            if (mGameScene.IsZero())
            {
                mGameScene.clickShop();
            }
            else
            {
                mGameScene.subGun(null);
                clickBackCollider();
            }
        }
    }

	/// <summary>
	/// Returns the id of the newly locked fish, or -1 when there is no current touch or nothing
	/// lockable was hit.
	/// </summary>
	public int setLockFish(){
		int result = -1;
		if(UICamera.currentTouch == null){
			return result;
		}
		Vector3 mPos = (Vector3)UICamera.currentTouch.pos;
		Ray ray = mainCamera.ScreenPointToRay(mPos);
        // Casts up to 820 units through every layer the main camera renders. RaycastAll returns
        // hits in no guaranteed order, so the fish chosen is the first qualifying hit in the
        // array, not necessarily the nearest.
        RaycastHit[] hits = Physics.RaycastAll(ray, 820, mainCamera.cullingMask);
		if(hits.Length > 0){
            for (int i = 0; i < hits.Length; i++)
            {
                // A hit may be on the fish itself or on a FishHitCollider, which refers to its
                // owner through fishO.
                if (hits[i].collider.GetComponent<fishObject>() != null || hits[i].collider.GetComponent<FishHitCollider>() != null)
                {
                    Vector3 wv = mainCamera.WorldToScreenPoint(hits[i].collider.bounds.center);
                    fishObject lockFish = hits[i].collider.GetComponent<fishObject>();
                    if (lockFish == null)
                    {
                        lockFish = hits[i].collider.GetComponent<FishHitCollider>().fishO;
                    }
                    // The fish must have a lockable type and its collider centre must be on
                    // screen.
                    if (IsCanLock(lockFish.Type) && mGameInfo.isFishInScreen(wv))
                    {
                        int lockId = lockFish.Id;
                        // Switching targets first reports the old fish with flag 1 (release), and
                        // the code after this branch reports the new one with flag 0.
                        if (isLockFire == true)
                        {
                            int oldFishId = lockFishId[ownDeskIndex];
                            lockFishId[ownDeskIndex] = lockId;
                            fishManager.Instance.toggleLockBar(ownDeskIndex, lockId, 0);
                            fishContext.getInstace().CallFish3DDataMethod("SendLockFish", new object[] { fishContext.getInstace().fish3DData, mGameInfo.UserGameInfo.TableId, ownDeskIndex, oldFishId, 1 });
                            muzzles[ownDeskIndex].transform.localEulerAngles = new Vector3(0, 0, caculateBatteryDirection(wv, ownDeskIndex));
                        }
                        else
                        {
                            // The first lock sets isLockFire, which disables manual aiming. It
                            // does not start lockFire; changeLockFish does that.
                            fishManager.Instance.toggleLockBar(ownDeskIndex, lockId, 0);
                            lockFishId[ownDeskIndex] = lockId;
                            isLockFire = true;
                            muzzles[ownDeskIndex].transform.localEulerAngles = new Vector3(0, 0, caculateBatteryDirection(wv, ownDeskIndex));
                        }
                        result = lockId;
                        fishContext.getInstace().CallFish3DDataMethod("SendLockFish", new object[] { fishContext.getInstace().fish3DData, mGameInfo.UserGameInfo.TableId, ownDeskIndex, lockId, 0 });
                        break;
                    }
                }
            }
		}

		return result;
	}

    public bool IsCanLock(int type)
    {
        // Types below 6 cannot be locked, and neither can 18 or 36. For example, 5 and 18 give
        // false, and 20 gives true.
        return type >= 6 && type != 1 && type != 18
            && type != 36;
    }

	public bool changeLockFish(int id){
		Dictionary<int, fishObject> mfishTable = fishManager.Instance.fishTable;
		// fishManager chooses the fish to switch to for the given id, and the method returns false
		// when it finds none.
		fishObject lockFish = fishManager.Instance.findLockNeedFish(id);
		if(lockFish != null){
			int lockId = lockFish.Id;
			// Indexes fishTable with the found id directly, so the fish must still be in the
			// table.
			Vector3 wv = mfishTable[lockId].transform.GetComponent<Collider>().bounds.center;
			Vector2 worldPos = (Vector2)mainCamera.WorldToScreenPoint(wv);
			if(isLockFire == false){
				isLockFire = true;
			}
			lockFishId[ownDeskIndex] = lockId;
			fishManager.Instance.toggleLockBar(ownDeskIndex, lockId, 0);
			muzzles[ownDeskIndex].transform.localEulerAngles = new Vector3(0, 0, caculateBatteryDirection(worldPos,ownDeskIndex));
			// Starts the aiming coroutine only if one is not already running, then reports the
			// lock to Lua with flag 0.
			if(lockAutoFireRunning == false){
				StartCoroutine(lockFire());
			}
            fishContext.getInstace().CallFish3DDataMethod("SendLockFish", new object[] { fishContext.getInstace().fish3DData, mGameInfo.UserGameInfo.TableId, ownDeskIndex, lockId, 0 });
			return true;
		}
        return false;
	}

	public void handleSomeoneFire(MileZa.Net.MsgEntityFapaoOther fireInfo){
		handleSomeoneFire(fireInfo.zuoweihao,fireInfo.paovalue,fireInfo.paodans,fireInfo.lockfish);
    }

	public void handleSomeoneFire(byte zuoweihao,int paovalue, net.CBall[] paodans, int lockfish)
    {
		// Each ball's pos is written to the muzzle in turn, so the last non-null ball sets the
		// final angle. Null balls and a missing muzzle are skipped.
		if(paodans.Length>0){
			for(int i=0;i<paodans.Length;i++){
                if (muzzles[zuoweihao] != null && paodans[i] != null)
                {
                    muzzles[zuoweihao].transform.localEulerAngles = new Vector3(0, 0, (float)paodans[i].pos);
                }
                else
                {
                    continue;
                }
			}
		}
		if(lockfish == 1)
        {
			// Remote bullets get id -1, so they never enter _bulletTransforms unless the seat is
			// the local one.
			createBullet(muzzles[zuoweihao].transform.localEulerAngles.z, zuoweihao,paovalue, true, -1);
		}else{
			createBullet(muzzles[zuoweihao].transform.localEulerAngles.z, zuoweihao, paovalue, false, -1);
		}

		// Uses the string forms of StopCoroutine and StartCoroutine, so a quick second shot stops
		// and restarts this seat's fire animation; Unity's StopCoroutine(string) affects only
		// coroutines started by name.
		StopCoroutine("fireAnimation_"+zuoweihao);
        if (gunAnimators[zuoweihao] != null)
        {
            StartCoroutine("fireAnimation_" + zuoweihao);
        }
        else
        {
            resetFireSkeletonAnimationToBegin(zuoweihao);
        }
        // Hides any stored bullet preview for the firing seat after the shot.
        if (_hideBulletPre.ContainsKey(zuoweihao) && _hideBulletPre[zuoweihao] != null)
        {
            _hideBulletPre[zuoweihao].SetActive(false);
        }
	}

    public void handleNormalFire(bool formAuto = false)
    {
        // The special-fire wait ends on any call, even when the method then returns without
        // firing, which also disarms the WaitForSpecialFire timer.
        if (_isWaitForSpecialFire)
        {
            _isWaitForSpecialFire = false;
        }
        float angel = muzzles[ownDeskIndex].transform.localEulerAngles.z;
        if (IsSuperWeaponFiring == true)
            return;
        // autoFire calls with formAuto true for special batteries, and that call only clears the
        // wait flag.
        if (formAuto)
            return;
        handleSelfFire(angel, false);
	}

	public bool handleSelfFire(float angel, bool isLock = false){
        if (IsSuperWeaponFiring == true)
            return false;
        // Refuses to fire while more than _maxBulletCount own bullets are tracked.
        if (_bulletTransforms.Count > _maxBulletCount)
		{
			return false;
        }
        int customGunVaLue = 0;
		// The required score starts at the gun value, tripled for type 4, then is multiplied by 4
		// when both double flags are on or by 2 when one is. For example, 10 on type 4 with both
		// flags gives 120.
		int gunValue = weaponInfoList[ownDeskIndex].type == 4 ? currentGunValue * 3 : currentGunValue;
        if (mGameInfo.UserGameInfo.IsOpenDouble == 1 && mGameInfo.UserGameInfo.IsOpenDoubleCoin == 1)
            gunValue *= 4;
        else if (mGameInfo.UserGameInfo.IsOpenDouble == 1 || mGameInfo.UserGameInfo.IsOpenDoubleCoin == 1)
            gunValue *= 2;

		long currentScore = fishContext.getInstace().GetCurrentScore();
        // A special battery shot is free, so the shot value sent is 0.
        if (Util.IsSpecialBattery(mGameInfo.CurrentSpecialBatteryType))
        {
            customGunVaLue = 0;
        }
		else if(currentScore >= gunValue)
        {
            customGunVaLue = currentGunValue;
		}
		else if(currentScore > currentMinGunValue*3 || (currentScore > currentMinGunValue && weaponInfoList[ownDeskIndex].type != 4))
		{
			object[] objs2 = fishContext.getInstace().CallFish3DDataMethod("GetMinGunValue",null);
			int result = (int)objs2[0];
			if(result > 0){
                customGunVaLue = result;
			}else{
				return false;
			}
		}else{
			return false;
		}
		// The cost is recomputed from the value chosen, with the same ×3 and double multipliers,
		// and a shot that still cannot be covered is refused.
		long temVal = weaponInfoList[ownDeskIndex].type == 4 ? 3 * customGunVaLue : customGunVaLue;
        if (mGameInfo.UserGameInfo.IsOpenDouble == 1 && mGameInfo.UserGameInfo.IsOpenDoubleCoin == 1)
            temVal *= 4;
        else if (mGameInfo.UserGameInfo.IsOpenDouble == 1 || mGameInfo.UserGameInfo.IsOpenDoubleCoin == 1)
            temVal *= 2;
        if (currentScore < temVal)
        {
			return false;
		}
        StopCoroutine("fireAnimation_" + ownDeskIndex);
        if (gunAnimators[ownDeskIndex] != null)
        {
            StartCoroutine("fireAnimation_" + ownDeskIndex);
        }
        else
        {
            resetFireSkeletonAnimationToBegin(ownDeskIndex);
        }

        // Starts the next fire interval from this shot.
        fireDeltaTime = 0f;
        // The negated cost goes to the Lua panel's OnFirePre before the bullet spawns.
        fishContext.getInstace().CallPanelGameMethod("OnFirePre", new object[] { fishContext.getInstace().fish3DPanelGame, -temVal });
        // The id is captured before plusBulletId. For type 4, createMinaPaoDan then takes the next
        // two ids, so the three balls are consecutive, e.g. 7, 8, 9 with mBulletId ending at 10.
        int nowBulletId = mBulletId;
        plusBulletId();
        createBullet(angel, ownDeskIndex, customGunVaLue, isLock, nowBulletId);
        // A special shot reports only the angle, hides the barrel child named for battery 23 or
        // 24, marks super firing, and starts the 30-second end timer.
        if (Util.IsSpecialBattery(mGameInfo.CurrentSpecialBatteryType))
        {
            MileZa.Net.NetMgr.GetSingletonPtr().SendSpecialWeapon(angel);
            if (mGameInfo.CurrentSpecialBatteryType == 23)
            {
                Util.Child(muzzles[ownDeskIndex], "battery/paotong").SetActive(false);
            }
            if (mGameInfo.CurrentSpecialBatteryType == 24)
            {
                Util.Child(muzzles[ownDeskIndex], "battery/jiguangpao_fanwei").SetActive(false);
            }
            IsSuperWeaponFiring = true;
            _isZTSuperWeaponFiring = true;
            WaitEndZTSuperWeapon();
        }
        else
        {
            // For type 4 the value is registered, at three times the shot value, under the third
            // ball's id; other types register it under their single ball's id. The server then
            // gets the balls and the lock flag as 1 or 0.
            net.CBall[] bullets = createMinaPaoDan(angel , nowBulletId);
            if (weaponInfoList[ownDeskIndex].type == 4)
            {
                Singleton<BulletIDHelper>.Instance.AddInfo(bullets[2].id, 3 * customGunVaLue);
            } else {
                Singleton<BulletIDHelper>.Instance.AddInfo(bullets[0].id, customGunVaLue);
            }
            MileZa.Net.NetMgr.GetSingletonPtr().SendShootFish(customGunVaLue, bullets, isLock ? 1 : 0);
        }

        if (_hideBulletPre.ContainsKey(ownDeskIndex) && _hideBulletPre[ownDeskIndex] != null)
        {
            _hideBulletPre[ownDeskIndex].SetActive(false);
        }
		// The fire sound is requested from Lua with the weapon type.
		MonoSingleton<LuaFramework.AppMessageLooper>.Instance.PostMesasge("Fish3DMsg","PlayFireSound",(int)weaponInfoList[ownDeskIndex].type);
		return true;
	}

    /// <summary>
    /// Fires with a value given by the caller and skips the score, bullet-cap and fire-interval
    /// checks, the fire animation and the interval reset. The special test uses the seat's weapon
    /// type rather than CurrentSpecialBatteryType.
    /// </summary>
    public void handSelfFire(float angel, int gunValue, bool isLock = false)
    {
        int nowBulletId = mBulletId;
        plusBulletId();
        createBullet(angel, ownDeskIndex, gunValue, isLock, nowBulletId);
        int type = weaponInfoList[ownDeskIndex].type;
        if (Util.IsSpecialBattery(type))
        {
            MileZa.Net.NetMgr.GetSingletonPtr().SendSpecialWeapon(angel);
            if (type == 23)
            {
                Util.Child(muzzles[ownDeskIndex], "battery/paotong").SetActive(false);
            }
            if (type == 24)
            {
                Util.Child(muzzles[ownDeskIndex], "battery/jiguangpao_fanwei").SetActive(false);
            }
            IsSuperWeaponFiring = true;
            _isZTSuperWeaponFiring = true;
            WaitEndZTSuperWeapon();
        }
        else
        {
            net.CBall[] bullets = createMinaPaoDan(angel, nowBulletId);
            if (weaponInfoList[ownDeskIndex].type == 4)
            {
                Singleton<BulletIDHelper>.Instance.AddInfo(bullets[2].id, 3 * gunValue);
            }
            else
            {
                Singleton<BulletIDHelper>.Instance.AddInfo(bullets[0].id, gunValue);
            }
            // The shared Hashtable is cleared and refilled each shot. The balls are serialised
            // under key "v" and sent through Lua's SendShootFish instead of NetMgr.
            if (mTempShootMap == null)
            {
                mTempShootMap = new Hashtable();
            }
            mTempShootMap.Clear();
            mTempShootMap.Add("v", bullets);
            fishContext.getInstace().CallFish3DDataMethod("SendShootFish", new object[] { fishContext.getInstace().fish3DData, gunValue, MileZa.Net.LitJsonMapper.ToJson(mTempShootMap), isLock ? 1 : 0 });
        }
        if (_hideBulletPre.ContainsKey(ownDeskIndex) && _hideBulletPre[ownDeskIndex] != null)
        {
            _hideBulletPre[ownDeskIndex].SetActive(false);
        }
        MonoSingleton<LuaFramework.AppMessageLooper>.Instance.PostMesasge("Fish3DMsg", "PlayFireSound", (int)weaponInfoList[ownDeskIndex].type);
    }

	Vector3 caculateBulletStartPos(byte deskIndex,int bulletIndex){
		// Starts from a point offset in the muzzle's space. The height comes from Lua table 18
		// column 4 or the weapon's BulletRelativeMuzzlePos; index 1 is centred, index 0 is 40
		// units left and any other index 40 units right, both 10 units lower.
		Vector3 worldV;
		float srcHight = 0f;
        if (Util.IsLuaMode())
            srcHight = float.Parse((string)LuaFramework.Util.CallMethod("StaticDataMgr", "GetValue", 18, weaponInfoList[deskIndex].type, 4)[0]);
        else
		    srcHight = Util.GetWeaponInfoById(weaponInfoList[deskIndex].type).BulletRelativeMuzzlePos;
        Vector3 srcPos = Vector3.zero;
		if(bulletIndex == 1){
			srcPos = new Vector3(0, srcHight, 0);
		}else if(bulletIndex == 0){
			srcPos = new Vector3(-40, srcHight-10, 0);
		}else{
			srcPos = new Vector3(40, srcHight-10, 0);
		}
		// The muzzle lives in UI space, so the point goes to the screen through uiCamera and back
		// to the world through mainCamera, with its depth raised by 4.
		worldV = muzzles[deskIndex].transform.TransformPoint(srcPos);
		Vector3 v = uiCamera.WorldToScreenPoint(worldV);
		Vector3 mpos = mainCamera.ScreenToWorldPoint(v + Vector3.forward * 4);
		return mpos;
	}

    public float caculateBatteryDirection(int deskIndex, Vector3 muzzleWorldPos)
    {
        // Aims at the current NGUI touch from a given muzzle position.
        return caculateBatteryDirection(UICamera.currentTouch.pos, deskIndex, muzzleWorldPos);
    }

    public float caculateBatteryDirection(Vector3 touchPos,  int deskIndex)
    {
        return caculateBatteryDirection(touchPos, deskIndex, muzzles[deskIndex].transform.position);
    }

	public float caculateBatteryDirection(Vector3 touchPos, int deskIndex, Vector3 muzzleWorldPos){
		Vector3 gunPos = UICamera.currentCamera.WorldToScreenPoint(muzzleWorldPos);
        
		// The angle comes from atan(dx/dy) in degrees, negated. With the gun at (100,100) and the
		// touch at (200,200), num is 1, which gives 45 and then -45 (tilted right). When dy is 0,
		// float division gives ±infinity, and atan gives ±π/2.
		float num = ((touchPos.x-gunPos.x)/(touchPos.y-gunPos.y));
		float tan = Mathf.Atan(num);
		float angel = tan*180/3.14159f;
		angel = -angel;
        // The ±180 adjustment applies when the touch lies behind the seat, which depends on
        // whether the local player sits on side 0–1 or 2–3. For local seat 0 with the gun at
        // (100,100) and the touch at (0,0): -45 + 180 = 135, clamped to 90.
        if (ownDeskIndex <= 1)
        {
            if (deskIndex <= 1 && touchPos.y < gunPos.y)
            {
                if (touchPos.x < gunPos.x)
                {
                    angel += 180;
                }
                else
                {
                    angel -= 180;
                }
            }
            else if (deskIndex > 1 && touchPos.y > gunPos.y)
            {
                if (touchPos.x < gunPos.x)
                {
                    angel -= 180;
                }
                else
                {
                    angel += 180;
                }
            }
        }
        else
        {
            if (deskIndex > 1 && touchPos.y < gunPos.y)
            {
                if (touchPos.x < gunPos.x)
                {
                    angel += 180;
                }
                else
                {
                    angel -= 180;
                }
            }
            else if (deskIndex <= 1 && touchPos.y > gunPos.y)
            {
                if (touchPos.x < gunPos.x)
                {
                    angel -= 180;
                }
                else
                {
                    angel += 180;
                }
            }
        }
		// Clamps the result to the range -90 to 90, so a touch behind the cannon points it
		// sideways.
		if(angel >= 90){
			angel = 90;
		}
		if(angel <= -90){
			angel = -90;
		}
		return angel;
	}

    public float caculateBatteryDirectionEx(Vector3 touchPos, int deskIndex)
    {
        return caculateBatteryDirectionEx(touchPos, deskIndex, muzzles[deskIndex].transform.position);
    }

    /// <summary>
    /// Same geometry as caculateBatteryDirection but scaled by 150/π, with ±150 adjustments and a
    /// ±75 clamp. The gun at (100,100) with the touch at (200,200) gives -37.5 instead of -45.
    /// </summary>
    public float caculateBatteryDirectionEx(Vector3 touchPos, int deskIndex, Vector3 muzzleWorldPos)
    {
        Vector3 gunPos = UICamera.currentCamera.WorldToScreenPoint(muzzleWorldPos);

        float num = ((touchPos.x - gunPos.x) / (touchPos.y - gunPos.y));
        float tan = Mathf.Atan(num);
        float angel = tan * 150 / 3.14159f;
        angel = -angel;
        if (ownDeskIndex <= 1)
        {
            if (deskIndex <= 1 && touchPos.y < gunPos.y)
            {
                if (touchPos.x < gunPos.x)
                {
                    angel += 150;
                }
                else
                {
                    angel -= 150;
                }
            }
            else if (deskIndex > 1 && touchPos.y > gunPos.y)
            {
                if (touchPos.x < gunPos.x)
                {
                    angel -= 150;
                }
                else
                {
                    angel += 150;
                }
            }
        }
        else
        {
            if (deskIndex > 1 && touchPos.y < gunPos.y)
            {
                if (touchPos.x < gunPos.x)
                {
                    angel += 150;
                }
                else
                {
                    angel -= 150;
                }
            }
            else if (deskIndex <= 1 && touchPos.y > gunPos.y)
            {
                if (touchPos.x < gunPos.x)
                {
                    angel -= 150;
                }
                else
                {
                    angel += 150;
                }
            }
        }
        if (angel >= 75)
        {
            angel = 75;
        }
        if (angel <= -75)
        {
            angel = -75;
        }
        return angel;
    }

	public void createBullet(float angel, byte deskIndex, int value, bool isLock, int bulletId){
        // Seats without weapon info spawn nothing.
        if (weaponInfoList[deskIndex] == null)
        {
            return;
        }
        createBullet(angel, deskIndex, GetWeaponType(deskIndex), value, isLock, bulletId);
	}
	public void createBullet(float angel,byte deskIndex,int weaponType,int value,bool isLock, int bulletId){
		float mangel;
		switch(weaponType){
		// Type 4 fans out three bullets at +10, 0 and -10 degrees from the aim (angle 20 gives 30,
		// 20, 10), with start offsets left, centre and right. Ids bulletId to bulletId+2 are
		// reduced modulo 10000 once above 10000.
		case 4:	
			for(int i=0;i<3;i++){
				mangel = angel + (1-i)*10;
                int nextBulletId = bulletId + i;
                if (nextBulletId > 10000) {
                    nextBulletId %= 10000;
                }
			    spawnBullet(mangel,deskIndex,value,isLock,nextBulletId,i);
			}
			break;
		default:	
		    spawnBullet(angel,deskIndex,value,isLock, bulletId);
			break;
		}
	}

    public void createBulletBomb(int itemId)
    {
        // A local item bomb leaves the muzzle at a fixed speed of 180, with a random travel time
        // from 0.4 to 0.6. The same angle, time and speed go to Lua's UseBomb.
        float angel = muzzles[ownDeskIndex].transform.localEulerAngles.z;
        float val = UnityEngine.Random.Range(0.4f, 0.6f);
        float val1 = 180f;
        spawnBullet(angel, ownDeskIndex, 0, false, -1, 1, itemId, val1, val);
        fishContext.getInstace().CallFish3DDataMethod("UseBomb", new object[] { fishContext.getInstace().fish3DData, itemId, angel, val, val1 });
    }

    /// <summary>
    /// 其他玩家的自爆弹
    /// </summary>
    public void createSomeoneBulletBomb(int zuoweihao, int itemId, string vProps)
    {
        // Expects "angle,time,speed", the same three values createBulletBomb sends. The third
        // field is passed as the bomb speed and the second as the travel time.
        string[] ws = vProps.Split(new char[]{','});
        float angel = float.Parse(ws[0]);
        float val = float.Parse(ws[1]);
        float val1 = float.Parse(ws[2]);
        spawnBullet(angel, (byte)zuoweihao, 0, false, -1, 1, itemId, val1, val);
    }

    public void createSomeoneBulletBomb(byte seatNu, float angle)
    {
        // Only remote seats spawn here. The seat's weapon type is passed in the bulletIndex
        // position, so the start offset is centred for 1, left for 0 and right for any other
        // value.
        if (ownDeskIndex != seatNu)
        {
            spawnBullet(angle, seatNu, 0, false, -1, GetWeaponType(seatNu));
            if (Util.Child(muzzles[seatNu], "battery/paotong") != null)
            {
                Util.Child(muzzles[seatNu], "battery/paotong").SetActive(false);
            }
            if (Util.Child(muzzles[seatNu], "battery/jiguangpao_fanwei") != null)
            {
                Util.Child(muzzles[seatNu], "battery/jiguangpao_fanwei").SetActive(false);
            }
        }
    }

    /// <summary>
    /// 生成子弹
    /// </summary>
    public void spawnBullet(float angel, byte deskIndex, int value, bool isLock, int bulletId, int bulletIndex = 1, int ItemId = -1, float bombSpeed = -1, float disTime = -1)
    {
        Quaternion q = new Quaternion();
        Vector3 local1 = Vector3.forward;
        int type = 0;
        Transform trans = null;
        // ItemId -1 means a weapon bullet, whose prefab follows the seat's weapon type, or
        // mLiziWeaponBullet when this seat holds that battery. Any other ItemId uses prefab 6 and
        // shows sprite "attribute"+ItemId on its Bomb child.
        if (ItemId == -1)
        {
            type = weaponInfoList[deskIndex].type;
            if (deskIndex == mSeatGetLiZiPao)
            {
                trans = PoolManager.Pools["bulletPool"].Spawn(GetBulletPrefab(mLiziWeaponBullet));
            }
            else
                trans = PoolManager.Pools["bulletPool"].Spawn(GetBulletPrefab(type));
        }
        else
        {
            type = ItemId;
            trans = PoolManager.Pools["bulletPool"].Spawn(GetBulletPrefab(6));
            tk2dSprite spr = trans.Find("Bomb").gameObject.GetComponent<tk2dSprite>();
            spr.SetSprite("attribute" + ItemId);
        }
        // The bullet lies flat (90 on x) and turns with the aim. Seats above 1 sit on the far
        // side, so both the sprite (+180) and the travel vector are reversed.
        trans.localEulerAngles = new Vector3(90, 0, angel);
        if (deskIndex > 1)
        {
            local1 = -local1;
            trans.localEulerAngles = new Vector3(90, 0, angel + 180);
        }
        q.eulerAngles = new Vector3(0, -angel, 0);
        // Turning forward by -angle about Y gives the travel direction. For seat 0 and angle 30,
        // this gives about (-0.5, 0, 0.866).
        local1 = q * local1;
        // The pooled object is moved while inactive and then reactivated at the computed start
        // position.
        trans.gameObject.SetActive(false);
        trans.position = caculateBulletStartPos(deskIndex, bulletIndex);
        trans.gameObject.SetActive(true);
        float temSpeed = 100f;
        // The speed comes from Lua table 18 column 5 or BulletBaseSpeed. A positive bombSpeed
        // replaces it.
        if (Util.IsLuaMode())
            temSpeed = float.Parse((string)LuaFramework.Util.CallMethod("StaticDataMgr", "GetValue", 18, weaponInfoList[deskIndex].type, 5)[0]);
        else
    		temSpeed = Util.GetWeaponInfoById(weaponInfoList[deskIndex].type).BulletBaseSpeed;
        if (bombSpeed > 0f)
            temSpeed = bombSpeed;
        
        // Only local-seat bullets are tracked by id. A stale entry with the same id is removed
        // first, so Add does not throw on a duplicate key.
        if (deskIndex == ownDeskIndex)
        {
            if (_bulletTransforms.ContainsKey(bulletId))
                _bulletTransforms.Remove(bulletId);
            _bulletTransforms.Add(bulletId, trans);
        }
        if (_allBulletTransforms.Contains(trans))
            _allBulletTransforms.Remove(trans);
        _allBulletTransforms.Add(trans);
		// The bullet also receives the seat's current lock id, so a locked shot knows its target
		// from the moment it spawns.
		trans.GetComponent<bulletObject>().Init((local1).normalized, temSpeed, value, deskIndex, isLock, lockFishId[deskIndex], type, bulletId, disTime);
    }

	private void resetFireAnimationToBegin(int index){
		// Each flash tween snaps to alpha 0 and rises to 1 over 0.1 s. gunFireAnimation fades them
		// back out 0.1 s later.
		for(int i=0;i<3;i++){
			TweenAlpha temTa = gunFireTa[index,i];
			if(temTa != null){
				temTa.alpha = 0f;
				TweenAlpha.Begin(temTa.gameObject, 0.1f, 1f);
			}
		}
		if(gunAnimators[index] != null){
			StartCoroutine(gunFireAnimation(index));
		}
        if (gunAnimators[index] != null)
        {
            // Restarts the firing state from time 0, and Update(0) applies it at once instead of
            // on the next frame.
            gunAnimators[index].Play(Animator.StringToHash("Base Layer.fapao"), 0, 0f);
            gunAnimators[index].Update(0);
        }
	}

	IEnumerator gunFireAnimation(int index){
		yield return new WaitForSeconds(0.1f);
		for(int i=0;i<3;i++){
			TweenAlpha temTa = gunFireTa[index,i];
			if(temTa != null){
				TweenAlpha.Begin(temTa.gameObject, 0.1f, 0f);
			}
		}
	}

    //骨骼动画
    IEnumerator fireAnimation_0()
    {
        int index = 0;
        if (gunAnimators[index] == null)
        {
            resetFireSkeletonAnimationToBegin(index);
            yield return 0.15f;
        }
        if (gunAnimators.Length > index)
        {
            if (gunAnimators[index] != null && index != mSeatGetLiZiPao)
            {
                resetFireAnimationToBegin(index);
                if (gunAnimators[index] != null && index != mSeatGetLiZiPao)
                {
                    while (gunAnimators[index] != null && gunAnimators[index].GetCurrentAnimatorStateInfo(0).normalizedTime < 1)
                    {
                        yield return null;
                    }
                    if (gunAnimators[index] != null)
                    {
                        gunAnimators[index].Play(Animator.StringToHash("Base Layer.wait"));
                    }
                }
                yield return null;
            }
        }
    }
    /// <summary>
    /// Same sequence as fireAnimation_0, for seat 1.
    /// </summary>
    IEnumerator fireAnimation_1()
    {
        int index = 1;
        if (gunAnimators[index] == null)
        {
            resetFireSkeletonAnimationToBegin(index);
            yield return 0.15f;
        }
        if (gunAnimators.Length > index)
        {
            if (gunAnimators[index] != null && index != mSeatGetLiZiPao)
            {
                resetFireAnimationToBegin(index);
                if (gunAnimators[index] != null && index != mSeatGetLiZiPao)
                {
                    while (gunAnimators[index] != null && gunAnimators[index].GetCurrentAnimatorStateInfo(0).normalizedTime < 1)
                    {
                        yield return null;
                    }
                    if (gunAnimators[index] != null)
                    {
                        gunAnimators[index].Play(Animator.StringToHash("Base Layer.wait"));
                    }
                }
                yield return null;
            }
        }
    }
    /// <summary>
    /// Same sequence as fireAnimation_0, for seat 2.
    /// </summary>
    IEnumerator fireAnimation_2()
    {
        int index = 2;
        if (gunAnimators[index] == null)
        {
            resetFireSkeletonAnimationToBegin(index);
            yield return 0.15f;
        }
        if (gunAnimators.Length > index)
        {
            if (gunAnimators[index] != null && index != mSeatGetLiZiPao)
            {
                resetFireAnimationToBegin(index);
                if (gunAnimators[index] != null && index != mSeatGetLiZiPao)
                {
                    while (gunAnimators[index] != null && gunAnimators[index].GetCurrentAnimatorStateInfo(0).normalizedTime < 1)
                    {
                        yield return null;
                    }
                    if (gunAnimators[index] != null)
                    {
                        gunAnimators[index].Play(Animator.StringToHash("Base Layer.wait"));
                    }
                }
                yield return null;
            }
        }
    }
    /// <summary>
    /// Same sequence as fireAnimation_0, for seat 3.
    /// </summary>
    IEnumerator fireAnimation_3()
    {
        int index = 3;
        if (gunAnimators[index] == null)
        {
            resetFireSkeletonAnimationToBegin(index);
            yield return 0.15f;
        }
        if (gunAnimators.Length > index)
        {
            if (gunAnimators[index] != null && index != mSeatGetLiZiPao)
            {
                resetFireAnimationToBegin(index);
                if (gunAnimators[index] != null && index != mSeatGetLiZiPao)
                {
                    while (gunAnimators[index] != null && gunAnimators[index].GetCurrentAnimatorStateInfo(0).normalizedTime < 1)
                    {
                        yield return null;
                    }
                    if (gunAnimators[index] != null)
                    {
                        gunAnimators[index].Play(Animator.StringToHash("Base Layer.wait"));
                    }
                }
                yield return null;
            }
        }
    }

    public void handleSomeoneQuit(int index)
    {
		// Clears the leaving seat's lock so Update stops aiming its muzzle, and stops its fire
		// animation.
		lockFishId[index] = -1;
        StopCoroutine("fireAnimation_" + index);
    }

	public void gunFireTweenEnd(){
		// NGUI tween-finished callback: UITweener.current is the tween that just ended, which is
		// rewound and hidden.
		UITweener mtween = UITweener.current;
		mtween.ResetToBeginning();
		mtween.gameObject.SetActive(false);
	}

	private void normalLockFire(){
		Dictionary<int, fishObject> mfishTable = fishManager.Instance.fishTable;
		int fishId = -1;
		fishId = lockFishId[ownDeskIndex];
		// Fires at the locked fish's collider centre only while that fish is in the table and a
		// full fire interval has passed. The muzzle itself is turned by Update's lock loop.
		if(mfishTable.ContainsKey(fishId)){
			Vector3 sWorldPos = mfishTable[fishId].transform.GetComponent<Collider>().bounds.center;
			Vector2 worldPos = (Vector2)mainCamera.WorldToScreenPoint(sWorldPos);
            if (mfishTable.ContainsKey(fishId))
            {
                	float angel = caculateBatteryDirection(worldPos, ownDeskIndex);
                	float weaponFireSpeed = float.Parse(getWeaponInfo(weaponInfoList[ownDeskIndex].type,6), System.Globalization.CultureInfo.InvariantCulture);
                    if ((mGameInfo.CurrentProp & (int)net.Prop.PROP_SPEED_UP) != 0)
                    {
                        weaponFireSpeed += 1;
                    }
                    if (fireDeltaTime > 1 / weaponFireSpeed)
                    {
                        handleSelfFire(angel, true);
                    }
            }
		}
	}

	/// <summary>
	/// Keeps aiming the local muzzle at the locked fish while auto-lock is on, once per fire
	/// interval. It does not fire; tempAutoFire and normalLockFire do the shooting.
	/// </summary>
	IEnumerator lockFire(){
		Dictionary<int, fishObject> mfishTable = fishManager.Instance.fishTable;
		int fishId = -1;
        while ((mGameInfo.CurrentProp & (int)net.Prop.PROP_AUTO_LOCK) != 0)
        {
            lockAutoFireRunning = true;
            fishId = lockFishId[ownDeskIndex];
            if (mfishTable.ContainsKey(fishId))
            {
                Vector3 sWorldPos = mfishTable[fishId].transform.GetComponent<Collider>().bounds.center;
                Vector2 worldPos = (Vector2)mainCamera.WorldToScreenPoint(sWorldPos);
                // An off-screen fish keeps the lock but is not aimed at this tick.
                if (mGameInfo.isFishInScreen(worldPos))
                {
                    float angel = caculateBatteryDirection(worldPos, ownDeskIndex);
                    muzzles[ownDeskIndex].transform.localEulerAngles = new Vector3(0, 0, angel);
                    if (_isWaitForSpecialFire)
                    {
                        break;
                    }
                }
            }
            else
            {
                // The loop stops once the locked fish has left the table.
                break;
            }
            float weaponFireSpeed = float.Parse(getWeaponInfo(weaponInfoList[ownDeskIndex].type, 6), System.Globalization.CultureInfo.InvariantCulture);
            if ((mGameInfo.CurrentProp & (int)net.Prop.PROP_SPEED_UP) != 0)
            {
                weaponFireSpeed += 1;
            }
            yield return new WaitForSeconds(1 / weaponFireSpeed);
        }
        // On exit the lock state is cleared and the release (flag 1) for the last fish id is sent
        // to Lua. fishManager is told as well if that fish is still present.
        lockAutoFireRunning = false;
		isLockFire = false;
		fishContext context = fishContext.getInstace();
        LuaInterface.LuaTable data = context.fish3DData;
	    object[] objs = context.CallFish3DDataMethod("SendLockFish", new object[] { data, mGameInfo.UserGameInfo.TableId, ownDeskIndex, fishId, 1 });
        if (mfishTable.ContainsKey(lockFishId[ownDeskIndex]))
        {
            lockFishId[ownDeskIndex] = -1;
            fishManager.Instance.hanleLockFish(ownDeskIndex, fishId, 1);
        }
		lockFishId[ownDeskIndex] = -1;
	}

	public void handleLockFish(int deskIndex,int fishId,int flag){
		// Only lock messages for the local seat are applied. Flag 0 sets the lock and any other
		// flag clears it.
		if(deskIndex != ownDeskIndex){
			return;
		}
		if(flag == 0){
			lockFishId[deskIndex] = fishId;
		}else{
			lockFishId[deskIndex] = -1;
		}
	}

	public void setBattery(int deskIndex, int batteryIndex)
    {
        // Moves the muzzle under the scene's parent for this seat and battery, and zeroes its
        // rotation.
        muzzles[deskIndex].parent = mGameInfo.GameScene.GetMuzzlesParent(deskIndex, batteryIndex);
        muzzles[deskIndex].transform.localEulerAngles = new Vector3(0, 0, 0);
        // For the local seat, the outgoing weapon type and gun value are saved in the scene when
        // the old type is below 23.
        if (weaponInfoList[deskIndex].type < 23 && deskIndex == ownDeskIndex)
        {
            mGameScene.TempWeaponType = weaponInfoList[deskIndex].type;
            mGameScene.TempWeaponTypeValue = currentGunValue;
        }
        weaponInfoList[deskIndex].type = (byte)batteryIndex;
			Global.Instance.mWeaponType = batteryIndex;
        Transform batteryInfo = null;
        for (int i = 0; i < muzzles[deskIndex].childCount; i++)
        {
            batteryInfo = muzzles[deskIndex].GetChild(i);
            // Every existing child named "battery" is destroyed. Unity destroys them at the end of
            // the frame, so the new battery created below can briefly coexist with them.
            if (batteryInfo.name == "battery")
            {
                //删除旧的炮台预制
                GameObject.Destroy(batteryInfo.gameObject);
            }
        }

        if (Util.IsSpecialBattery(batteryIndex) && deskIndex == mGameInfo.UserGameInfo.DeskIndex)
		{
			_isWaitForSpecialFire = true;  
		}
        GameObject temGo = GetBatterGO(batteryIndex);
        temGo.name = "battery";
		gunAnimators[deskIndex] = temGo.GetComponent<Animator>();
		
		// Flash slots 1 and 2 are cleared. Slot 0 is refilled only for batteries 0–4, and for
		// other batteries it keeps whatever it held.
		gunFireTa[deskIndex,1] = null;
		gunFireTa[deskIndex,2] = null;
		switch(batteryIndex){
		case 0:
			gunFireTa[deskIndex,0] = temGo.transform.Find("paoguan/paotongparent/paotong/gunFire").GetComponent<TweenAlpha>();

			break;
		case 1:
			gunFireTa[deskIndex,0] = temGo.transform.Find("paotong/paoguan/paoguangunFire").GetComponent<TweenAlpha>();
			break;
		case 2:
			gunFireTa[deskIndex,0] = temGo.transform.Find("paotong/paotong/gunFire").GetComponent<TweenAlpha>();
			break;
		case 3:
			gunFireTa[deskIndex,0] = temGo.transform.Find("paoguan/paoguan/gunFire").GetComponent<TweenAlpha>();
			break;
		case 4:
			// Battery 4 has three barrels, so each gets its own flash tween in the order used by
			// createBullet's three bullets.
			for(int i=0;i<3;i++){
				switch(i){
				case 0:
					gunFireTa[deskIndex,i] = temGo.transform.Find("paoguan/paoguan/gunFire"+i).GetComponent<TweenAlpha>();
					break;
				case 1:
					gunFireTa[deskIndex,i] = temGo.transform.Find("paoguan/zuochujiao/gunFire"+i).GetComponent<TweenAlpha>();
					break;
				case 2:
					gunFireTa[deskIndex,i] = temGo.transform.Find("paoguan/youchujiao/gunFire"+i).GetComponent<TweenAlpha>();
					break;
				}
			}
			break;
		}
		temGo.transform.parent = muzzles[deskIndex];
		temGo.transform.localEulerAngles = new Vector3(180, 180, 180);
		temGo.layer = muzzles[deskIndex].gameObject.layer;
        // Position and scale come from the weapon info as colon-separated x:y:z strings.
        temGo.transform.localPosition = Util.StrToVector3(Util.GetWeaponInfoById(batteryIndex).BatteryPos, ':');
        temGo.transform.localScale = Util.StrToVector3(Util.GetWeaponInfoById(batteryIndex).BatteryScale, ':');

        // A special battery given to the local player shows its tween, plays a sound for battery
        // 24, and arms the 28-second automatic shot. Any other battery clears the wait flag.
        if (Util.IsSpecialBattery(batteryIndex) && deskIndex == mGameInfo.UserGameInfo.DeskIndex)
		{
			if(batteryIndex == 24)
			{
				soundManager.Instance.Playjiguang();
			}
			_isWaitForSpecialFire = true;
			mGameInfo.GameScene.ShowOweSuperWeaponTween();
			WaitForSpecialFire();
		}else{
			_isWaitForSpecialFire = false;
		}
	}

	private void WaitForSpecialFire()
	{
        // If the player has not fired the special battery within 28 s, handleNormalFire fires it
        // along the current muzzle angle.
        UnityTimer.Start(this, 28f, delegate()
		{
			if(_isWaitForSpecialFire)
			{
				handleNormalFire();
			}
		});
	}

    private void WaitEndZTSuperWeapon()
    {
        UnityTimer.Start(this, 30f, delegate()
        {
            // 30 s after a special shot, listeners are told to remove its bullet if the shot has
            // not already ended.
            if (_isZTSuperWeaponFiring && DestroySpecialBullet != null)
            {
                DestroySpecialBullet(ownDeskIndex);
            }
        });
    }

	public void moveBattery(int deskIndex){
		// Slides the seat's muzzle parent linearly to local (-250,-360,0) in 0.5 s.
		iTween.MoveTo(muzzles[deskIndex].parent.gameObject,iTween.Hash("position",new Vector3(-250,-360,0),"time", 0.5f,"easetype",iTween.EaseType.linear,"islocal",true));
	}

    public void plusBulletId()
    {
        mBulletId += 1;
        // Ids run from 0 to 10000: 10000 becomes 10001, which exceeds the limit and resets to 0.
        if (mBulletId > 10000)
            mBulletId = 0;
    }

    public net.CBall[] createMinaPaoDan(float angel, int bulletId, int paoType = -1)
    {
        net.CBall data = new net.CBall();
        data.pos = angel;
        data.id = bulletId;
        data.type = paoType;
        // Type 4 needs three ball records. The second and third take the current mBulletId and
        // advance it, so callers must pass the id they captured before their own plusBulletId
        // call.
        if (weaponInfoList[ownDeskIndex].type == 4)
        {
            net.CBall data2 = new net.CBall();
            data2.pos = angel;
            data2.id = mBulletId;
            data2.type = paoType;
            plusBulletId();
            net.CBall data3 = new net.CBall();
            data3.pos = angel;
            data3.id = mBulletId;
            data3.type = paoType;
            plusBulletId();
            return new net.CBall[] { data, data2, data3 };
        }
        else
        {
            return new net.CBall[] { data };
        }
    }

    public void ShowSpecialBoomParticl(Vector3 bulletPos, int type, int index)
    {
        if (!Util.IsSpecialBattery(type))
            return;
        float despawnTime = 0;
        Transform boomTransform = null;
        switch (type)
        {
            // This weapon shakes the camera and spawns a lightning effect from the bullet to each
            // on-screen fish. It then plays the weapon's net particle at the bullet, and the last
            // lightning's despawnTime is used as the delay.
            case (int)WeaponDef.WEAPON_JGZD:
                CameraShake.getInstance().ShakeCamera = true;
                Dictionary<int, fishObject> temDic = fishManager.Instance.fishTable;
                foreach (var pair in temDic)
                {
                    if (gameInfo.getInstance().isInScreen(pair.Value.transform.position))
                    {
                        boomTransform = PoolManager.Pools["bulletPool"].Spawn(specialBombParticlePrefab[0]);
                        LightningParticleContorl lightningControl = boomTransform.GetComponent<LightningParticleContorl>();
                        lightningControl.SetLightningPos(bulletPos, pair.Value.transform.position, specialBombParticlePrefab[1]);
                        despawnTime = lightningControl.despawnTime;
                    }
                }
                boomTransform = PoolManager.Pools["particlePool"].Spawn(GetFishNetPrefab(type));
                boomTransform.position = bulletPos;
                boomTransform.GetComponent<ParticleSystem>().Play();
                break;
            // This weapon spawns the flat explosion prefab at the bullet and despawns it after 1.5
            // s.
            case (int)WeaponDef.WEAPON_PTZD:
                boomTransform = PoolManager.Pools["bulletPool"].Spawn(specialBombParticlePrefab[2]);
                boomTransform.eulerAngles = new Vector3(90, 0, 0);
                boomTransform.transform.position = bulletPos;
                despawnTime = 1.5f;
                break;
        }
        // For the local seat, the coroutine also requests the bomb reward, discharges the special
        // battery and clears super firing.
        StartCoroutine(DespawnSpecialBoob(despawnTime, type, index, boomTransform));
    }

    public void ShowBombPar(Vector3 bulletPos, int type, int index, bool isVolcano = false, bool isSuperWeapon = false)
    {
        float despawnTime = 0;
        // Shakes the camera and plays sound 25 for any seat, but only the local seat schedules the
        // despawn and the reward message.
        Transform boomTransform = PoolManager.Pools["bulletPool"].Spawn(specialBombParticlePrefab[2]);
        boomTransform.eulerAngles = new Vector3(90, 0, 0);
        boomTransform.transform.position = bulletPos;
        despawnTime = 1.5f;
        if (OwnDeskIndex == index)
        {
            StartCoroutine(DespawnSpecialBomb(despawnTime, type, index, boomTransform, isSuperWeapon, isVolcano));
        }
        CameraShake.getInstance().ShakeCamera = true;
        LuaFramework.AppMessageLooper.Instance.PostMesasge("Fish3DMsg", "PlayFishSound", 25);
    }

    private IEnumerator DespawnSpecialBoob(float delayTime, int type, int index, Transform despawnTrans)
    {
        yield return new WaitForSeconds(delayTime);
        PoolManager.Pools["bulletPool"].Despawn(despawnTrans);
        if (index == mGameInfo.UserGameInfo.DeskIndex)
        {
            // Reports the reward using the current special battery type, and a null string is
            // never passed.
            MileZa.Net.NetMgr.GetSingletonPtr().SendGetBombCoin(mGameInfo.CurrentSpecialBatteryType, string.Empty);
            mGameInfo.GameScene.DischangeSpecialBattery(ownDeskIndex, weaponInfoList[ownDeskIndex].type);
            _isSuperWeaponFiring = false;
        }
    }

    private IEnumerator DespawnSpecialBomb(float delayTime, int type, int index, Transform despawnTrans, bool isSuperWeapon, bool isVolcano)
    {
        yield return new WaitForSeconds(delayTime);
        PoolManager.Pools["bulletPool"].Despawn(despawnTrans);
        // The reward message to Lua carries the type, seat and both flags after the effect is
        // despawned.
        LuaFramework.AppMessageLooper.Instance.PostMesasge("Fish3DMsg", "ShowBombReward", type, index, isSuperWeapon, isVolcano);
    }

    private GameObject GetBatterGO(int type)
    {
        if (Util.IsSpecialBattery(type))
        {
			// Special battery types go through Util.ChangeSpecialBatteryIndex to get their slot in
			// the prefab array.
			type = Util.ChangeSpecialBatteryIndex(type);
        }
        return UnityEngine.GameObject.Instantiate(batteryPrefab[type]);
    }

    private Transform GetBulletPrefab(int type)
    {
        if(Util.IsSpecialBattery(type))
        {
			type = Util.ChangeSpecialBatteryIndex(type);
        }
        return bulletPrefab[type];
    }

    public Transform GetFishNetPrefab(int type)
    {
        if (Util.IsSpecialBattery(type))
        {
            // Special weapons use fixed net prefabs: 8 for WEAPON_PTZD and 0 for WEAPON_JGZD.
            switch (type)
            {
                case (int)WeaponDef.WEAPON_PTZD:
                    type = 8;
                    break;
                case (int)WeaponDef.WEAPON_JGZD:
                    type = 0;
                    break;
            }
        }
        return fishNetPrefab[type];
    }

    /// <summary>
    /// Seat currently holding the lizi battery, or -1. spawnBullet gives that seat the
    /// mLiziWeaponBullet prefab, and the fire animations skip it.
    /// </summary>
    public int mSeatGetLiZiPao = -1;
    public int mWeaponRate = 0;
    public int mLiziWeaponBullet = 0;
    public UILabel mLiziWeaponValue;
    public bool mLiZiPaoEnd = false;
    public void setBatteryLiZi(net.CLiZiWeapon cliZiWeapon)
    {
        // Status 0 starts the lizi battery for a seat, and any other status ends it by restoring
        // the type saved in WeaponTypeEx.
        if (cliZiWeapon.status == 0)
        {
            if (cliZiWeapon.seatId == OwnDeskIndex)
            {
                Dictionary<int, fishObject> temDic = fishManager.Instance.fishTable;
                foreach (var tempFish in temDic)
                {
                    // For the local seat, the fly-in effect starts at the screen position of the
                    // fish whose id matches deadFishId.
                    if (cliZiWeapon.deadFishId == tempFish.Value.Id)
                    {
                        Vector3 tempAngle = Camera.main.WorldToScreenPoint(tempFish.Value.gameObject.transform.position);
                        Vector3 pos = UICamera.currentCamera.ScreenToWorldPoint(tempAngle);
                        pos = new Vector3(pos.x, pos.y, 0f);
                        gameScene.Instance._weaponFlyOfLizi(pos, cliZiWeapon.weaponRate == 2);
                    }
                }
                mLiZiPaoEnd = false;
            }
            // The swap runs after 0.8 s. A destroyed manager compares false to null in Unity, so
            // the callback returns without touching the seats.
            UnityTimer.Start(this, 0.8f, () => 
            {
                if(!this)
                {
                    return;
                }
                mSeatGetLiZiPao = cliZiWeapon.seatId;
                mWeaponRate = cliZiWeapon.weaponRate;

                int seatId = cliZiWeapon.seatId;
                int weaponType = cliZiWeapon.status;

                // The previous type is saved for restoration, and the seat type becomes 0. The
                // muzzle parent is chosen with the status value (0) as battery index.
                mGameScene.WeaponTypeEx[seatId] = weaponInfoList[seatId].type;
                weaponInfoList[seatId].type = 0;
                muzzles[seatId].parent = mGameInfo.GameScene.GetMuzzlesParent(seatId, weaponType);
                muzzles[seatId].transform.localEulerAngles = new Vector3(0, 0, 0);
                // Removing the Animator sends this seat's fire effects through the Spine skeleton
                // path.
                gunAnimators[seatId] = null;

                Transform batteryInfo = null;
                for (int i = 0; i < muzzles[seatId].childCount; i++)
                {
                    batteryInfo = muzzles[seatId].GetChild(i);
                    if (batteryInfo.name == "battery")
                    {
                        GameObject.Destroy(batteryInfo.gameObject);
                    }
                }

                // Rate 2 uses battery and bullet prefab 9 and rate 3 uses 10. Any other rate keeps
                // battery index 0, and mLiziWeaponBullet keeps its previous value.
                switch (cliZiWeapon.weaponRate)
                {
                    case 2:
                        weaponType = 9;
                        mLiziWeaponBullet = 9;
                        break;
                    case 3:
                        weaponType = 10;
                        mLiziWeaponBullet = 10;
                        break;
                }
                GameObject batteryGo = GetBatterGO(weaponType);
                batteryGo.name = "battery";
                gunSkeletonAnimation[seatId] = batteryGo.GetComponent<SkeletonAnimation>().AnimationState;
                batteryGo.transform.parent = muzzles[seatId];
                batteryGo.transform.localPosition = Vector3.zero;
                batteryGo.transform.localEulerAngles = new Vector3(180, 180, 180);
                batteryGo.transform.localScale = Vector3.one * 0.3f;
                batteryGo.layer = muzzles[seatId].gameObject.layer;

                GameObject zi = batteryGo.transform.Find("zi").gameObject;
                UILabel lab = batteryGo.transform.Find("paoValue").GetComponent<UILabel>();
                lab.text = cliZiWeapon.genLiziWeaponValue.ToString();
                zi.SetActive(true);
                // Only a remote seat's value label is kept, so SetLiZiPaoValue updates other
                // players' lizi batteries.
                if (cliZiWeapon.seatId != OwnDeskIndex)
                {
                    mLiziWeaponValue = lab;
                }

                UnityTimer.Start(this, 1f, delegate() {
                    if (this)
                    {
                        zi.SetActive(false);
                    }
                });
                if (cliZiWeapon.seatId == OwnDeskIndex)
                {
                    Global.Instance.mIsLiziPao = true;
                    // After remainTime, the end is reported to the server only if the end status
                    // has arrived in the meantime and set mLiZiPaoEnd.
                    UnityTimer.Start(this, cliZiWeapon.remainTime, delegate() {
                        if (this && mLiZiPaoEnd)
                        {
                                MileZa.Net.NetMgr.GetSingletonPtr().SendLiZiWeaponEnd();
                                mLiZiPaoEnd = false;
                        }
                    });
                }
                muzzles[seatId].Find("gunValue").gameObject.SetActive(false);


            });
        }
        else
        {
            if (cliZiWeapon.seatId == OwnDeskIndex)
            {
                mLiZiPaoEnd = true;
            }
            // Ending rebuilds the saved battery through setBattery and shows the seat's gun value
            // label again.
            setBattery(cliZiWeapon.seatId, mGameScene.WeaponTypeEx[cliZiWeapon.seatId]);
            mSeatGetLiZiPao = -1;
            Global.Instance.mIsLiziPao = false;
            muzzles[cliZiWeapon.seatId].Find("gunValue").gameObject.SetActive(true);
        }
    }

    public void SetLiZiPaoValue(string paoValue)
    {
        if (mLiziWeaponValue != null)
        {
            mLiziWeaponValue.text = paoValue;
        }
    }
    private void resetFireSkeletonAnimationToBegin(int index)
    {
        // Plays the skeleton's "animation" once on track 0. Seats without a SkeletonAnimation are
        // skipped.
        if (gunSkeletonAnimation[index] != null)
        {
            gunSkeletonAnimation[index].SetAnimation(0, "animation", false);
        }
    }

    private Hashtable mTempShootMap = new Hashtable();

    /// <summary>
    /// Reads Lua StaticDataMgr table 18 for a weapon type and column, and casts the first result to
    /// a string. Column 6 is the fire rate in shots per second.
    /// </summary>
    public string getWeaponInfo(int type, int col)
    {
        return (string)LuaFramework.Util.CallMethod("StaticDataMgr", "GetValue", 18, type, col)[0];
    }
}
