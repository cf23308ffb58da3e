/*
 * Drives one pooled bullet. Init sets its motion, lock target and collision allowance. Update
 * turns it back at the play-area edges, steers it toward a locked fish, raycasts down for fish
 * beneath it and then moves it. A hit plays net particles, hit animations and sounds and gathers
 * the hit fish, nearby fish and bomb victims. For the local seat it reports them to the server
 * through fishContext or NetMgr; during the guide it settles the deaths locally. The bullet
 * returns to "bulletPool" once its allowance is used up. Special batteries 23 and 24 follow timed
 * paths through StopSpecialBullets, tweenEnd and the 0.6 s timer in Init.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using MileZa.Net;
using LuaFramework;
using net;
using UnityEngine;

public class bulletObject : MonoBehaviour
{
    /// <summary>
    /// Init sets this to 0 or 1 so successive bullets alternate. The toggle is kept by
    /// bulletManager, or by GuideBulletManager during the guide.
    /// </summary>
    private byte mColliderType;
    private bulletManager mBmr;
    private fishManager mFmr;
    private Vector3 mDirection;
    private float mSpeed;
    private int mValue;
    private byte mIndex;

    [SerializeField]
    private bool mIsLock;
    private int mLockFishId;
    private int mType;
    private bool mStartTurn;
    /// <summary>
    /// Number of distinct fish an unlocked bullet may hit before it is despawned: 1 by default, 2
    /// for type 2, and byte.MaxValue for bomb props and special batteries.
    /// </summary>
    private byte mMaxCollider;
    /// <summary>
    /// True while a type 23 bullet runs its closing tween. Update returns at once, so the tween
    /// alone moves the bullet.
    /// </summary>
    private bool mZTRotate;
    private gameInfo mGameInfo = gameInfo.getInstance();
    /// <summary>
    /// Key into bulletManager._bulletTransforms. Init or the BulletId setter replaces it, and it is
    /// removed from that table whenever the bullet is despawned.
    /// </summary>
    private int mBulletId = 9999;
    private int mSeatNu = -1;
    /// <summary>
    /// Set of fish ids this bullet has already hit; the stored values are always 0. Init clears it
    /// for each reuse from the pool.
    /// </summary>
    private Dictionary<int, int> mHasCollideFish = new Dictionary<int, int>();

    /// <summary>
    /// Fish ids collected by OnTriggerEnter, the type 24 timer or drill-named bullets, and sent in
    /// batches through SendSpecialFishDead.
    /// </summary>
    private List<int> fishIds = new List<int>();
    /// <summary>
    /// Gate for OnTriggerEnter. It becomes false after the first batch is sent, and OnDisable sets
    /// it back to true when the pool despawns the bullet.
    /// </summary>
    private bool canAdd = true;

    public int Index
    {
        get { return mIndex; }
    }

    public bool IsLock
    {
        set { mIsLock = value; }
    }

    public int BulletId
    {
        set { mBulletId = value; }
    }

    public void Init(Vector3 direction, float speed, int value, byte index, bool isLock, int lockFishId, int type, int bulletId, float disTime)
    {
        // Managers are looked up once per pooled instance; later reuses keep the cached
        // references.
        if (mBmr == null)
        {
            mBmr = MonoSingleton<bulletManager>.Instance;
            mFmr = MonoSingleton<fishManager>.Instance;
        }
        if (mGameInfo.CurrentState == gameConfig.GameState.OnGuide)
        {
            if (MonoSingleton<GuideBulletManager>.Instance.nextBulletColliderType == 0)
            {
                mColliderType = 0;
                MonoSingleton<GuideBulletManager>.Instance.nextBulletColliderType = 1;
            }
            else
            {
                mColliderType = 1;
                MonoSingleton<GuideBulletManager>.Instance.nextBulletColliderType = 0;
            }
        }
        else
        {
            if (mBmr.nextBulletColliderType == 0)
            {
                mColliderType = 0;
                mBmr.nextBulletColliderType = 1;
            }
            else
            {
                mColliderType = 1;
                mBmr.nextBulletColliderType = 0;
            }
        }
        mDirection = direction;
        mSpeed = speed;
        mValue = value;
        mIndex = index;
        mIsLock = isLock;
        mLockFishId = lockFishId;
        mType = type;
        mBulletId = bulletId;

        // A lock holds only if the target fish is still in fishTable; the bullet then joins that
        // fish's LockBullets, and otherwise it flies unlocked. Type 4 steers only after waitTurn
        // sets mStartTurn 0.1 s later.
        if (isLock)
        {
            if (mFmr.fishTable.ContainsKey(lockFishId))
            {
                mFmr.fishTable[lockFishId].LockBullets.Add(this);
            }
            else
            {
                mIsLock = false;
            }
            if (mType == 4)
            {
                mStartTurn = false;
                StartCoroutine(waitTurn());
            }
        }

        // Per-spawn state is reset here because the pool reuses bullet objects.
        mHasCollideFish.Clear();
        mMaxCollider = (byte) (mType == 2 ? 2 : 1);

        if (Util.IsBombProp(mType))
        {
            mMaxCollider = byte.MaxValue;
            StartCoroutine(BombFinish(disTime));
        }

        // Special batteries assign StopSpecialBullets as bulletManager's DestroySpecialBullet
        // handler, and OnDisable detaches it again with -=. Unlimited collisions let them pass
        // through every fish.
        if (Util.IsSpecialBattery(mType))
        {
            mBmr.DestroySpecialBullet = StopSpecialBullets;
            mMaxCollider = byte.MaxValue; // 特殊的大炮都可无限次碰撞
            // Type 24 stands still. 0.6 s after spawning, the ids gathered so far are sent once
            // and canAdd is closed, so later triggers add nothing.
            if (mType == 24) // 钻头炮暂时不同处理
            {
                mSpeed = 0;
                UnityTimer.Start(this, 0.6f, () =>
                {
                    if (canAdd)
                    {
                        NetMgr.GetSingletonPtr().SendSpecialFishDead(0, fishIds.ToArray());
                        
                        fishIds.Clear();
                        canAdd = false;
                        
                    }
                });
            }

            // Type 23 flies at 180 units per second with its two path effects shown. Any iTween
            // component is removed so that no tween remains attached when it starts flying.
            if (mType == 23)
            {
                mSpeed = 180; // 传头炮弹暂时不同处理
                transform.Find("zuantoupao_zidan_003/path_005").gameObject.SetActive(true);
                transform.Find("zuantoupao_zidan_003/path_006").gameObject.SetActive(true);
                if (gameObject.GetComponent<iTween>())
                {
                    Destroy(gameObject.GetComponent<iTween>());
                }
            }
        }
    }
    
    /// <summary>
    /// Shows the bomb particle at the bullet's current position after disTime seconds, then
    /// despawns the bullet. If the bullet is despawned earlier, OnDisable stops this coroutine.
    /// </summary>
    private IEnumerator BombFinish(float disTime)
    {
        yield return new WaitForSeconds(disTime);

        mBmr.ShowBombPar(transform.position, mType, mIndex, false,false);

        PathologicalGames.PoolManager.Pools["bulletPool"].Despawn(transform);
    }
    
    /// <summary>
    /// Despawning disables the object, so stopping coroutines here keeps BombFinish and waitTurn
    /// from acting on a reused bullet.
    /// </summary>
    private void OnDisable()
    {
        StopAllCoroutines();
        canAdd = true;
        if (Util.IsSpecialBattery(mType))
        {
            mBmr.DestroySpecialBullet -= StopSpecialBullets;
        }
    }

    /// <summary>
    /// Runs after a delay of 1 s for type 23 and 4 s otherwise; the initial value of 1 is always
    /// overwritten. Either way, the reward goes to the bingo display for another seat, or to the
    /// reward dialog for the local seat.
    /// </summary>
    public void StopSpecialBullets(int seatNu)
    {
        mSeatNu = seatNu;
        float second = 1;
        if (mType == 23)
        {
            second = 1f;
        }
        else
        {
            second = 4f;
        }
        UnityTimer.Start(this, second, () =>
        {
            if (mType == 23) //传送炮
            {
                // Freezes Update so that iTween alone moves the bullet: 2 s to the world origin,
                // where tweenEnd is called, plus a 4 s spin of 2880 degrees (eight turns) about z.
                mZTRotate = true;
                float dalay = 0;
                this.transform.Find("zuantoupao_zidan_003/path_005").gameObject.SetActive(false);
                this.transform.Find("zuantoupao_zidan_003/path_006").gameObject.SetActive(false);
                iTween.MoveTo(gameObject, iTween.Hash("position", Vector3.zero, "time", 2f, "delay", dalay,
                    "easetype", iTween.EaseType.easeInOutSine, "oncomplete", "tweenEnd"));
                Vector3 angles = this.transform.localEulerAngles;
                iTween.RotateTo(gameObject,
                    iTween.Hash("rotation", new Vector3(angles.x, 0, angles.z + 2880), "time", 4f, "delay", dalay,
                        "easetype", iTween.EaseType.easeInOutSine));
                if (MonoSingleton<bulletManager>.Instance.OwnDeskIndex != seatNu)
                {
                    mGameInfo.GameScene.showBingo(MonoSingleton<bulletManager>.Instance.superWeaponCoin, (int) seatNu);
                }
                else
                {
                    BombRewardUI.Instance.RefreshDlg(0, (int) MonoSingleton<bulletManager>.Instance.superWeaponCoin);
                    BombRewardUI.Instance.ShowDlg();
                }
            }
            else //清屏陷阱
            {
                // Other special bullets despawn at once and stop the laser sound. For the local
                // seat, the two area labels are also hidden and the battery is discharged.
                PathologicalGames.PoolManager.Pools["bulletPool"].Despawn(transform);
                mBmr.RemoveBulletId(this.mBulletId);
                MonoSingleton<soundManager>.Instance.StopJiGuang();
                if (MonoSingleton<bulletManager>.Instance.OwnDeskIndex != seatNu)
                {
                    mGameInfo.GameScene.showBingo(MonoSingleton<bulletManager>.Instance.superWeaponCoin, (int) seatNu);
                }
                else
                {
                    BombRewardUI.Instance.RefreshDlg(0, (int) MonoSingleton<bulletManager>.Instance.superWeaponCoin);
                    BombRewardUI.Instance.ShowDlg();
                    mGameInfo.GameScene.mArea.zi_jiguangpao.SetActive(false);
                    mGameInfo.GameScene.mArea.zi_chuantoupao.SetActive(false);
                    mGameInfo.GameScene.DischangeSpecialBattery((byte) seatNu);
                }
            }

        });
    }

    /// <summary>
    /// Called by iTween's oncomplete when the type 23 bullet reaches the origin. It sends every
    /// fish whose collider centre lies inside the bomb square around the bullet, and discharges the
    /// battery for the seat stored by StopSpecialBullets. It then despawns the bullet and clears
    /// mZTRotate so a reused bullet moves again.
    /// </summary>
    void tweenEnd()
    {
        Vector3 ClearScreenPos = this.transform.position;
        List<int> minaFishIds = new List<int>();
        foreach (var item in mFmr.fishTable)
        {
            Vector3 fishCenter = ((Component) (item.Value.transform)).GetComponent<Collider>().bounds.center;

            if (isFishInBomb(fishCenter, ClearScreenPos))
            {
                minaFishIds.Add(item.Value.Id);
            }
        }
        NetMgr.GetSingletonPtr().SendSpecialLast(minaFishIds.ToArray());
        mGameInfo.GameScene.DischangeSpecialBattery((byte) mSeatNu);
        PathologicalGames.PoolManager.Pools["bulletPool"].Despawn(transform);
        mBmr.RemoveBulletId(this.mBulletId);
        mZTRotate = false;
    }

    /// <summary>
    /// Off screen, the bullet reflects one axis per frame, and x is checked first. Example: at x =
    /// 55 with mDirection.x = 0.6, x becomes -0.6, y is zeroed and the sprite is turned. A type 23
    /// bullet shakes the camera on every off-screen frame.
    /// </summary>
    private void Update()
    {
        if (mZTRotate)
            return;
        // check if the bullet is in the screen
        if (!mGameInfo.isInScreen(transform.position))
        {
            // if not, rotate it depending on the position
            if ((transform.position.x < -53.34f && mDirection.x < 0) ||
                (transform.position.x > 53.34f && mDirection.x > 0))
            {
                mDirection = new Vector3(-mDirection.x, 0, mDirection.z);
            }
            else if ((transform.position.z < -30f && mDirection.z < 0) ||
                     (transform.position.z > 30f && mDirection.z > 0))
            {
                mDirection = new Vector3(mDirection.x, 0, -mDirection.z);
            }

            setRotation(mDirection);
            //如果是传头炮
            if (mType == 23)
                CameraShake.getInstance().ShakeCamera = true;
            

        }

        // Steering runs here when the locked fish's Hm is non-null. When Hm is null, LateUpdate
        // does the steering and collision check instead.
        if (mIsLock && mFmr.fishTable.ContainsKey(mLockFishId) && mFmr.fishTable[mLockFishId].Hm != null)
        {
            bulletStartTurn();
        }

        // Hits are tested before the move, at the position reached on the previous frame.
        checkCollider();

        // mSpeed is in world units per second along the flat direction.
        transform.Translate(mSpeed * mDirection * Time.deltaTime, Space.World);
    }

    void LateUpdate()
    {
        if (mIsLock && mFmr.fishTable.ContainsKey(mLockFishId) && mFmr.fishTable[mLockFishId].Hm == null)
        {
            bulletStartTurn();
            checkCollider();
        }
    }

    /// <summary>
    /// Aims at the centre of the fish's collider bounds, flattened to y = 0, with a normalized
    /// direction. If that point is off screen, the fish is told to clear its lock bullets and the
    /// heading is left unchanged.
    /// </summary>
    private void bulletStartTurn()
    {
        if (mType == 4 && !mStartTurn)
        {
            return;
        }
        Vector3 FishPos =
            ((Component) (mFmr.fishTable[mLockFishId])).GetComponent<Collider>().bounds.center;
        if (mGameInfo.isInScreen(FishPos))
        {
            Vector3 changedFishPos = new Vector3(FishPos.x, 0, FishPos.z);
            Vector3 newDirection = changedFishPos - transform.position;
            mDirection = new Vector3(newDirection.x, 0, newDirection.z).normalized;
            setRotation(mDirection);
        }
        else
        {
            mFmr.fishTable[mLockFishId].clearLockBullets();
        }
    }

    /// <summary>
    /// Any fishObject entering the trigger is recorded while canAdd is true. Each entry starts a
    /// 0.5 s timer; the first timer to fire sends the ids gathered so far and closes canAdd.
    /// </summary>
    void OnTriggerEnter(Collider other)
    {
        if (!canAdd)
            return;
        
        fishObject fO = other.GetComponent<fishObject>();
        if (fO == null)
        {
            return;
        }
            
        fishIds.Add(fO.Id);
        UnityTimer.Start(this, 0.5f, () =>
        {
            NetMgr.GetSingletonPtr().SendSpecialFishDead(0, fishIds.ToArray());
            fishIds.Clear();
            canAdd = false;
        });
    }

    void checkCollider()
    {
        if (mType == 24) // 钻头炮不检测碰撞
            return;

        // deskIndex is the local player's seat, read from bulletManager in Lua mode and from
        // UserGameInfo otherwise. Only bullets whose mIndex matches it report hits.
        int roomId = 0;
        byte deskIndex = 0;
        if(Util.IsLuaMode())
        {
            roomId = mBmr.TableIndex;
            deskIndex = mBmr.OwnDeskIndex;
        }
        else
        {
            roomId = mGameInfo.UserGameInfo.TableId;
            deskIndex = mGameInfo.UserGameInfo.DeskIndex;
        }

        // Casts 800 units straight down from the bullet and collects every collider along the ray.
        RaycastHit[] hits = Physics.RaycastAll(transform.position, Vector3.down, 800);


        if (hits.Length > 0)
        {
            float minY = 800f;
            List<fishObject> minaFishs = new List<fishObject>();
            // Locked bullets scan every hit to find their target, while unlocked bullets look only
            // at hits[0].
            int count = mIsLock ? hits.Length : 1;
            for (int i = 0; i < count; ++i)
            {
                if (hits[i].point.y < minY)
                {
                    fishObject fO = hits[i].collider.GetComponent<fishObject>();
                    // Colliders without a fishObject may carry a FishHitCollider that points to
                    // its owning fish; any other collider is skipped.
                    if (fO == null)
                    {
                        if ((hits[i].collider.GetComponent<FishHitCollider>() == null))
                        {
                            continue;
                        }
                        fO = hits[i].collider.GetComponent<FishHitCollider>().fishO;
                    }
                    // Single-hit case, because && binds tighter than ||: a locked bullet touching
                    // its target, or an unlocked bullet with an allowance of 1. Effects always
                    // play; own bullets collect the fish and, if unlocked, every other fish inside
                    // the net square. Then the bullet despawns.
                    if (mIsLock && fO.Id == mLockFishId || !mIsLock && mMaxCollider == 1)
                    {
                        //播放子弹打到鱼的粒子
                        playFishNetParticle(transform.position);

                        // 播放鱼的被打击动画
                        playBeHitAnimation(fO.transform);

                        if (mIndex == deskIndex)
                        {
                            // 如果是自己的子弹集中射击的鱼

                            PlayHitSound();
                            minaFishs.Add(fO);

                            //不是锁定炮则需要读取范围内小鱼
                            if (!mIsLock)
                            {
                                foreach (var item in mFmr.fishTable)
                                {
                                    if (isFishInNet(item.Value.transform.position) && item.Key != fO.Id)
                                    {
                                        minaFishs.Add(item.Value);
                                    }
                                }
                            }
                            else
                            {
                                mMaxCollider = 1;
                            }
                        }

                        // The activeSelf check keeps a later hit in the same loop from despawning
                        // the bullet a second time.
                        if (gameObject.activeSelf)
                        {
                            PathologicalGames.PoolManager.Pools["bulletPool"].Despawn(transform);
                            if (MonoSingleton<bulletManager>.Instance != null && MonoSingleton<bulletManager>.Instance._bulletTransforms.ContainsKey(mBulletId))
                                MonoSingleton<bulletManager>.Instance._bulletTransforms.Remove(mBulletId);
                        }
                    }
                    else if (mIsLock && !mFmr.fishTable.ContainsKey(mLockFishId))
                    {
                        if (!gameObject.activeSelf)
                        {
                            return;
                        }
                        PathologicalGames.PoolManager.Pools["bulletPool"].Despawn(transform);
                        if (MonoSingleton<bulletManager>.Instance._bulletTransforms.ContainsKey(mBulletId))
                            MonoSingleton<bulletManager>.Instance._bulletTransforms.Remove(mBulletId);
                    }
                    else if (!mIsLock && !mHasCollideFish.ContainsKey(fO.Id))
                    {
                        // 播放子弹打到鱼的粒子
                        playFishNetParticle(transform.position, transform);

                        // 播放鱼的被打击动画
                        playBeHitAnimation(fO.transform);

                        PlayHitSound();

                        mHasCollideFish.Add(fO.Id, 0);

                        // 如果是自己的子弹集中射击的鱼 
                        if (mIndex == deskIndex)
                        {
                            if (mHasCollideFish.Count <= mMaxCollider)
                            {
                                minaFishs.Add(fO);
                            }

                            if (mType == 2 || mType == 23)
                            {
                                foreach (var item in mFmr.fishTable)
                                {
                                    if (isFishInNet(item.Value.transform.position) && item.Key != fO.Id)
                                    {
                                        minaFishs.Add(item.Value);
                                    }
                                }
                            }
                        }

                        if (mHasCollideFish.Count >= mMaxCollider)
                        {
                            if (gameObject.activeSelf)
                            {
                                PathologicalGames.PoolManager.Pools["bulletPool"].Despawn(transform);
                                if (MonoSingleton<bulletManager>.Instance._bulletTransforms.ContainsKey(mBulletId))
                                    MonoSingleton<bulletManager>.Instance._bulletTransforms.Remove(mBulletId);

                            }
                        }
                    }
                }
            }

            // 是集中子弹就返回不处理鱼死亡事件(集中子弹包括：闪电炮，传头炮，暴炸弹道具)
            if (Util.IsBombProp(mType))
                return;

            if (minaFishs.Count > 0)
            {

                List<fishObject> bombFishs = new List<fishObject>();
                // Only a type 21 fish placed first in the list pulls the fish inside its bomb
                // square into bombFishs.
                addBombFishs(minaFishs, bombFishs);

                // Reports are sent in the OnGame state, or in Lua mode in any state except the
                // guide.
                if (mGameInfo.CurrentState == gameConfig.GameState.OnGame || Util.IsLuaMode() && mGameInfo.CurrentState != gameConfig.GameState.OnGuide)
                {
                    int[] bombIds = null;
                    if (bombFishs.Count > 0)
                    {
                        int bombCount = bombFishs.Count;
                        bombIds = new int[bombCount];
                        for (int i = 0; i < bombCount; ++i)
                        {
                            bombIds[i] = bombFishs[i].Id;
                        }
                    }
                    #region 闪卡炮规则调整 一梭子子弹命中两条鱼为打死大鱼

                    // Bullets whose names start with "lizipao_" despawn as soon as a hit is
                    // reported.
                    if (transform.name.StartsWith("lizipao_") && gameObject.activeSelf)
                    {
                        PathologicalGames.PoolManager.Pools["bulletPool"].Despawn(transform);
                        if (MonoSingleton<bulletManager>.Instance != null && MonoSingleton<bulletManager>.Instance._bulletTransforms.ContainsKey(mBulletId))
                          MonoSingleton<bulletManager>.Instance._bulletTransforms.Remove(mBulletId);
                    }


                    #endregion

                    #region 钻头炮炸到鱼规则优化

                    // Drill-named bullets add the first fish's id once and flush the batch every
                    // third frame. Clearing mHasCollideFish lets the same fish be hit again.
                    if (gameObject.name.Contains("zuantoupao"))
                    {
                        if (!fishIds.Contains(minaFishs[0].Id))
                        {
                            fishIds.Add(minaFishs[0].Id);
                        }
                        if (Time.frameCount % 3 == 0)
                        {
                            NetMgr.GetSingletonPtr().SendSpecialFishDead(0, fishIds.ToArray());
                            fishIds.Clear();
                            minaFishs.Clear();
                            mHasCollideFish.Clear();
                        }

                    }
                    else
                    {
                        // Reports the bullet id, the first collected fish as the primary target,
                        // and the bomb victim ids, or null if there are none.
                        fishContext.getInstace().CallFish3DDataMethod("SendHitFish", new object[]
                        {
                            fishContext.getInstace().fish3DData, this.mBulletId, minaFishs[0].Id, bombIds
                        });  
                    }
                    

                    #endregion
                }
                else if (mGameInfo.CurrentState == gameConfig.GameState.OnGuide)
                {
                    // The guide settles deaths locally with fixed values: an animation for the
                    // first fish, a fishManager death for all collected fish, and 10 coins. After
                    // guide step 5 the exit is offered.
                    animationManager.getInstance().handleFishDead(0, minaFishs[0],
                        10, 10, 0, 0);
                    MonoSingleton<fishManager>.Instance.handleFishDead(createMinaFish(minaFishs).ToArray(),
                        (byte) minaFishs.Count, null, 0);

                    MonoSingleton<GuideScene>.Instance.updateUserInfo(0, gameConfig.userInfoChangeType.CoinChanged, 10L);
                    if (Singleton<GuideDataMgr>.Instance.nowIndex > 5)
                    {
                        MonoSingleton<GuidePanelUI>.Instance.DelayShowExit();
                    }
                }
            }
        }
    }

    private void PlayHitSound()
    {
        // Lua mode hands the sound to a Lua message. Otherwise drill-named bullets use the drill
        // hit sound and all others use the generic collision sound.
        if(Util.IsLuaMode())
        {
            MonoSingleton<AppMessageLooper>.Instance.PostMesasge("Fish3DMsg", "PlayHitSound", new System.Object[] { gameObject });
        }
        else
        {
            if (gameObject.name.Contains("zuantoupao"))
            {
                MonoSingleton<soundManager>.Instance.playCollisionSound(soundEffectType.zuantouHit);
            }
            else
            {
                MonoSingleton<soundManager>.Instance.playCollisionSound(soundEffectType.CollisionSound);
            }
        }
    }

    private void playFishNetParticle(Vector3 pos, Transform Buiilet = null)
    {
        //集合子弹特效不播放
        if (Util.IsBombProp(mType))
            return;

        Transform mParticle;
        if (mGameInfo.CurrentState == gameConfig.GameState.OnGuide)
        {
            mParticle =
                PathologicalGames.PoolManager.Pools["particlePool"].Spawn(
                    MonoSingleton<GuideBulletManager>.Instance.GetFishNetPrefab(mType));
        }
        else
        {
            mParticle =
                PathologicalGames.PoolManager.Pools["particlePool"].Spawn(mBmr.GetFishNetPrefab(mType));
        }

        mParticle.position = pos;
        if (Buiilet != null)
        {
            // When a bullet transform is passed, the net takes only the bullet's yaw.
            mParticle.eulerAngles = new Vector3(0, Buiilet.eulerAngles.y, 0);
        }
        if (mParticle.GetComponent<ParticleSystem>() != null)
        {
            mParticle.GetComponent<ParticleSystem>().Play();
        }
        // underUIParticle nets are told to end after 0.6 s, except for type 8.
        if (mParticle.GetComponent<underUIParticle>() != null && mType != 8)
        {
            mParticle.GetComponent<underUIParticle>().waitPlayEnd(0.6f);
        }
    }

    private void playBeHitAnimation(Transform trans)
    {
        Animator animation = trans.GetComponent<Animator>();
        fishObject fO = trans.GetComponent<fishObject>();

        if (mGameInfo == null)
            return;
        if (mGameInfo.UserGameInfo == null)
            return;

        if (animation != null)
        {
            // Reactions happen only while the fish's Animator is in a state tagged "swim" and the
            // fish can be hit. The listed types skip the hit animation, and types 23, 26, 18 and
            // 25 use the boss hit handler.
            if (animation.GetCurrentAnimatorStateInfo(0).IsTag("swim") && fO.CanBeHit)
            {
                if (fO.Type != 0 && fO.Type != 29 &&
                    fO.Type != 25 &&
                    fO.Type != 26 && fO.Type != 18 &&
                    fO.Type != 35)
                {
                    animation.SetBool("hit", true);
                    animation.SetBool("swim", false);
                }
                if ((byte) fO.Type == 23 || (byte) fO.Type == 26 ||
                    (byte) fO.Type == 18 || (byte) fO.Type == 25)
                {
                    fO.handleBossHit();
                }
                else
                {
                    fO.handleBeHit();
                }
                // Own bullets flash fish of type above 5, except 19, 30 and 18, adding a
                // BeAttactEffect if none exists. Types 32 and 33 also flash a named child.
                if (mIndex == mGameInfo.UserGameInfo.DeskIndex && (byte) fO.Type > 5 &&
                    (byte) fO.Type != 19 && (byte) fO.Type != 30 &&
                    (byte) fO.Type != 18)
                {
                    BeAttactEffect bea = fO.gameObject.GetComponent<BeAttactEffect>();
                    if (bea == null)
                        bea = fO.gameObject.AddComponent<BeAttactEffect>();
                    if ((byte) fO.Type == 32)
                    {
                        BeAttactEffect beb = fO.transform.Find("zuantou").GetComponent<BeAttactEffect>();
                        if (beb == null)
                            beb = fO.transform.Find("zuantou").gameObject.AddComponent<BeAttactEffect>();
                        beb.Play();
                    }
                    if ((byte) fO.Type == 33)
                    {
                        BeAttactEffect bea2 = fO.transform.Find("Object096").GetComponent<BeAttactEffect>();
                        if (bea2 == null)
                            bea2 = fO.transform.Find("Object096").gameObject.AddComponent<BeAttactEffect>();
                        bea2.Play();
                    }
                    bea.Play();
                }
            }
        }
    }
    
    /// <summary>
    /// Converts collected fish into CFishOld records for fishManager.handleFishDead.
    /// </summary>
    private List<CFishOld> createMinaFish(List<fishObject> fishs)
    {
        List<CFishOld> minaFishs = new List<CFishOld>();
        for (int i = 0; i < fishs.Count; ++i)
        {
            fishObject fO = fishs[i];
            CFishOld cFish = new CFishOld();
            cFish.nFishid = fO.Id;
            // In Tide mode, a tonglei prop fish pays its odds times the number of fish of its Type
            // in the table, itself included. Example: odds 20 with 3 such fish gives 60.
            if (mGameInfo.CurrentModel == gameConfig.GameModel.Tide && Util.IsFish_tonglei(fO.PropType))
            {
                int pFNum = 0;
                foreach (var item in mFmr.fishTable)
                {
                    if (item.Value.Type == fO.Type)
                        pFNum++;
                }

                cFish.njinbiBeilv = fO.Odds*pFNum;
            }
            else
            {
                cFish.njinbiBeilv = fO.Odds;
            }
            
            // A SpecialType of -1 means none, so the plain Type is used instead.
            if(fO.SpecialType != -1)
                cFish.nFishType = (byte)fO.SpecialType;
            else
                cFish.nFishType = (byte)fO.Type;

            cFish.nFishSmallType = (byte)fO.Type;
            cFish.ndaoju = fO.PropType;
            minaFishs.Add(cFish);
        }
        return minaFishs;
    }

    /// <summary>
    /// Converts a flat direction into a yaw angle: atan(x/z) in degrees, plus 180 when z is
    /// negative to cover the rear half. Example: (0.6, 0, -0.8) gives atan(-0.75) = -36.87, then
    /// 143.13, so the rotation is (90, 0, -143.13).
    /// </summary>
    private void setRotation(Vector3 direction)
    {
        var alpha = Mathf.Atan(direction.x/direction.z)*180/3.14159f;
        if (direction.z < 0)
        {
            alpha += 180;
        }
        transform.localEulerAngles = new Vector3(90, 0, -alpha);
    }

    /// <summary>
    /// Square test on x and z around the bullet, with edges counted as inside. The half-size comes
    /// from StaticDataMgr.GetValue in Lua mode, or from the weapon's fishnetSize otherwise.
    /// Example: with size 5 and the bullet at x = 0, a fish at x = 5 is inside and one at x = 5.1
    /// is outside.
    /// </summary>
    private bool isFishInNet(Vector3 fishPos)
    {
        Vector3 mBulletPos = transform.position;
        float mFishNetSize = 5;

        if(Util.IsLuaMode())
        {
            object[] ret = LuaFramework.Util.CallMethod("StaticDataMgr", "GetValue", 18, mType, 7);
            mFishNetSize = System.Single.Parse((string)ret[0]);
        }
        else
        {
            mFishNetSize = Util.GetWeaponInfoById(mType).fishnetSize;
        }

        if (fishPos.x < mBulletPos.x - mFishNetSize || fishPos.x > mBulletPos.x + mFishNetSize ||
            fishPos.z < mBulletPos.z - mFishNetSize || fishPos.z > mBulletPos.z + mFishNetSize)
        {
            return false;
        }
        return true;
    }

    /// <summary>
    /// Lets a type 4 locked bullet fly straight for 0.1 s before bulletStartTurn steers it.
    /// </summary>
    private IEnumerator waitTurn()
    {
        yield return new WaitForSeconds(0.1f);
        mStartTurn = true;
    }

    /// <summary>
    /// The bomb centre is the type 21 fish's transform position, while other fish are tested by
    /// their collider bounds centre. The bomb fish itself is excluded.
    /// </summary>
    void addBombFishs(List<fishObject> source, List<fishObject> dest)
    {
        if (source.Count > 0 && source[0].Type == 21)
        {
            Vector3 fishPosF = source[0].transform.position;
            foreach (var item in mFmr.fishTable)
            {
                Vector3 fishPos = item.Value.GetComponent<Collider>().bounds.center;
                if (item.Key != source[0].Id && isFishInBomb(fishPos, fishPosF))
                {
                    dest.Add(item.Value);
                }
            }
        }
    }
    /// <summary>
    /// Like isFishInNet, but with strict bounds, so fish exactly on the edge are outside. The
    /// half-size comes from bulletManager.getWeaponInfo in Lua mode, or from the weapon's BombSize
    /// otherwise.
    /// </summary>
    private bool isFishInBomb(Vector3 fishPos, Vector3 bombPos)
    {
        float mFishNetSize = 5;
        if (Util.IsLuaMode())
        {
            string mBombSizeStr = mBmr.getWeaponInfo(mType, 8);
            mFishNetSize = System.Single.Parse(mBombSizeStr);
        }
        else
        {
            mFishNetSize = Util.GetWeaponInfoById(mType).BombSize;
        }

        if (fishPos.x > bombPos.x - mFishNetSize && fishPos.x < bombPos.x + mFishNetSize &&
            fishPos.z > bombPos.z - mFishNetSize && fishPos.z < bombPos.z + mFishNetSize)
        {
            return true;
        }
        return false;
    }
}
