/*
 * Drives one pooled fish in a Unity fish-shooting scene, from setup through per-frame orientation
 * and lock-frame display to death and return to the "fishPool" pool. The spawner calls init with
 * the fish's id, odds, type and path mover (hoMove). After that, Update and LateUpdate fix the
 * roll angle, show the target frame when this seat has locked the fish, and drop the lock when the
 * fish leaves the screen. Types 24 and 35 also run timed attack or animation sequences. dieFromHit
 * or dieFromEnd tear the fish down, and OnDespawned resets its state so the pool can hand it out
 * again.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using LuaFramework;
using PathologicalGames;

public class fishObject : MonoBehaviour

{
    /// <summary>
    /// Looked up by the name "Main Camera" in Start and used in Update to project the fish onto the
    /// screen.
    /// </summary>
    public Camera mainCamera;
    public AudioClip fishDeadSound;
    public int fishDeadSoundEffectType;
    public AudioClip similarDeadSound;
    public AudioClip chainDeadSound;
    private Vector3 sourceScale;
    /// <summary>
    /// Static, so one flag flips the roll angle of every fish at once, and it moves the fixed pose
    /// of types 26 and 35.
    /// </summary>
    public static bool isReverse=false;
    public bool m_bAngleFix = true;
    public bool ANGLEFIX {
        get {
            return m_bAngleFix;
        }
        set {
            m_bAngleFix = value;
        }
    }
    /// <summary>
    /// Bullets currently locked onto this fish; clearLockBullets releases each of them before
    /// emptying the list.
    /// </summary>
    private List<bulletObject> mLockBullets = new List<bulletObject>();
    public List<bulletObject> LockBullets {
        get { return mLockBullets; }
    }

    private int mId;
    public int Id
    {
        get { return mId; }
    }
    private int mOdds;
    public int Odds
    {
        get { return mOdds; }
    }
    private int mType;
    public int Type
    {
        get { return mType; }
    }
    private int mSpecialType;
    public int SpecialType
    {
        get { return mSpecialType; }
    }
    private int mGroupId;
    public int GroupId
    {
        get { return mGroupId; }
    }
    private hoMove mHm;
    public hoMove Hm
    {
        get { return mHm; }
    }
	private int mPropType;
	public int PropType
	{
		get { return mPropType; }
	}


    /// <summary>
    /// Child named "targetFrame"; its active state is the lock flag read by IsLocked and set by
    /// checkLockFrame.
    /// </summary>
    private Transform targetFrame;

    /// <summary>
    /// Set by StopMove once a type 35 fish reaches the end of its path; reset in OnDespawned.
    /// </summary>
    private bool mHmStop = false;
    /// <summary>
    /// One-shot request: LateUpdate sees it and calls PlayNaZhaAnimation, which clears it so the
    /// sequence starts only once.
    /// </summary>
    private bool mBePlayAnimation = false;
    private Animator mNaZhaAnimator;

    private FishDummyParControl _dummyParControl;
    
    /// <summary>
    /// Sets up a spawned or reused fish. It hides the lock frame, stores the identity values,
    /// re-enables the FishDummyParControl particles that waitDie turned off, and starts the
    /// type-specific behaviour. Optional arguments default to -1, -1, true and 0.
    /// </summary>
    public void init(int id, int odds, int type, hoMove hm, int propType, int specialType = -1,int groupId = -1, bool bAngleFix = true,int attack=0)
    {
        targetFrame = transform.Find("targetFrame");
        if (targetFrame != null)
        {
            targetFrame.gameObject.SetActive(false);
        }
        mId = id;
        mOdds = odds;
        mType = type;
        mHm = hm;
        mPropType = propType;
        mSpecialType = specialType;
        mGroupId = groupId;

        if (_dummyParControl != null)
        {
            _dummyParControl.SetParActive(true);
        }

        ANGLEFIX = bAngleFix;
        // The attack value picks the coroutine by name: 0 runs AttackIE0, 1 runs AttackIE1.
        if (Type == 24)
            StartCoroutine("AttackIE" + attack);

        // Type 35 forces the swim animation, moves at speed 23, and stops near the end of its path
        // instead of swimming off.
        if (Type == 35)
        {
            StopAllAniOfSwim();

            hm.StartMove();
            hm.ChangeSpeed(23.0f);
            // Registers "StopMove" as the message sent at the second-to-last waypoint, so StopMove
            // runs on this component when the fish gets there.
            MessageOptions op = hm.GetMessageOption(hm.pathContainer.waypoints.Length - 2, ControledMethod.AT_POINT_SEND_MESSAGE_INDEX);
            op.message[0] = "StopMove";
            

            //50s后回收
            UnityTimer.Start(this, 50, delegate ()
            {
                dieFromEnd();
            });
            
            // Stored for the type 35 sequence; PlayNaZhaAnimation looks the Animator up again
            // itself.
            mNaZhaAnimator = transform.GetComponent<Animator>();
        }
    }

    /// <summary>
    /// Clears every action flag and sets only "swim", leaving the Animator in its plain swimming
    /// state.
    /// </summary>
    void StopAllAniOfSwim()
    {
        Animator animator = GetComponent<Animator>();
        animator.SetBool("provoke", false);
        animator.SetBool("attack", false);
        animator.SetBool("attack2", false);
        animator.SetBool("hit", false);
        animator.SetBool("swim", true);
    }

    /// <summary>
    /// Reached through the path message set up in init. The very high speed pushes the mover
    /// through its last leg at once. The two flags make LateUpdate pin the pose and start the
    /// animation sequence.
    /// </summary>
    void StopMove()
    {
        mHm.ChangeSpeed(100000.0f);
        mHmStop = true;

        mBePlayAnimation = true;
    }

    /// <summary>
    /// Schedules a fixed timeline of Animator flags from the moment it is called: swim at 5.333 s,
    /// attack at 10.333 s, swim at 11.733 s, attack2 at 16.733 s, swim at 18.533 s, attack2 at
    /// 23.533 s, and swim at 25.333 s. Each step sets one flag true and the rest false.
    /// </summary>
    void PlayNaZhaAnimation()
    {
        Animator animator = transform.GetComponent<Animator>();
        if (animator != null)
        {
            // Cleared before the timers are scheduled, because LateUpdate calls this method every
            // frame while the flag is set.
            mBePlayAnimation = false;
            animator.SetBool("provoke", true);
            animator.SetBool("swim", false);
            
            UnityTimer.Start(this, 5.333f, delegate ()
            {
                // Unity's overloaded bool check, so a timer that fires after this object has been
                // destroyed changes nothing.
                if (this)
                {
                    animator.SetBool("provoke", false);
                    animator.SetBool("attack2", false);
                    animator.SetBool("hit", false);
                    animator.SetBool("attack", false);
                    animator.SetBool("swim", true);
                }
            });

            UnityTimer.Start(this, 10.333f, delegate ()
            {
                if (this)
                {
                    animator.SetBool("provoke", false);
                    animator.SetBool("swim", false);
                    animator.SetBool("attack2", false);
                    animator.SetBool("hit", false);
                    animator.SetBool("attack", true);
                }
            });
            UnityTimer.Start(this, 11.733f, delegate ()
            {
                if (this)
                {
                    animator.SetBool("provoke", false);
                    animator.SetBool("attack2", false);
                    animator.SetBool("hit", false);
                    animator.SetBool("attack", false);
                    animator.SetBool("swim", true);
                }
            });

            UnityTimer.Start(this, 16.733f, delegate ()
            {
                if (this)
                {
                    animator.SetBool("attack2", true);
                    animator.SetBool("attack", false);
                    animator.SetBool("provoke", false);
                    animator.SetBool("swim", false);
                    animator.SetBool("hit", false);
                }
            });
            UnityTimer.Start(this, 18.533f, delegate ()
            {
                if (this)
                {
                    animator.SetBool("attack2", false);
                    animator.SetBool("attack", false);
                    animator.SetBool("provoke", false);
                    animator.SetBool("hit", false);
                    animator.SetBool("swim", true);
                }
            });

            UnityTimer.Start(this, 23.533f, delegate ()
            {
                if (this)
                {
                    animator.SetBool("provoke", false);
                    animator.SetBool("attack2", true);
                    animator.SetBool("hit", false);
                    animator.SetBool("attack", false);
                    animator.SetBool("swim", false);
                }
            });

            UnityTimer.Start(this, 25.333f, delegate ()
            {
                if (this)
                {
                    animator.SetBool("attack2", false);
                    animator.SetBool("attack", false);
                    animator.SetBool("provoke", false);
                    animator.SetBool("swim", true);
                    animator.SetBool("hit", false);
                }
            });
        }
    }

    void Awake()
    {
        // Cached once so that init and waitDie can switch the fish's particle effects on and off.
        _dummyParControl = gameObject.GetComponent<FishDummyParControl>();
    }

    void Start()
    {
        // Captured before any death shrink, so OnDespawned can restore the size that
        // iTween.ScaleBy drove to zero.
        sourceScale = transform.localScale;
        mainCamera = GameObject.Find("Main Camera").GetComponent<Camera>();


    }

    /// <summary>
    /// Maps the fish type to a numeric death sound effect code and loads the shared similar and
    /// chain death clips. For example, fType 21 gives code 41 and clears both shared clips. Types
    /// 23, 32 and 33 all map to 51.
    /// </summary>
    public void SetFishSound(int fType)
    {
        similarDeadSound = soundManager.Instance.getAudioClip(soundEffectType.SimilarDeadSound);
        chainDeadSound = soundManager.Instance.getAudioClip(soundEffectType.ChainDeadSound);

        // fishDeadSound is cleared here for every type, so the code in fishDeadSoundEffectType is
        // the value that carries the choice.
        fishDeadSound = null;
        switch (fType)
        {
            case 8:
                fishDeadSoundEffectType = 31;
                break;
            case 9:
                fishDeadSoundEffectType = 32;
                break;
            case 10:
                fishDeadSoundEffectType = 33;
                break;
            case 11:
                fishDeadSoundEffectType = 34;
                break;
            case 12:
                fishDeadSoundEffectType = 35;
                break;
            case 13:
                fishDeadSoundEffectType = 36;
                break;
            case 15:
                fishDeadSoundEffectType = 38;
                break;
            case 17:
                fishDeadSoundEffectType = 39;
                break;
            case 18:
                fishDeadSoundEffectType = 40;
                break;
            case 21:
                fishDeadSoundEffectType = 41;
                similarDeadSound = null;
                chainDeadSound = null;
                break;
            case 22:
                fishDeadSoundEffectType = 42;
                similarDeadSound = null;
                chainDeadSound = null;
                break;
            case 30:
                fishDeadSoundEffectType = 44;
                break;
            case 25:
                fishDeadSoundEffectType = 47;
                break;
            case 26:
                fishDeadSoundEffectType = 53;
                break;
            case 23:
                fishDeadSoundEffectType = 51;
                break;
            case 24:
                fishDeadSoundEffectType = 49;
                break;
            case 32:
                fishDeadSoundEffectType = 51;
                break;
            case 33:
                fishDeadSoundEffectType = 51;
                break;
            // Unlisted types keep whatever fishDeadSoundEffectType held before, with the shared
            // clips still loaded.
            default:
                fishDeadSound = null;
                break;
        }
    }

    /// <summary>
    /// Releases the lock once a locked fish swims off screen. It checks the centre of the collider
    /// bounds, and informs the panel through the "OnFishLose" method with the panel object and this
    /// fish.
    /// </summary>
    void Update()
    {
        if (IsLocked())
        {
            Vector3 point = GetComponent<Collider>().bounds.center;
            Vector2 pos2 = (Vector2)mainCamera.WorldToScreenPoint(point);
            if (!gameInfo.getInstance().isFishInScreen(pos2))
            {
                clearLockBullets();
                fishContext.getInstace().CallPanelGameMethod("OnFishLose", new object[] { fishContext.getInstace().fish3DPanelGame, this });
            }
        }
    }

    /**
	 * 是否被锁定
	 */
    public bool IsLocked()
    {
        // Without a "targetFrame" child the fish can never count as locked.
        if (targetFrame == null)
        {
            return false;
        }
        if (targetFrame.gameObject.activeSelf)
        {
            return true;
        }
        return false;

    }

	/// <summary>
	/// False for two seconds after each ChangeHit; reset to true on despawn.
	/// </summary>
	bool _isCanBeHit = true;
	public bool CanBeHit { get{ return _isCanBeHit; }}

    string mAnimationName = string.Empty;
    /// <summary>
    /// Runs after movement so that the rotation and position written here override the path mover's
    /// output for this frame. Then the lock frame is synced.
    /// </summary>
    void LateUpdate()
    {
        if (m_bAngleFix)
        {
			// These types keep their path yaw but get a fixed pitch of 90 and roll of 90.
			if (Type == 22 || Type == 21 || Type == 20)
            {
                transform.eulerAngles = new Vector3(90, transform.eulerAngles.y, 90f);
            }
			else if (Type == 26)
            {
                // Type 26 gets a fixed pose; when reversed it is also placed at a fixed position
                // every frame.
                if (isReverse)
                {
                    transform.eulerAngles = new Vector3(300f, 325, -323);
                    transform.position = new Vector3(20,230, 4);
                }
                else
                {
                    transform.eulerAngles = new Vector3(300f, 220, 323);
                }
            }
			else if (Type == 35)
            {
                float angle = 0;
                // Once stopped, the fish is held at depth -25 with a fixed pose, and the animation
                // sequence is started on the first frame after StopMove.
                if (mHmStop)
                {
                    angle = 270;
                    if (isReverse)
                        angle = -angle;
                    transform.position = new Vector3(transform.position.x, transform.position.y, -25);
                    transform.eulerAngles = new Vector3(270, 180, 0);

                    if (mBePlayAnimation)
                        PlayNaZhaAnimation();
                }
                else
                {
                    transform.eulerAngles = new Vector3(310, 90, 80);
                    transform.position = new Vector3(transform.position.x, transform.position.y, -25);
                }
            }
			else if (mType == 36)
            {
                // Type 36 keeps its path rotation with the roll zeroed.
                transform.eulerAngles = new Vector3(transform.eulerAngles.x, transform.eulerAngles.y, 0);
            }
            else
            {
                // Unity reports yaw in 0..360, so it is shifted into -180..180 first. For example,
                // 300 becomes -60.
                float sourceEulereAngleY = transform.eulerAngles.y;
                if (sourceEulereAngleY > 180)
                    sourceEulereAngleY -= 360;
                else if (sourceEulereAngleY < -180)
                    sourceEulereAngleY += 360;
                float angle = 0;
                // Roll is two thirds of the yaw, folded back past ±90 so it stays continuous and
                // returns to 0 at ±180. For example, yaw 60 gives 40, yaw 120 gives -80 + 120 =
                // 40, and yaw -120 gives 80 - 120 = -40.
                if (sourceEulereAngleY <= 90 && sourceEulereAngleY >= -90)
                {
                    angle = sourceEulereAngleY * 2 / 3;
                }
                else if (sourceEulereAngleY > 90 && sourceEulereAngleY <= 180)
                {
                    angle = -sourceEulereAngleY * 2 / 3 + 360 / 3;
                }
                else
                {
                    angle = -sourceEulereAngleY * 2 / 3 - 360 / 3;
                }
                
                // Mirrors the roll for every fish when the shared reverse flag is on.
                if (isReverse)
                    angle = -angle;

                transform.eulerAngles = new Vector3(transform.eulerAngles.x, transform.eulerAngles.y, angle);
            }
            
        }

        // Lock state is re-derived every frame from bulletManager, so the frame follows lock
        // changes made by any seat.
        if (targetFrame != null && bulletManager.Instance != null)
        {
            checkLockFrame();

        }
    }

    /**
	 * 死亡函数
	 */
    private void dieFromEnd()
    {
        // Removes this fish and any fish carried under its "Children" node from the manager's
        // table, then despawns them one frame later. Type 35 reaches here from its 50-second
        // timer.
        Dictionary<int, fishObject> fishTable = fishManager.Instance.fishTable;
        Transform Children = transform.Find("Children");
        if (Children != null)
        {
            // The index never advances: SetParent below moves the current child out of "Children",
            // which shrinks childCount until the loop ends.
            for (int i = 0; i < Children.childCount; )
            {
                if (Children.GetChild(i) == null)
                {
                    continue;
                }
                Transform child = Children.GetChild(i);
                fishObject fo = child.GetComponent<fishObject>();
                int fogId = fo.Id;
                if (fishTable.ContainsKey(fogId))
                {
                    fishTable.Remove(fogId);
                }
                // Moved to this fish's parent so the child is no longer part of this fish's
                // hierarchy when the child is despawned.
                child.SetParent(transform.parent);
                fo.clearLockBullets();
                fo.hideSpecialHandle();
                RotateFish rotateFish = child.GetComponent<RotateFish>();
                if (rotateFish != null)
                {
                    GameObject.Destroy(rotateFish);
                }
                
                // Only children that are still active are despawned; the coroutine is hosted by
                // this component and runs the child's own waitOneFrame.
                if (child.gameObject.activeSelf)
                {
                    StartCoroutine(fo.waitOneFrame());
                }
            }
        }
        if (fishTable.ContainsKey(mId))
        {
            fishTable.Remove(mId);
        }

        clearLockBullets();
        hideSpecialHandle();
        // Despawning is deferred by one frame through waitOneFrame.
        StartCoroutine(waitOneFrame());
    }



    /// <summary>
    /// Scans the four seat slots in bulletManager.LockFishId for this fish's id. Only the first
    /// matching seat counts, and the frame is shown only when that seat is OwnDeskIndex.
    /// </summary>
    public void checkLockFrame()
    {
        int deskId = 0;
        for (deskId = 0; deskId < 4; deskId++)
        {
            if (bulletManager.Instance.LockFishId[deskId] == mId)
            {
                break;
            }
        }

        // The loop ran through all four slots without a match.
        if (deskId == 4)
        {
            //这条鱼和锁无关
            targetFrame.gameObject.SetActive(false);
        }
        else
        {
            if (bulletManager.Instance.OwnDeskIndex == deskId)
            {
                //这条鱼被本人锁定
                targetFrame.gameObject.SetActive(true);
            }
            else
            {

                targetFrame.gameObject.SetActive(false);
            }
        }
    }

    /// <summary>
    /// Switches off each overlay child that exists and is active: "targetFrame", "attribute",
    /// "chain", "similar" and "odds".
    /// </summary>
    public void hideSpecialHandle()
    {
        Transform temp_obj = transform.Find("targetFrame");
        if (temp_obj != null)
        {
            if (temp_obj.gameObject.activeSelf)
                temp_obj.gameObject.SetActive(false);
        }

        temp_obj = transform.Find("attribute");
        if (temp_obj != null)
        {
            if(temp_obj.gameObject.activeSelf)
                temp_obj.gameObject.SetActive(false);
        }
        temp_obj = transform.Find("chain");
        if (temp_obj != null)
        {
            if (temp_obj.gameObject.activeSelf)
                temp_obj.gameObject.SetActive(false);
        }
        temp_obj = transform.Find("similar");
        if (temp_obj != null)
        {
            if (temp_obj.gameObject.activeSelf)
                temp_obj.gameObject.SetActive(false);
        }

        temp_obj = transform.Find("odds");
        if (temp_obj != null)
        {
            if (temp_obj.gameObject.activeSelf)
                temp_obj.gameObject.SetActive(false);
        }
    }

    /// <summary>
    /// Returns the fish to "fishPool" on the next frame rather than at once.
    /// </summary>
    IEnumerator waitOneFrame()
    {
        yield return null;
        PoolManager.Pools["fishPool"].Despawn(transform);
    }

    /**
	 * 播放被击中的动画以后回收
	 */
    public void dieFromHit(float times = 0)
    {
        // Stops path movement before the death animation, so the fish dies where it was hit.
        if (mHm != null)
        {
            mHm.Stop();
        }
        // Disabling the component stops Update and LateUpdate, but the coroutine started below
        // keeps running. Turning off the collider stops further hits.
        enabled = false;
        GetComponent<Collider>().enabled = false;
        clearLockBullets();
        StartCoroutine(waitDie(times));
    }

	public void clearLockBullets()
	{
		for (int i = 0; i < mLockBullets.Count; ++i) {
			mLockBullets [i].IsLock = false;
		}
		mLockBullets.Clear ();
	}

	//播放死亡动画以后变小回收
    IEnumerator waitDie(float times = 0)
    {
        // An optional delay in seconds before the death animation starts; 0 skips it.
        if (times!=0)
        {
            yield return new WaitForSeconds(times);
        }
        Animator animator = GetComponent<Animator>();
        if (animator != null)
        {
            animator.SetBool("dead", true);
            // Waits until the Animator has actually entered a state tagged "dead", then until that
            // clip is 80% played, before shrinking.
            while (!animator.GetCurrentAnimatorStateInfo(0).IsTag("dead"))
            {
                yield return null;
            }
            while (animator.GetCurrentAnimatorStateInfo(0).normalizedTime < 0.8)
            {
                yield return null;
            }
            if (_dummyParControl != null)
            {
                _dummyParControl.SetParActive(false);
            }
            // Scales by zero over 0.5 s; the wait that follows lets the shrink finish before the
            // despawn.
            iTween.ScaleBy(gameObject, iTween.Hash("amount", new Vector3(0f, 0f, 0f), "time", 0.5f, "easetype", iTween.EaseType.easeInSine));
            yield return new WaitForSeconds(0.5f);
        }
        else
        {
            // Fish without an Animator simply vanish after 1.2 s.
            yield return new WaitForSeconds(1.2f);
        }
        PoolManager.Pools["fishPool"].Despawn(transform);
    }

    /// <summary>
    /// Reset hook run on despawn. It clears the mover's path, messages and stop point, and restores
    /// its speed from fishSpeed by type (type 36 uses entry 10). It also re-enables the collider
    /// and component, undoes the shrink, and resets the hit and stop flags.
    /// </summary>
    private void OnDespawned()
    {
        if (mHm != null)
        {
            mHm.pathContainer = null;
            mHm.Reset();
            mHm._messages.Clear();
            mHm.StopAtPoint = null;
            if (Type == 36)
            {
                mHm.speed = gameConfig.FishData.fishSpeed[10];
            }
            else
            {
                mHm.speed = gameConfig.FishData.fishSpeed[Type];
            }
        }

        GetComponent<Collider>().enabled = true;
        enabled = true;

        iTween.Stop(gameObject); 
        transform.localScale = sourceScale;
        _isCanBeHit = true;
        mHmStop = false;
        mBePlayAnimation = false;
        // Types 19 and 26 are removed from the pool and destroyed instead of being kept for reuse.
        if(Type == 19 || Type == 26)
        {
            PoolManager.Pools["fishPool"].SelfDestruct(transform);
            GameObject.Destroy(gameObject);
        }
    }

    /// <summary>
    /// BOSS类型动画播放特殊处理  （皮套类）震屏并显示
    /// </summary>
    public void handleBossHit()
    {
        // Boss hits skip waiting on the Animator and go straight to the sound and the two-second
        // no-hit window.
        StartCoroutine(ChangeHit());
    }

    /// <summary>
    /// 鱼类动画播放特殊处理 （粒子类）
    /// </summary>
    public void handleBeHit()
    {
        StartCoroutine(waitHitFinish());
    }

    /// <summary>
    /// Waits for the Animator to leave "swim". It only goes on if the new state is "beHit": it
    /// plays type 30's hit sound (code 43), lets the hit clip finish unless death starts, returns
    /// to swim, and then opens the no-hit window.
    /// </summary>
    IEnumerator waitHitFinish()
    {
        Animator animator = GetComponent<Animator>();
        while (animator.GetCurrentAnimatorStateInfo(0).IsTag("swim"))
        {
            yield return null;
        }
        if (animator.GetCurrentAnimatorStateInfo(0).IsTag("beHit"))
        {
            switch(Type)
            {
                case 30:
                    {
                        LuaFramework.AppMessageLooper.Instance.PostMesasge("Fish3DMsg", "PlayFishSound", new object[] { 43 });
                    }
                    break;
                default:
                    break;

            }
            // Stops waiting early once "dead" is set, so a dying fish is not held up by the hit
            // clip.
            while (!animator.GetBool("dead") && (animator.GetCurrentAnimatorStateInfo(0).normalizedTime < 1f))
            {
                yield return null;
            }
            animator.SetBool("hit", false);
            animator.SetBool("swim", true);

            StartCoroutine(ChangeHit());
        }
    }

    /// <summary>
    /// BOSS受击前等待处理 / 基类处理
    /// </summary>
    IEnumerator ChangeHit()
    {
        // Posts a per-type attack sound for types 23 to 26 to the Lua side, then blocks hits for
        // two seconds through _isCanBeHit.
        switch(Type)
        {
		    case 25:
                LuaFramework.AppMessageLooper.Instance.PostMesasge("Fish3DMsg", "PlayFishSound", new object[] { soundEffectType.ankAtt });
                break;
            case 24:
                LuaFramework.AppMessageLooper.Instance.PostMesasge("Fish3DMsg", "PlayFishSound", new object[] { soundEffectType.eyuAtt });
                break;
            case 23:
                LuaFramework.AppMessageLooper.Instance.PostMesasge("Fish3DMsg", "PlayFishSound", new object[] { soundEffectType.pxAtt });
                break;
            case 26:
                LuaFramework.AppMessageLooper.Instance.PostMesasge("Fish3DMsg", "PlayFishSound", new object[] { soundEffectType.zhangyAtt });
                break;
        }
		_isCanBeHit = false;
        yield return new WaitForSeconds(2f);
		_isCanBeHit = true;
    } 

    /// <summary>
    /// Attack times counted from init: 18 s, 27.5 s, 34 s and 43 s.
    /// </summary>
    IEnumerator AttackIE0()
    {
        yield return new WaitForSeconds(18f);
        handleAttack();

        yield return new WaitForSeconds(9.5f);
        handleAttack();

        yield return new WaitForSeconds(6.5f);
        handleAttack();

        yield return new WaitForSeconds(9f);
        handleAttack();
    }

    /// <summary>
    /// Attack times counted from init: 14.5 s, 23.3 s, 31.3 s and 39.5 s.
    /// </summary>
    IEnumerator AttackIE1()
    {
        yield return new WaitForSeconds(14.5f);
        handleAttack();

        yield return new WaitForSeconds(8.8f);
        handleAttack();

        yield return new WaitForSeconds(8f);
        handleAttack();

        yield return new WaitForSeconds(8.2f);
        handleAttack();
    }

    

    void handleAttack()
    {
        // Skipped unless gameInfo.IsHasPlayer passes for this fish.
        if (!gameInfo.getInstance().IsHasPlayer(gameObject))
        {
            return;
        }
        Animator animator = GetComponent<Animator>();
        // Starts an attack only from the swim or hit state, so it never cuts into an attack or
        // death that is already playing.
        if (animator.GetCurrentAnimatorStateInfo(0).IsTag("swim") || animator.GetCurrentAnimatorStateInfo(0).IsTag("beHit"))
        {
            animator.SetBool("attack", true);
            animator.SetBool("hit", false);
            animator.SetBool("swim", false);
            StartCoroutine(waitAttackFinish());
        }
    }

    IEnumerator waitAttackFinish()
    {
        Animator animator = GetComponent<Animator>();
        // Same wait pattern as waitHitFinish: wait for the state change, then for the attack clip
        // to end or death to begin, then go back to swimming.
        while (animator.GetCurrentAnimatorStateInfo(0).IsTag("swim") || animator.GetCurrentAnimatorStateInfo(0).IsTag("beHit"))
        {
            yield return null;
        }
        if (animator.GetCurrentAnimatorStateInfo(0).IsTag("attack"))
        {
            while (!animator.GetBool("dead") && (animator.GetCurrentAnimatorStateInfo(0).normalizedTime < 1f))
            {
                yield return null;
            }
            animator.SetBool("attack", false);
            animator.SetBool("hit", false);
            animator.SetBool("swim", true);
        }
    }

    /// <summary>
    /// 闪电链特殊动画捕捉
    /// </summary>
    public void ShowLightningLine(bool show, Vector3 endPos, Vector3 startPos, bool self, int index = -1)
    {
        // Shows a line effect from startPos to endPos, and after 2.3 s shows the reward. The
        // reward goes to BombRewardUI for the local player, or to showBingo with the seat index
        // otherwise, using dianManCoin. The reward only appears when the line child exists,
        // whether or not show is true.
        Transform lightningLine = transform.Find("FX_shandianlian_003");
        Transform lightning = transform.Find("FX_shandianlian_001");

        if (lightningLine != null)
        {
            if (show)
            {
                //位置处理
                Vector3 startPos2D = new Vector3(startPos.x, 0f, startPos.z);
                // Both points are flattened onto the XZ plane so that height differences do not
                // affect the length or the yaw.
                Vector3 endPos2D = new Vector3(endPos.x, 0f, endPos.z);

                // Length is stretched along local Z at 0.03 per world unit. For example, a
                // distance of 100 gives a Z scale of 3.
                float length = Vector3.Distance(startPos2D, endPos2D) * 0.03f;
                Transform line = transform.Find("FX_shandianlian_003/FX_shandianlian_003");
                if (line != null)
                {
                    line.localScale = new Vector3(line.localScale.x, line.localScale.y, length);
                }

                // The effect is rotated about Y only, so it faces from startPos toward endPos.
                float eulerAngleY = fishObject.GetLightAngleY(startPos2D, endPos2D);
                Quaternion quaternion = new Quaternion();
                quaternion.eulerAngles = new Vector3(0, eulerAngleY, 0);
                lightningLine.rotation = quaternion;


                //显示持续时间
                UnityTimer.Start(this, 1.8f, delegate ()
                {
                    lightningLine.gameObject.SetActive(false);
                });

                lightningLine.gameObject.SetActive(show);
            }
            

            
            //显示奖励动画
            UnityTimer.Start(this, 2.3f, delegate ()
            {
                if (self)
                {
                    BombRewardUI.Instance.RefreshDlg(1, (int)bulletManager.Instance.dianManCoin);
                    BombRewardUI.Instance.ShowDlg();
                }
                else
                {
                    gameInfo.getInstance().GameScene.showBingo(bulletManager.Instance.dianManCoin, index);
                }
            });
        }

        // The second effect is shown for 1.3 s when show is true, and hidden at once otherwise.
        if (show && lightning != null)
        {
            lightning.gameObject.SetActive(show);
            UnityTimer.Start(this, 1.3f, delegate ()
            {
                lightning.gameObject.SetActive(false);
            });
        }
        else if (lightning != null)
        {
            lightning.gameObject.SetActive(show);
        }
    }

    /// <summary>
    /// Yaw in degrees from sourcePos toward targetPos on the XZ plane, measured from +Z toward +X.
    /// For example, from (0,0,0) to (1,0,-1): tan = -1, the angle is -45, and since z decreased
    /// with tan &lt; 0 it returns 135.
    /// </summary>
    public static float GetLightAngleY (Vector3 sourcePos, Vector3 targetPos)
    {
        // The ratio is x over z, so the arctangent gives the angle from the Z axis, not the X
        // axis.
        float tan = (targetPos.x - sourcePos.x) / (targetPos.z - sourcePos.z);

        float atan = Mathf.Atan(tan);
        float angle = atan * 180 / Mathf.PI;

        // Atan only covers -90..90, so targets behind the source on Z are moved into the opposite
        // half-plane by adding or subtracting 180.
        if (targetPos.z < sourcePos.z && tan < 0)
        {
            return angle + 180;
        }
        else if(targetPos.z < sourcePos.z && tan >0)
        {
            return angle - 180;
        }

        return angle;
    }

}
