/*
 * Keeps the live fish of a Unity shooting scene in fishTable, keyed by fish id, and takes them
 * from spawn to death. FishPathInit, called from Start, loads the path objects under a fishPath
 * root into the normal, group and boss path stores, and mirrors their rotation when the view is
 * reversed. Spawn requests from JSON, protobuf fields or local calls go to spawnNormalFish,
 * spawnGroupFish or spawnChainFish, which take pooled prefabs, attach a path, register the fish
 * and start it moving; the tide helpers do the same for paths the caller supplies. Death messages
 * go through setFishDead, which plays effects and removes the entry at once or after a delay,
 * while the lock handlers and findLockNeedFish read the same table to pick and mark targets.
 */
using UnityEngine;
using System;
using System.Collections;
using System.Collections.Generic;
using Holoville.HOTween;
using PathologicalGames;
using LuaFramework;

using System.Linq;

public class fishManager : MonoSingleton<fishManager>
{
    private CameraShake mCameraShake = null;
    private gameInfo mGameInfo = null;

    /// <summary>
    /// Row count of groupPaths; spawnGroupFish uses the fish's pathId as the row, so group pathIds
    /// must be 0 to 3.
    /// </summary>
    private const int   groupPathKinds   = 4;      //只是每种鱼分4个路线
    /// <summary>
    /// Slots 0 to 36 take middle/path0 to path36 and slots from 37 up take large/path0 onward; the
    /// spawn code indexes this array with pathId minus 4.
    /// </summary>
    private const int   normalPathAmounts = 80;

    /// <summary>
    /// Every spawn method indexes this array directly by fish type, so its order must follow the
    /// type numbering.
    /// </summary>
    public Transform[]  fishTypes;                  //3D鱼预设数组
    /// <summary>
    /// Index 0 is the bomb fish effect and index 1 the large fish effect in playFishDeadParticle;
    /// DoPlayFishDeadParticle accepts any index.
    /// </summary>
    public Transform[]  fishDeadParti;              //大鱼死亡粒子数组
    /// <summary>
    /// circles, inCircles and arrows are read with one shared index in setTargetFrameColor, so the
    /// three arrays must line up by color.
    /// </summary>
    public Sprite[]     circles;                    //多个颜色锁定圈
    public Sprite[]     inCircles;
    public Sprite[]     arrows;
    /// <summary>
    /// props and propAnims are indexed after the remapping in GetPropSprite and GetSpriteAnimation.
    /// </summary>
    public Sprite[]     props;
    public tk2dSpriteAnimation[]    propAnims;

    /*********************************梭鱼和小一点的群*********************************/    
    private PathManager[,]      groupPaths = new PathManager[groupPathKinds,5];

    /*********************************其它鱼*********************************/
    private PathManager[]       normalPaths = new PathManager[normalPathAmounts];      //放各种鱼的有序路径点组
    /// <summary>
    /// Used only to test whether the next large path exists.
    /// </summary>
    private Transform           mTempPathObj = null;
    /*********************************boss鱼以及特殊路线*********************************/
    private Dictionary<string, PathManager> bossPaths = new Dictionary<string, PathManager>();

    /// <summary>
    /// Entries are added by the spawn methods and removed by setFishDead and letFishFastMove.
    /// </summary>
    public Dictionary<int,fishObject>  fishTable = new Dictionary<int, fishObject>();               //键是鱼的唯一Id，值是对应的物体

    //鱼物体在不同大小的屏幕下行动速度的改变
    public float FishGroupSpeed = 22.0f;

    public GameObject mFishPath = null;

    /// <summary>
    /// _bossPathMax holds how many numbered path variants a boss type rotates through, and
    /// _bossPathIndex holds the variant GetBossPath handed out last.
    /// </summary>
    private Dictionary<int, int> _bossPathMax = new Dictionary<int, int>();
    private Dictionary<int, int> _bossPathIndex = new Dictionary<int, int>();

    #region 初始化

    void Start()
    {
        // Both singletons are cached once here; later methods use mGameInfo and mCameraShake
        // without null checks, so those instances must exist when Start runs.
        mGameInfo = gameInfo.getInstance ();
        mCameraShake = CameraShake.getInstance();

        // The static reverse flag is set before the paths are loaded; FishPathInit sets it again
        // to the value it is given.
        fishObject.isReverse = Global.Instance.mIsReverse;

        // Needs a scene object named fishPath with middle, large and little children; the boss
        // child is optional.
        FishPathInit(fishObject.isReverse, GameObject.Find("fishPath"));

        // Only these two boss types rotate between path variants; GetBossPath reads this table for
        // them and would throw for a rotating type missing here.
        _bossPathMax[(int)BossType.bossdaxingchongzi] = 2;
        _bossPathMax[(int)BossType.bossdaxingchongzi2] = 2;
    }

    /// <summary>
    /// Each call overwrites the stored path references and negates rotations on the objects it
    /// reads, so running it twice on the same root with isReverse true restores the original X
    /// angles.
    /// </summary>
    public void FishPathInit(bool isReverse,GameObject fishPath)
    {
        // Moves the path root under the manager's parent, so the paths sit beside the manager in
        // the hierarchy.
        fishPath.transform.parent = this.transform.parent;
        fishObject.isReverse = isReverse;
        Global.Instance.mIsReverse = isReverse;

        Transform root = fishPath.transform;

        Transform middleFather = root.Find ("middle");
        Transform largeFather = root.Find ("large");
        Transform bossFather = root.Find ("boss");


        for (int i = 0; i < normalPathAmounts; i++)
        {
            // Below 37 the slot reads middle/path{i}; there is no null check here, so all 37
            // middle paths must exist.
            if(i<37)
            {
                normalPaths[i] = middleFather.Find("path"+i).GetComponent<PathManager>();
            }
            else
            {
                // Large paths are numbered from 0, so slot 37 reads large/path0 and slot 50 reads
                // large/path13.
                mTempPathObj = largeFather.Find("path"+(i-37));
                if(mTempPathObj == null)
                {
                    // Stops at the first missing large path; that slot and all later ones stay
                    // null.
                    break;
                }
                normalPaths[i] = largeFather.Find("path"+(i-37)).GetComponent<PathManager>();
                // Each large path is raised by ten units per index: large/path3 in slot 40 moves
                // up by 30 in local Y.
                normalPaths[i].transform.localPosition = new Vector3(normalPaths[i].transform.localPosition.x, normalPaths[i].transform.localPosition.y + (i - 37) * 10, normalPaths[i].transform.localPosition.z);
            }
            if (isReverse)
            {
                // Reversal negates only the local X Euler angle and leaves Y, Z and the position
                // as they were, except for the three shifts below.
                normalPaths[i].transform.localEulerAngles = new Vector3(-normalPaths[i].transform.localEulerAngles.x, normalPaths[i].transform.localEulerAngles.y, normalPaths[i].transform.localEulerAngles.z);

                // i - 37 is negative for middle paths, so these offsets reach only large/path20,
                // path21 and path22 (slots 57 to 59): all three move 25 in Z, and path21 also
                // moves 35 in X.
                if(i-37 == 20)
                {
                    normalPaths[i].transform.localPosition = new Vector3(normalPaths[i].transform.localPosition.x, normalPaths[i].transform.localPosition.y, normalPaths[i].transform.localPosition.z+25f);
                }
                else if(i-37 == 21)
                {
                    normalPaths[i].transform.localPosition = new Vector3(normalPaths[i].transform.localPosition.x+35f, normalPaths[i].transform.localPosition.y, normalPaths[i].transform.localPosition.z + 25f);
                }
                else if(i-37==22)
                {
                    normalPaths[i].transform.localPosition = new Vector3(normalPaths[i].transform.localPosition.x, normalPaths[i].transform.localPosition.y, normalPaths[i].transform.localPosition.z + 25f);
                }
            }
        }

        Transform subTransform;
        for(int i = 0; i < groupPathKinds; i++)
        {
            // Group paths live at little/little{i}/path1 to path5 and are stored in columns 0 to
            // 4.
            subTransform = root.Find("little/" + "little" + i);
            for(int j = 0; j < 5; j++)
            {
                groupPaths[i, j] = subTransform.Find("path" + (j + 1)).GetComponent<PathManager>();

                if(isReverse)
                {
                    groupPaths[i, j].transform.localEulerAngles = new Vector3(-groupPaths[i, j].transform.localEulerAngles.x, groupPaths[i, j].transform.localEulerAngles.y, groupPaths[i, j].transform.localEulerAngles.z);
                }
            }
        }

        // Every child of boss is stored under its own name, so GetBossPath has to build names of
        // the form path{type} or path{type}_{n}.
        if(bossFather != null)
        {
            for (int i = 0; i < bossFather.childCount;i++ )
            {
                subTransform = bossFather.GetChild(i);
                bossPaths[subTransform.name] = subTransform.GetComponent<PathManager>();

                if (isReverse)
                {
                    bossPaths[subTransform.name].transform.localEulerAngles = new Vector3(-bossPaths[subTransform.name].transform.localEulerAngles.x, bossPaths[subTransform.name].transform.localEulerAngles.y, bossPaths[subTransform.name].transform.localEulerAngles.z);

                    // The match is a substring test on the child name, so every boss child whose
                    // name contains path plus either type number gets the 10 unit Z shift.
                    if(subTransform.name.Contains("path"+(int)BossType.bossdaxingchongzi)
                        ||subTransform.name.Contains("path"+(int)BossType.qianting))
                    {
                        bossPaths[subTransform.name].transform.localPosition = new Vector3(bossPaths[subTransform.name].transform.localPosition.x, bossPaths[subTransform.name].transform.localPosition.y, bossPaths[subTransform.name].transform.localPosition.z + 10f);
                    }
                }
            }
        }
    }

    #endregion

    void Update()
    {

    }

    #region 查找锁定鱼

    /// <summary>
    /// Returns a snapshot array; removing fish afterwards does not change it.
    /// </summary>
    public fishObject[] GetFishObjectList()
    {
        List<fishObject> fishList = new List<fishObject>();
        foreach (KeyValuePair<int, fishObject> kv in fishTable)
        {
            fishList.Add(kv.Value);
        }
        return fishList.ToArray();
    }

    /// <summary>
    /// Gathers candidate targets, sorts them with FishCompare and returns the best one, or null
    /// when none qualify. The id argument is excluded, so passing the current target's id yields a
    /// different fish.
    /// </summary>
    public fishObject findLockNeedFish(int id)                  //查找自己锁定的鱼
    {
        List<fishObject> fishList = new List<fishObject>();
        foreach (KeyValuePair<int, fishObject> kv in fishTable)
        {
            // Ids above 10002 are never returned; the spawn methods wrap their ids below 10000, so
            // those fish stay eligible.
            if (kv.Value.Id > 10002)     //随机10002以后生成的
            {
                continue;
            }

            // In the guide only the guide bullet manager's type filter applies; outside it the
            // fish must also pass the on-screen check.
            if (mGameInfo.CurrentState == gameConfig.GameState.OnGuide)
            {
                if (kv.Value.Id != id && MonoSingleton<GuideBulletManager>.Instance.IsCanLock(kv.Value.Type))
                {
                    fishList.Add(kv.Value);
                }
            }
            else
            {
                // The screen position comes from the collider's bounds center, so every fish
                // checked here needs a Collider or this line throws.
                Vector3 fishCenter = kv.Value.transform.GetComponent<Collider>().bounds.center;
                Vector2 fishScreenPos = (Vector2)bulletManager.Instance.mainCamera.WorldToScreenPoint(fishCenter);

                bool ddd = mGameInfo.isFishInScreen(fishScreenPos);
                if (kv.Value.Id != id && bulletManager.Instance.IsCanLock(kv.Value.Type) && mGameInfo.isFishInScreen(fishScreenPos))
                {
                    fishList.Add(kv.Value);
                }
            }
        }

        // After sorting, index 0 has the highest odds: with odds 80, 120 and 120, where one of the
        // 120 fish is a bignumFish, the other 120 fish comes first.
        fishList.Sort(new FishCompare());

        if (fishList.Count>0)
        {
            return fishList[0];
        }
        return null;
    }

    /// <summary>
    /// Sort order for findLockNeedFish. The odds comparison swaps its arguments to sort in
    /// descending order: FishA with odds 50 against FishB with odds 100 returns a positive value,
    /// so FishA goes after FishB.
    /// </summary>
    public class FishCompare : IComparer<fishObject>
    {
        public int Compare(fishObject FishA, fishObject FishB)
        {
            // Higher odds sort first. On equal odds a bignumFish goes behind a fish that is not one.
            if(FishA.Odds.CompareTo(FishB.Odds) != 0)
            {
                return FishB.Odds.CompareTo(FishA.Odds);
            }
            else
            {
                if(FishA.PropType == (int)FishType.bignumFish)
                {
                    return FishB.PropType == (int)FishType.bignumFish ? 0 : 1;
                }
                // Returns 0 when neither fish is a bignumFish, which leaves their relative order
                // to the sort.
                return FishB.PropType == (int)FishType.bignumFish ? -1 : 0;
            }
        }
    }

    #endregion

    #region 生成鱼，由服务器推鱼信息或者过鱼潮指令调用
    /// <summary>
    /// Deserialises the JSON array into CFish records through the mapper and routes each one on its
    /// own, so one message can produce fish of several kinds.
    /// </summary>
    public void handleNewFishArray(string strJson)      //成群的鱼，分小群，大群     
    {
        net.CFish[] fishArray = (net.CFish[])MileZa.Net.LitJsonMapper.ToObject("net.CFish[]", LitJson.JsonMapper.ToObject(strJson));

        for(int i = 0; i < fishArray.Length; i++)
        {
            handleNewFish(fishArray[i]);
        }
    }

    public void handleNewFish(string strJson)           //单条的鱼，json信息
    {
        // Parses one CFish from the JSON text and hands it to the overload below.
        net.CFish fishInfo = (net.CFish)MileZa.Net.LitJsonMapper.ToObject("net.CFish", LitJson.JsonMapper.ToObject(strJson));
        handleNewFish(fishInfo);
    }

    public void handleNewFish(net.CFish fishInfo)               //所有生成鱼的调用，服务器推的鱼，过鱼潮小工具生成鱼
    {
        // The chain check on itemId comes first, so a chain fish with num above 1 still spawns as
        // a chain and not as a group.
        if (Util.IsFish_lianxian(fishInfo.itemId))     //生成一串连线鱼
        {
            spawnChainFish(fishInfo);
        }
        else if (fishInfo.num > 1)                                          //生成一伙鱼
        {
            spawnGroupFish(fishInfo);
        }
        else                                                                //生成单条鱼
        {
            spawnNormalFish(fishInfo);
        }
    }

    /// <summary>
    /// Builds a fixed record and goes straight to spawnNormalFish, skipping the chain and group
    /// checks. Every fish made here has id 1, so fish 1 must not already be in fishTable, because
    /// Dictionary.Add throws on a duplicate key.
    /// </summary>
    public void handleNewBoss(int fishType,int pathId)          //特殊功能生成鱼，宝箱boss炸金花boss随机生成自己鱼对象调用
    {
        net.CFish fishInfo = new net.CFish();
        fishInfo.id = 1;
        fishInfo.type = fishType;
        fishInfo.rate = 10;
        fishInfo.num = 1;
        fishInfo.itemId = -1;//道具鱼
        fishInfo.pathId = pathId;
        fishInfo.ext = string.Empty;

        spawnNormalFish(fishInfo);
    }

    /// <summary>
    /// Wraps the raw protobuf fields in a CFish so they take the same route as JSON fish.
    /// </summary>
    public void hanleNewFisfForProtobuf(int id, int type, int rate, int num, int itemId, int pathId)        //服务器推鱼的调用，protobuf版
    {
        net.CFish fishInfo = new net.CFish();
        fishInfo.id = id;
        fishInfo.type = type;
        fishInfo.rate = rate;
        fishInfo.num = num;
        fishInfo.itemId = itemId;//道具鱼
        fishInfo.pathId = pathId;
        fishInfo.ext = string.Empty;

        handleNewFish(fishInfo);
    }

    #endregion

    #region 鱼死亡的方式,服务器推鱼死亡的消息调用，子弹射中两底倍鱼被本地调用
    /// <summary>
    /// Kills each id at once with no particle or sound; setFishDead indexes fishTable directly, so
    /// every id must be present.
    /// </summary>
    public void handFishDeadForProtobuf(int[] deadIds)
    {
        for(int i= 0;i< deadIds.Length;i++)
        {
            setFishDead(deadIds[i], 0.0f);
        }
    }

    /// <summary>
    /// Reads only the first num and bombNum entries of the arrays; entries whose id is no longer in
    /// fishTable are skipped.
    /// </summary>
    public void handleFishDead(net.CFishOld[] fishDeadArray, byte num, net.CFishOld[] bombFishDeadArray, byte bombNum, bool self = false)    //多条一起死亡
    {
        for (int i = 0; i < num; i++)
        {
            if (fishTable.ContainsKey(fishDeadArray[i].nFishid))    //此鱼存在
            {
                playFishDeadParticle(fishDeadArray[i].nFishType, fishTable[fishDeadArray[i].nFishid].transform.position);

                // A treasure box boss kills every fish in the table, itself included, so later
                // entries in this call find nothing left.
                if (fishDeadArray[i].nFishType == (int)FishType.baoxiangboss)
                {
                    MonoSingleton<AppMessageLooper>.Instance.PostMesasge("Fish3DMsg","PlayFishSound",new object[]{ (int)soundEffectType.killBXBossSound });

                    // The ids are copied first because setFishDead removes entries, and changing a
                    // Dictionary while enumerating it throws.
                    List<int> allFish = new List<int>();
                    foreach (KeyValuePair<int, fishObject> kv in fishTable)         //被宝箱boss炸死后的所有鱼
                    {
                        allFish.Add(kv.Key);
                    }
                    for (int j = 0; j < allFish.Count; j++)
                    {
                        setFishDead(allFish[j], 0.0f);
                    }
                }
                else if (fishDeadArray[i].nFishType == (int)FishType.bombfish)        //炸弹鱼，炸弹鱼的爆炸被炸弹鱼引起的所有附近的鱼必死是服务端决定的
                {
                    MonoSingleton<AppMessageLooper>.Instance.PostMesasge("Fish3DMsg", "PlayFishSound", new object[] { (int)soundEffectType.dianman });

                    if (fishTable.ContainsKey(fishDeadArray[i].nFishid))
                    {
                        setFishDead(fishDeadArray[i].nFishid, 0.0f);
                    }

                    // The bomb fish's victims come from the separate bomb array; each one is
                    // checked because the main array may already have removed it.
                    for (int j = 0; j < bombNum; j++)
                    {
                        if (fishTable.ContainsKey(bombFishDeadArray[j].nFishid))
                        {
                            setFishDead(bombFishDeadArray[j].nFishid, 0.0f);
                        }
                    }
                }
                else
                {
                    // Plays the fish's own death clip through the Lua sound manager before the
                    // entry is removed.
                    LuaFramework.Util.CallMethod("SoundManager", "PlaySound", new object[] { fishTable[fishDeadArray[i].nFishid].fishDeadSound });
                    setFishDead(fishDeadArray[i].nFishid, 0.0f);
                }
            }
        }
    }

    /// <summary>
    /// Works in two passes: the first finds Volcanic fish and starts the lightning display, the
    /// second kills the fish in list order. fishType is not read here.
    /// </summary>
    public void NewHandleFiNshDead(int[] deadFishIds, bool self = false, int fishType = -1, int index = -1)
    {
        int fishNum = deadFishIds.Length;
        bool hasLightning = false;
        for (int i = 0; i < fishNum; i++)
        {
            if (!fishTable.ContainsKey(deadFishIds[i]))
            {
                continue;
            }
            // ShowLightningUI runs once for each Volcanic fish found, and each run covers the
            // whole list.
            if (fishTable[deadFishIds[i]].Type == (int)FishType.VolcanicFish)
            {
                ShowLightningUI(deadFishIds, self, index);
                hasLightning = true;
            }
        }

        for (int i = 0; i < fishNum; i++)                           //普通死亡方式
        {
            if (!fishTable.ContainsKey(deadFishIds[i]))
            {
                continue;
            }
            // Death particles are skipped while the super weapon is firing.
            if(!bulletManager.Instance.IsSuperWeaponFiring)
            {
                playFishDeadParticle(fishTable[deadFishIds[i]].Type, fishTable[deadFishIds[i]].transform.position);
            }

            if (fishTable[deadFishIds[i]].Type == (int)FishType.baoxiangboss)
            {
                MonoSingleton<AppMessageLooper>.Instance.PostMesasge("Fish3DMsg", "PlayFishSound", new object[] { (int)soundEffectType.killBXBossSound });

                // As in handleFishDead, the ids are copied before killing so the table does not
                // change during enumeration.
                List<int> allFish = new List<int>();
                foreach (KeyValuePair<int, fishObject> kv in fishTable)     //被宝箱boss炸死的所有鱼
                {
                    allFish.Add(kv.Key);
                }
                for (int j = 0; j < allFish.Count; j++)
                {
                    setFishDead(allFish[j], 0.0f);
                }
            }
            else if (fishTable[deadFishIds[i]].Type == (int)FishType.bombfish)   //炸弹鱼
            {

                //炸弹鱼的爆炸被炸弹鱼引起的所有附近的鱼必死是服务端决定的
                for (int j = i; j < fishNum; j++)
                {
                    // From the bomb fish onward every remaining id dies at once, with no sound or
                    // particle per fish, and the break below ends the outer loop. With ids 5, 7
                    // and 9 where 7 is a bomb fish, 5 dies normally, then 7 and 9 die here.
                    if (fishTable.ContainsKey(deadFishIds[j]))
                    {
                        setFishDead(deadFishIds[j], 0.0f);
                    }
                }

                MonoSingleton<AppMessageLooper>.Instance.PostMesasge("Fish3DMsg", "PlayFishSound", new object[] { (int)soundEffectType.dianman });
                break;
            }
            else
            {
                //死亡音效  延后2.5s
                float sec = 0f;
                // If the list holds any Volcanic fish, ordinary deaths are delayed by 2.5 s, so
                // those fish stay in fishTable for that delay plus the extra 0.8 s added in
                // setFishDead.
                if (hasLightning)
                {
                    sec = 2.5f;
                }
                // In Lua mode the clip goes to the Lua sound manager and is skipped when null;
                // otherwise the fish's effect type is posted as a message.
                if (Util.IsLuaMode())
                {
                    AudioClip clip = fishTable[deadFishIds[i]].fishDeadSound;
                    if (clip != null)
                    {
                        LuaFramework.Util.CallMethod("SoundManager", "PlaySound", new object[] { clip });
                    }   
                }
                else
                {
                    MonoSingleton<LuaFramework.AppMessageLooper>.Instance.PostMesasge("Fish3DMsg", "PlayFishSound", new object[] { fishTable[deadFishIds[i]].fishDeadSoundEffectType });
                }

                
                setFishDead(deadFishIds[i],sec);
            }
        }
    }

    /// <summary>
    /// Only bomb fish and types numbered from books upward get an effect. The bomb check comes
    /// first and passes 0.6 s to waitPlayEnd, against 1.2 s for large fish, and both branches set
    /// the camera shake flag.
    /// </summary>
    public void playFishDeadParticle(int fishtype, Vector3 pos)       //大鱼（鲨鱼，海龟，boss）死亡播放粒子特效
    {
        if (fishtype == (int)FishType.bombfish)
        {
            Transform particle = PoolManager.Pools["particlePool"].Spawn(fishDeadParti[0]);
            particle.position = pos;
            particle.GetComponent<ParticleSystem>().Play();
            particle.GetComponent<underUIParticle>().waitPlayEnd(0.6f);
            mCameraShake.ShakeCamera = true;
        }
        else if (fishtype >= (int)FishType.books)
        {
            Transform particle = PoolManager.Pools["particlePool"].Spawn(fishDeadParti[1]);
            particle.position = pos;
            particle.GetComponent<ParticleSystem>().Play();
            particle.GetComponent<underUIParticle>().waitPlayEnd(1.2f);
            mCameraShake.ShakeCamera = true;
        }
    }

    /// <summary>
    /// Same steps as the large fish branch, but with an entry of fishDeadParti chosen by the
    /// caller, which must be in range.
    /// </summary>
    public void DoPlayFishDeadParticle(int partIndx, Vector3 pos)
    {
        Transform particle = PoolManager.Pools["particlePool"].Spawn(fishDeadParti[partIndx]);
        particle.position = pos;
        particle.GetComponent<ParticleSystem>().Play();
        particle.GetComponent<underUIParticle>().waitPlayEnd(1.2f);
        mCameraShake.ShakeCamera = true;
    }

    /// <summary>
    /// fishId must be in fishTable, since it is indexed without a check. With times 0 the entry is
    /// removed at once; otherwise it stays for times plus 0.8 s (2.5 s gives removal after 3.3 s),
    /// and during that window lookups still find the dying fish.
    /// </summary>
    public void setFishDead(int fishId, float times = 0.0f)    //单条死亡,服务器指令调用
    {
        if (mGameInfo.CurrentState == gameConfig.GameState.OnGuide)
        {
            // In the guide the highlight is turned off before the fish dies.
            Singleton<GuideDataMgr>.Instance.SetModelHighLight(fishTable[fishId].transform, false);
        }

        // hideSpecialHandle runs before dieFromHit, and the panel's OnFishDie call receives the
        // fish object while it is still in the table.
        fishTable[fishId].hideSpecialHandle();
        fishTable[fishId].dieFromHit(times);
        fishContext.getInstace().CallPanelGameMethod("OnFishDie", new object[] { fishContext.getInstace().fish3DPanelGame, fishTable[fishId] });

        if(times==0.0f)
        {
            fishTable.Remove(fishId);
        }
        else
        {
            float delay = times + 0.8f;
            UnityTimer.Start(this, delay, delegate () {
                fishTable.Remove(fishId);
            });
        }
    }

    #endregion

    #region 锁定鱼的方式,服务器推的锁定消息调用
    /// <summary>
    /// flag 0 locks and any other value unlocks. Nothing happens when the fish is gone or has no
    /// targetFrame child.
    /// </summary>
    public void hanleLockFish(int deskIndex, int fishId, int flag)      //锁定鱼
    {
        if (fishTable.ContainsKey(fishId))
        {
            Transform targetFrame = fishTable[fishId].transform.Find("targetFrame");
            if (targetFrame != null)
            {
                if (flag == 0)
                {
                    if(mGameInfo.CurrentState == gameConfig.GameState.OnGuide)
                    {
                        MonoSingleton<GuideBulletManager>.Instance.LockBars[deskIndex].setLockFish(fishTable[fishId]);

                        StartCoroutine(GuidePanelUI.Instance.ShowHight(targetFrame.gameObject, emGuideLayer.maskFish));
                    }
                    else
                    {
                        // Outside the guide the frame is shown only for this desk's own lock; a
                        // lock from another desk hides it.
                        if (deskIndex == bulletManager.Instance.OwnDeskIndex)       //是自己
                        {
                            targetFrame.gameObject.SetActive(true);
                            bulletManager.Instance.LockBars[deskIndex].setLockFish(fishTable[fishId]);
                        }
                        else
                        {
                            targetFrame.gameObject.SetActive(false);
                        }
                    }
                }
                else
                {
                    if(mGameInfo.CurrentState == gameConfig.GameState.OnGuide)
                    {
                        MonoSingleton<GuideBulletManager>.Instance.LockBars[deskIndex].setLockFish(null);
                        targetFrame.gameObject.SetActive(false);
                    }
                    else
                    {
                        bulletManager.Instance.LockBars[deskIndex].setLockFish(null);
                        // On unlock the frame stays visible while any of the four LockFishId slots
                        // still holds this fish; it is hidden only when the scan finds none and i
                        // reaches 4.
                        int i = 0;
                        for (i = 0; i < 4; i++)
                        {
                            if (bulletManager.Instance.LockFishId[i] == fishId)
                            {
                                break;
                            }
                        }
                        if (i == 4)
                        {
                            targetFrame.gameObject.SetActive(false);
                        }
                    }
                }
            }
        }
    }

    /// <summary>
    /// Updates only the lock bar; unlike hanleLockFish it never touches the target frame, but it
    /// still sets the bar only when the fish has one.
    /// </summary>
    public void toggleLockBar(int deskIndex, int fishId, int flag)          //toggle 锁定条
    {
        if (flag != 0)                                //如果不是锁定，那么直接提示消失
        {
            if (mGameInfo.CurrentState == gameConfig.GameState.OnGuide)
            {
                MonoSingleton<GuideBulletManager>.Instance.LockBars[deskIndex].setLockFish(null);
            }
            else
            {
                bulletManager.Instance.LockBars[deskIndex].setLockFish(null);
            }
        }
        else
        {

            if (fishTable.ContainsKey(fishId))
            {
                Transform targetFrame = fishTable[fishId].transform.Find("targetFrame");
                if (targetFrame != null)
                {
                    if (mGameInfo.CurrentState == gameConfig.GameState.OnGuide)
                    {
                        MonoSingleton<GuideBulletManager>.Instance.LockBars[deskIndex].setLockFish(fishTable[fishId]);
                    }
                    else
                    {
                        bulletManager.Instance.LockBars[deskIndex].setLockFish(fishTable[fishId]);
                    }
                    
                }
            }
        }
    }

    #endregion

    #region  取消锁定鱼的方式
    /// <summary>
    /// Fish without a hoMove are only dropped from fishTable. Fish with a paused tween or of
    /// Dispatcher type are also stopped and despawned to fishPool. Fish with a running tween get
    /// speed 5, and fish whose tween is null stay as they are.
    /// </summary>
    public void letFishFastMove()                                           //让所有鱼滑出去，不死，准备取消锁定过渡
    {
        List<int> errorFish = new List<int>();
        foreach (KeyValuePair<int, fishObject> kv in fishTable)
        {
            hoMove myFish = kv.Value.Hm;

            if (myFish == null)
            {
                kv.Value.clearLockBullets();
                errorFish.Add(kv.Key);
                continue;
            }
            if (myFish.tween == null)
            {
                continue;
            }
            if (myFish.tween.isPaused || kv.Value.Type == (int)FishType.Dispatcher)
            {
                kv.Value.clearLockBullets();
                errorFish.Add(kv.Key);

                myFish.Stop();
                kv.Value.hideSpecialHandle();
                PoolManager.Pools["fishPool"].Despawn(myFish.transform);
            }
            else
            {
                myFish.ChangeSpeed(5.0f);       //取消锁定时鱼加速
            }
        }

        // Removal waits until the enumeration is over because a Dictionary cannot be changed while
        // it is being enumerated.
        foreach (int id in errorFish)
        {
            fishTable.Remove(id);
        }
    }

    #endregion

    /// <summary>
    /// Expects the children circle, inCircle and arrow0 to arrow3 under trans, and index must be
    /// valid in all three sprite arrays.
    /// </summary>
    public void setTargetFrameColor(Transform trans, int index)             //修改自己锁定圆圈框颜色
    {
        trans.Find("circle").GetComponent<SpriteRenderer>().sprite = circles[index];
        trans.Find("inCircle").GetComponent<SpriteRenderer>().sprite = inCircles[index];
        for (int i = 0; i < 4; i++)
        {
            trans.Find("arrow" + i).GetComponent<SpriteRenderer>().sprite = arrows[index];
        }
    }


    /// <summary>
    /// Asks the Lua StaticDataMgr for a config value keyed by fish type and path id and parses the
    /// first returned value as an int, which spawnNormalFish casts to hoMove.LoopType; int.Parse
    /// throws if the value is not a whole number.
    /// </summary>
    private int getFishLoopType(int fishType, int pathId)           //决定会循环的鱼只走一次
    {
        object[] objs = LuaFramework.Util.CallMethod("StaticDataMgr", "GetDataValue", new object[] { (int)MileZa.StaticDataType.LuaTableConfigFish, 2, fishType, 3, pathId, 4 });
        return int.Parse(objs[0].ToString());
    }

    #region 生成鱼方式
    /// <summary>
    /// Spawns one pooled fish per member. The row is fishInfo.pathId and the column comes from
    /// GroupPathConfig.table for this group size and member index. Ids are fishInfo.id plus the
    /// member index, wrapped below 10000: id 9999 with num 3 gives 9999, 0 and 1.
    /// </summary>
    private void spawnGroupFish(net.CFish fishInfo)         //根据收推的群鱼信息，生成鱼
    {
        Transform           tmpFishTransform;
        hoMove              tmpFishMove;

        for (int i = 0; i < fishInfo.num; i++)
        {
            tmpFishTransform = PathologicalGames.PoolManager.Pools["fishPool"].Spawn(fishTypes[fishInfo.type]);
            // New fish are placed at (-100, 0, 0) before their path starts.
            tmpFishTransform.position = Vector3.left * 100;
            tmpFishMove = tmpFishTransform.GetComponent<hoMove>();

            tmpFishMove.pathContainer = groupPaths[fishInfo.pathId, gameConfig.GroupPathConfig.table[fishInfo.num][i].pathIndex];
            // StopAtPoint holds one wait per waypoint. Only the first is set, which gives a start
            // delay of stopAtStart times the type's waitTime.
            tmpFishMove.StopAtPoint = new float[tmpFishMove.pathContainer.waypoints.Length];

            if (fishInfo.type > gameConfig.GroupPathConfig.waitTime.Length)
            {
                continue;
            }

            tmpFishMove.StopAtPoint[0] = gameConfig.GroupPathConfig.table[fishInfo.num][i].stopAtStart * gameConfig.GroupPathConfig.waitTime[fishInfo.type];

            tmpFishTransform.GetComponent<fishObject>().init((fishInfo.id+i)%10000, fishInfo.rate, fishInfo.type, tmpFishMove,fishInfo.itemId);
            fishTable.Add((fishInfo.id + i) % 10000, tmpFishTransform.GetComponent<fishObject>());

            tmpFishMove.StartMove();
            // The message option of the last waypoint is set to dieFromEnd.
            MessageOptions finalTimeOption = tmpFishMove.GetMessageOption(tmpFishMove.pathContainer.waypoints.Length - 1, 0);
            finalTimeOption.message[0] = "dieFromEnd";

            doSpecialHandle(tmpFishTransform, fishInfo.itemId, fishInfo.type);
        }
    }

    private void spawnNormalFish(net.CFish fishInfo)  //根据服务器下发的信息，生成鱼
    {
        // Types 37 and above are ignored here.
        if(fishInfo.type >= 37)
        {
            return;
        }

        Transform   newFish = PathologicalGames.PoolManager.Pools["fishPool"].Spawn(fishTypes[fishInfo.type]);
        newFish.position = Vector3.left * 100;
        hoMove      newFishMove = newFish.GetComponent<hoMove>();

        // pathId is offset by 4: pathId 4 uses normalPaths[0], and pathId 41 uses the first large
        // path in slot 37. Out of range ids are logged here.
        if (fishInfo.pathId - 4 >= normalPaths.Length)
        {
            Debug.Log("越界路径:(type:" + fishInfo.type + "),(path:" + fishInfo.pathId + ")");
        }

        // The tide start fish opens the tide panel and takes large/path31 found by name, not from
        // a slot; it gets no loop type and is not started below.
        if (fishInfo.type == (int)FishType.TideBeginFish)
        {
            MonoSingleton<AppMessageLooper>.Instance.PostMesasge("Fish3DMsg", "OpenPanel", new object[] { "PanelTideFishComing", fishInfo.type });
            Transform root = GameObject.Find("fishPath/large").transform;
            newFishMove.pathContainer = root.Find("path31").GetComponent<PathManager>();
        }
        else
        {
            newFishMove.pathContainer = normalPaths[fishInfo.pathId - 4];
            // The loop type comes from config for each type and path; only LoopType.None gets the
            // dieFromEnd message below.
            newFishMove.looptype = (hoMove.LoopType)getFishLoopType(fishInfo.type, fishInfo.pathId);
        }

        newFish.GetComponent<fishObject>().init(fishInfo.id, fishInfo.rate, fishInfo.type, newFishMove, fishInfo.itemId);
        fishTable.Add(fishInfo.id, newFish.GetComponent<fishObject>());

        if (fishInfo.type != (int)FishType.TideBeginFish && newFishMove != null)
        {
            newFishMove.StartMove();
            if (newFishMove.looptype == hoMove.LoopType.None)        //如果不会循环，那么走过最后一个点自动死亡
            {
                MessageOptions finalTimeOption = newFishMove.GetMessageOption(newFishMove.pathContainer.waypoints.Length - 1, 0);
                finalTimeOption.message[0] = "dieFromEnd";
            }
        }

       

        // Shows the spawn rate as the number on the odds child's text mesh; doSpecialHandle then
        // activates that child.
        if (fishInfo.type == (int)FishType.martinFish)
        {
            newFish.Find("odds").Find("coinText").GetComponent<tk2dTextMesh>().text = fishInfo.rate.ToString();
        }

        doSpecialHandle(newFish, fishInfo.itemId, fishInfo.type);               //是否有特殊功能
    }

    /// <summary>
    /// All members share one normal path and start 1.3 s apart, so the third member waits 2.6 s at
    /// the first waypoint. Ids wrap below 10000 as in spawnGroupFish.
    /// </summary>
    private void spawnChainFish(net.CFish fishInfo)           //生成一串鱼
    {
        Transform   tmpFishTransform;
        hoMove      tmpFishMove;

        for (int i = 0; i < fishInfo.num; i++)
        {
            tmpFishTransform = PathologicalGames.PoolManager.Pools["fishPool"].Spawn(fishTypes[fishInfo.type]);
            tmpFishTransform.position = Vector3.left * 100;
            tmpFishMove = tmpFishTransform.GetComponent<hoMove>();

            tmpFishMove.pathContainer = normalPaths[fishInfo.pathId - 4];
            tmpFishMove.StopAtPoint = new float[tmpFishMove.pathContainer.waypoints.Length];
            tmpFishMove.StopAtPoint[0] = 1.3f * i;

            tmpFishTransform.GetComponent<fishObject>().init((fishInfo.id + i) % 10000, fishInfo.rate, fishInfo.type, tmpFishMove,fishInfo.itemId);
            fishTable.Add((fishInfo.id + i) % 10000, tmpFishTransform.GetComponent<fishObject>());

            tmpFishMove.StartMove();

            MessageOptions finalTimeOption = tmpFishMove.GetMessageOption(tmpFishMove.pathContainer.waypoints.Length - 1, 0);
            finalTimeOption.message[0] = "dieFromEnd";

            doSpecialHandle(tmpFishTransform, fishInfo.itemId, fishInfo.type);
        }
    }
    /// <summary>
    /// propType -1 means no prop. Bomb props set the fish's tk2dSprite to attribute plus the prop
    /// number, chain and similar props enable the matching child, and any other prop enables
    /// attribute with GetPropSprite's sprite. The odds child is enabled for martinFish whatever the
    /// prop is.
    /// </summary>
    public void doSpecialHandle(Transform trans,int propType,int specialType)
    {
        Transform tmpSpecialTransform;

        if (propType != -1)
        {
            if (Util.IsBombProp(propType))                                     //本身是子弹鱼
            {
                tk2dSprite mSprite = trans.gameObject.GetComponent<tk2dSprite>();

                mSprite.SetSprite("attribute" + propType);
            }
            else if (Util.IsFish_lianxian(propType))
            {
                tmpSpecialTransform = trans.Find("chain");
                if (tmpSpecialTransform != null)
                {
                    tmpSpecialTransform.gameObject.SetActive(true);
                }
            }
            else if (Util.IsFish_tonglei(propType))
            {
                tmpSpecialTransform = trans.Find("similar");
                if (tmpSpecialTransform != null)
                {
                    tmpSpecialTransform.gameObject.SetActive(true);
                }
            }
            else
            {
                tmpSpecialTransform = trans.Find("attribute");
                if (tmpSpecialTransform != null)
                {
                    tmpSpecialTransform.gameObject.SetActive(true);
                    tmpSpecialTransform.GetComponent<SpriteRenderer>().sprite = GetPropSprite(propType);
                }
            }

        }

        if (specialType == (int)FishType.martinFish)
        {
            tmpSpecialTransform = trans.Find("odds");
            if (tmpSpecialTransform != null)
            {
                tmpSpecialTransform.gameObject.SetActive(true);
            }
        }
    }

    /// <summary>
    /// For the two rotating types each call moves to the next variant modulo _bossPathMax: first
    /// call 0, then 1, then 0 again, returning path{type}_0 or path{type}_1. Other types read
    /// path{type}. A missing name makes the Dictionary indexer throw.
    /// </summary>
    public PathManager GetBossPath(int type)
    {
        if(type == (int)BossType.bossdaxingchongzi
            || type == (int)BossType.bossdaxingchongzi2)
        {
            if(_bossPathIndex.ContainsKey(type))
            {
                _bossPathIndex[type] ++;
            }
            else
            {
                _bossPathIndex.Add(type, 0);
            }
            _bossPathIndex[type] %= _bossPathMax[type];
            return bossPaths["path" + type + "_" + _bossPathIndex[type]];
        }
        return bossPaths["path" + type];
    }

    /// <summary>
    /// Returns the variant GetBossPath handed out last; throws if GetBossPath has not yet run for
    /// that type.
    /// </summary>
    public int GetBossPathIndex(int type)
    {
        return _bossPathIndex[type];
    }

    /// <summary>
    /// Prop 14 reads props[5] and prop 8 reads props[6]; every other value is used as the index
    /// itself.
    /// </summary>
    public Sprite GetPropSprite(int propType)
    {
        switch (propType)
        {
            case 14:
                propType = 5;
                break;
            case 8:
                propType = 6;
                break;
            case 17:
                propType = 17;
                break;
            default:
                break;
        }

        return props[propType];
    }

    /// <summary>
    /// Props 41 to 45 map to entries 0 to 4; every other value is used as the index itself.
    /// </summary>
    public tk2dSpriteAnimation GetSpriteAnimation(int propType)
    {
        switch (propType)
        {
            case 41:
                propType = 0;
                break;
            case 42:
                propType = 1;
                break;
            case 43:
                propType = 2;
                break;
            case 44:
                propType = 3;
                break;
            case 45:
                propType = 4;
                break;
            default:
                break;
        }

        return propAnims[propType];
    }

    /// <summary>
    /// Spawns one fish per path, in path order. tideType 2 sets speed 20 for fish types 3 and 5,
    /// tideType -1 sets speed 10, and all other cases keep the prefab speed. Odds come from
    /// FishData.fishOdds.
    /// </summary>
    public void spawnTideNormalFish(int tideType, PathManager[] paths, int fishType ,ref int startId, int propType ,int specialType = -1)
    {
        Transform   newFish;
        hoMove      newFishMove;

        for (int i = 0; i < paths.Length; i++)
        {
            newFish = PathologicalGames.PoolManager.Pools["fishPool"].Spawn(fishTypes[fishType]);
            newFish.position = Vector3.left * 100;
            newFishMove = newFish.GetComponent<hoMove>();

            if (tideType == 2 && (fishType == 3 || fishType == 5))
            {
                newFishMove.speed = 20f;
            }
            else if (tideType == -1)
            {
                newFishMove.speed = 10f;
            }


            newFishMove.pathContainer = paths[i];

            newFish.GetComponent<fishObject>().init(startId, gameConfig.FishData.fishOdds[fishType], fishType, newFishMove, propType, specialType, -1,true,0);
            fishTable.Add(startId, newFish.GetComponent<fishObject>());

            newFishMove.StartMove();

            MessageOptions finalTimeOption = newFishMove.GetMessageOption(newFishMove.pathContainer.waypoints.Length - 1, 0);
            finalTimeOption.message[0] = "dieFromEnd";

            doSpecialHandle(newFish, propType, specialType);

            // startId is advanced for the caller and wraps after 9999: starting at 9998 with three
            // paths gives ids 9998, 9999 and 0 and leaves startId at 1.
            if ((++startId) == 10000)
            {
                startId = 0;
            }
        }
    }

    /// <summary>
    /// Spawns three linked fish on one path, starting 0.7 s apart (0, 0.7 and 1.4 s). Each gets the
    /// first fish's id as its chain reference and the chain special type.
    /// </summary>
    public void spawnTideChainFish(PathManager path, int fishType ,ref int startId)
    {
        Transform   newFish;
        hoMove      newFishMove;
        int startIdBk = startId;        //串中第一条鱼的ID

        for (int i = 0; i < 3; i++)
        {
            newFish = PathologicalGames.PoolManager.Pools["fishPool"].Spawn(fishTypes[fishType]);
            newFish.position = Vector3.left * 100;
            newFishMove = newFish.GetComponent<hoMove>();

            newFishMove.pathContainer = path;
            newFishMove.StopAtPoint = new float[newFishMove.pathContainer.waypoints.Length];
            newFishMove.StopAtPoint[0] = 0.7f * i;

            newFish.GetComponent<fishObject>().init(startId, gameConfig.FishData.fishOdds[fishType], fishType, newFishMove, -1,
                (int)FishType.chain,startIdBk);
            fishTable.Add(startId, newFish.GetComponent<fishObject>());

            newFishMove.StartMove();

            MessageOptions finalTimeOption = newFishMove.GetMessageOption(newFishMove.pathContainer.waypoints.Length - 1, 0);
            finalTimeOption.message[0] = "dieFromEnd";

            doSpecialHandle(newFish, -1, (int)FishType.chain);

            // Ids advance and wrap as in spawnTideNormalFish.
            if ((++startId) == 10000)
            {
                startId = 0;
            }
        }
    }

    /// <summary>
    /// deathEventFish ends up as the position of the last Volcanic fish in the list, and the death
    /// sound plays once per Volcanic fish. After that, every other listed fish that is still in the
    /// table and on screen shows a lightning line between that point and itself.
    /// </summary>
    private void ShowLightningUI(int[] deadFishIds, bool self, int deadindex = -1)
    {
        int fishNum = deadFishIds.Length;
        Vector3 killFishPosition = Vector2.zero;
        Vector3 deathEventFish = Vector3.zero;
        for (int i = 0; i < fishNum; i++)
        {
            if (fishTable.ContainsKey(deadFishIds[i]) && fishTable[deadFishIds[i]].Type == (int)FishType.VolcanicFish)
            {
                MonoSingleton<soundManager>.Instance.playkillFishSound(soundEffectType.dianman);
                deathEventFish = fishTable[deadFishIds[i]].transform.position;
            }
        }
        for (int i = 0; i < fishNum; i++)
        {
            if (fishTable.ContainsKey(deadFishIds[i]) && fishTable[deadFishIds[i]].Type != (int)FishType.VolcanicFish && mGameInfo.isInScreen(fishTable[deadFishIds[i]].transform.position))
            {
                killFishPosition = fishTable[deadFishIds[i]].transform.position;
                fishTable[deadFishIds[i]].ShowLightningLine(true, deathEventFish, killFishPosition, self, deadindex);
            }

        }
    }
    #endregion
}
