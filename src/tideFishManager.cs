/*
 * Runs the server-driven fish formation ("tide") mode. SynNewTideFishInfo reacts to a state
 * change, loads the server's fish list through updateFishInfo, and starts the trigger coroutine
 * chosen by the formation type; updateFishInfo fills a per-type table of plain fish, three
 * parallel queues of prop-carrying fish and a boss list. Each trigger first yields on
 * waitClearFish(true), which sends off and despawns the fish already on screen and switches the
 * game into Tide mode, then spawns the bosses and launches its formation coroutines. Formations
 * are pooled objects moved by hoMove along inspector-assigned PathManager arrays: either carrier
 * objects whose "Children" transform holds a laid-out group, or single fish released at intervals.
 * Each spawned fish takes its id and rate from the shared tables or queues and is registered in
 * fishManager's fishTable; state 0 stops every coroutine and clears the field again.
 */
using System;
using System.Collections.Generic;
using System.Collections;
using UnityEngine;
using PathologicalGames;

public class tideFishManager : MonoSingleton<tideFishManager>
{
    /// <summary>
    /// 鱼阵类型
    /// </summary>
    private int sceneryType;

    /// <summary>
    /// 当前所在鱼阵
    /// </summary>
    int currentTideType;
    /// <summary>
    /// Cached game state; CurrentModel is read in Start, set to Tide once the start clear finishes
    /// and set back to Normal when a tide ends.
    /// </summary>
    readonly gameInfo mGameInfo = gameInfo.getInstance();
    /// <summary>
    /// 鱼阵路线
    /// </summary>
    public PathManager[] AnglerTidePaths;
    /// <summary>
    /// Path sets assigned in the inspector. The stream formations index fixed elements (octopus,
    /// crocodile and angler need five entries, crab six), the pyramid and circle carriers use
    /// element 0, and the helix and arc formations walk the whole array.
    /// </summary>
    public PathManager[] arrowFishPath;

    public PathManager chainTidePaths;
    public PathManager[] CrabTidePaths;
    public PathManager[] CrocodileTidePaths;
    public PathManager[] crossArtTidePaths;
    public PathManager[] crossTidePaths;
    public PathManager[] newCruiseTidePaths;
    public PathManager[] newLargeFishPath;
    public PathManager[] cruiseTidePaths;
    public PathManager[] helixTidePaths;
    public PathManager[] artLargePath;
    public PathManager[] leftArtTidePaths;
    public PathManager[] rightArtTidePaths;
    public PathManager[] largeFishPath;
    public PathManager[] similarFishPath;
    public PathManager[] similarTidePaths;
    public PathManager[] roundnessTidePaths;
    public PathManager[] octopusTidePaths;

    /// <summary>
    /// 鱼组移动速度
    /// </summary>
    private readonly int specFishGroupSpeed = 22;
    /// <summary>
    /// Speeds given to hoMove: 24 for the pyramid and circle carriers, 28 for the helix carriers
    /// and large helix fish, 26 for the large arc fish; spawnTideNormalFish also defaults to 24
    /// through its parameter.
    /// </summary>
    private readonly int normalFishGroupSpeed = 24;
    private readonly int helixFishGroupSpeed = 28;
    private readonly int ArcFishGroupSpeed = 26;
    /// <summary>
    /// 鱼线路
    /// </summary>
    private readonly int[] AnglerFishTypes = { 1, 3, 6, 7, 11, };
    /// <summary>
    /// Stream type arrays are read by stream index: crocodile, crab and angler pair type k with
    /// path k, while octopus pairs types 0 and 1 with paths 1 and 0.
    /// </summary>
    private readonly int[] octopusFishTypes = { 9, 10, 11, 5, 0 };
    private readonly int[] CrocodileFishTypes = {0,1,5,6,7};
    private readonly int[] CrabFishTypes = { 7, 8, 10, 1,2,5 };

    /// <summary>
    /// The three arrow arrays are indexed together per pyramid wave, so they need equal lengths;
    /// wave k puts the little type at the center slot, the big type at the rear slot and the
    /// pyramid type in the two side columns.
    /// </summary>
    private readonly int[] ArrowBigFishTypes = { 13, 14, 15, 16, 13 };
    private readonly int[] ArrowLittleFishTypes = { 12, 7, 10,9,12 };
    private readonly int[] PyramidFishTypes = { 7, 11, 9, 12, 7 };

    /// <summary>
    /// Arc wave k sends big type k along each large arc path and little type k+1 in its rows, so
    /// crossLittleFishTypes must be at least one longer than crossBigFishTypes; element 0 feeds the
    /// two side streams.
    /// </summary>
    private readonly int[] crossBigFishTypes = { 14, 13, 15, 16, 14, 13};
    private readonly int[] crossLittleFishTypes = { 5, 11, 10, 9,12, 8,7};

    /// <summary>
    /// One large fish type per helix wave; its length (7) sets the number of waves.
    /// </summary>
    private readonly int[] helixFishTypes = { 13, 14, 15, 13, 14, 15, 13};
    /// <summary>
    /// firstFish and secendFish are the fish types placed above and below each alternating helix
    /// group.
    /// </summary>
    int firstFish = 1;
    /// <summary>
    /// Per circle wave k: the center fish type, the ring fish type, and which ring slot (0 to 12)
    /// carries a prop.
    /// </summary>
    private readonly int[] roundnessBigFishTypes = { 13, 14, 16, 15, 14, 16 };
    private readonly int[] roundnessFishTypes = { 7, 6, 10, 8, 11, 12 };
    private readonly int[] roundnessPropFishType = { 3, 6, 9, 12, 4, 8 };

    private int[][] chainTidefishTypes = new int[][]
    {
        new int[]{ 6, 8, 10, 11,6,8,10,11 },
        new int[] { 6,7,8,9,10,11,12,6,7,8,9,10,11,12 }
    };
    private int[][] crossTidefishTypes = new int[][]{
        new int[]{6, 8, 10, 11,6,8,10,11 },
        new int[] { 6,6,7,8,9,10,11}
    };
    private int[] cruiseTideLargeTypes = new int[] { 13, 15 };
    private int[][] cruiseTideSmallTypes = new int[][]
    {
        new int[]{ 7,9,11,12,7,9,11,12},
        new int[] { 6,7,10,12,6,7,10,12}
    };
    private int[][] similarTidefishTypes = new int[][]{
        new int[]{ 3,5,7,9,11,12},
        new int[] {6,7,8,9,10,11,12}
    };


    /// <summary>
    /// Filled together in updateFishInfo, one element each per prop fish, and drained together:
    /// every generator that takes a prop id other than -1 from m_queProp then takes the id and rate
    /// from the other two, which keeps the three aligned. The values are boxed ints and are unboxed
    /// by the getters.
    /// </summary>
    readonly Queue m_queProp = new Queue();
    readonly Queue m_queFishID = new Queue();
    readonly Queue m_queRate = new Queue();
    private fishManager mFmr;
    int secendFish = 0;

    // Use this for initialization
    void Start()
    {
        // In reversed view, the crocodile, angler, octopus and crab path roots are tilted to -60
        // degrees about X while keeping their Y and Z angles; null entries are skipped.
        fishObject.isReverse = Global.Instance.mIsReverse;
        mFmr = MonoSingleton<fishManager>.Instance;
        if (fishObject.isReverse)
        {
            for (int i = 0; i < CrocodileTidePaths.Length; i++)
            {
                if (CrocodileTidePaths[i] != null)
                {
                    CrocodileTidePaths[i].transform.localEulerAngles = new Vector3(-60, CrocodileTidePaths[i].transform.localEulerAngles.y, CrocodileTidePaths[i].transform.localEulerAngles.z);
                }
            }
            for (int i = 0; i < AnglerTidePaths.Length; i++)
            {
                if (AnglerTidePaths[i] != null)
                {
                    AnglerTidePaths[i].transform.localEulerAngles = new Vector3(-60, AnglerTidePaths[i].transform.localEulerAngles.y, AnglerTidePaths[i].transform.localEulerAngles.z);
                }
            }
            for (int i = 0; i < octopusTidePaths.Length; i++)
            {
                if (octopusTidePaths[i] != null)
                {
                    octopusTidePaths[i].transform.localEulerAngles = new Vector3(-60, octopusTidePaths[i].transform.localEulerAngles.y, octopusTidePaths[i].transform.localEulerAngles.z);
                }
            }
            for (int i = 0; i < CrabTidePaths.Length; i++)
            {
                if (CrabTidePaths[i] != null)
                {
                    CrabTidePaths[i].transform.localEulerAngles = new Vector3(-60, CrabTidePaths[i].transform.localEulerAngles.y, CrabTidePaths[i].transform.localEulerAngles.z);
                }
            }
        }

        // Scene index 0 maps to 0 and any positive index to 1.
        sceneryType = mGameInfo.CurrentSceneIndex > 0 ? 1 : 0;
        // When the player joins while the game is waiting, countDown runs for the remaining tide
        // time.
        if (mGameInfo.CurrentModel == gameConfig.GameModel.Wait)
        {
            StartCoroutine(countDown(mGameInfo.TideLeftTime));
        }
        // The tables are created here rather than at declaration, so updateFishInfo and every
        // generator depend on Start having run first.
        m_dicNorFishInfo = new Dictionary<int, TideFishInfo>();
        m_dicPropFishInfo = new Dictionary<int, Dictionary<int, TideFishInfo>>();
        m_lsBoss = new List<TideFishInfo>();
    }

    private Dictionary<int, TideFishInfo> m_dicNorFishInfo;
    private Dictionary<int, Dictionary<int, TideFishInfo>> m_dicPropFishInfo;
    private List<TideFishInfo> m_lsBoss;

    /// <summary>
    /// Counts the time down in half-second steps and does nothing else. The wait is rounded up to a
    /// multiple of 0.5 s: for example, 3.2 takes seven steps, which is 3.5 s.
    /// </summary>
    private IEnumerator countDown(float time)
    {
        while (time > 0.0f)
        {
            yield return new WaitForSeconds(0.5f);
            time -= 0.5f;
        }

    }
    /// <summary>
    /// 清除普通鱼
    /// </summary>
    /// <returns></returns>
    private IEnumerator waitClearFish(bool isStart)
    {
        // Start path: 2 s pause, fast move, 5 s, clear, then the tip panel and Tide mode. Exit
        // path: fast move at once, then 3 s with bosses or 1 s without, then clear. Both paths
        // then play the camera animation and wait 4 s when bosses are listed, so a start with
        // bosses takes 11 s before the trigger continues.
        if (isStart)
        {
            yield return new WaitForSeconds(2.0f);
        }
        MonoSingleton<fishManager>.Instance.letFishFastMove();
        if (isStart)
        {
            yield return new WaitForSeconds(5.0f);
        }
        else if (m_lsBoss.Count > 0)
        {
            yield return new WaitForSeconds(3.0f);
        }
        else
        {
            yield return new WaitForSeconds(1.0f);
        }
        // Both the registry and the pool are emptied, so formation ids start from an empty
        // fishTable.
        MonoSingleton<fishManager>.Instance.fishTable.Clear();
        PoolManager.Pools["fishPool"].DespawnAll();
        if (isStart)
        {
            fishContext.getInstace().CallPanelGameMethod("PlayTideTip", null);
            // Tide mode is set only after the old fish have been despawned.
            mGameInfo.CurrentModel = gameConfig.GameModel.Tide;
        }
        if (m_lsBoss.Count > 0)
        {
            Camera.main.GetComponent<Animation>().Play();
            yield return new WaitForSeconds(4f);
        }
    }


    /// <summary>
    /// Shows a fish's prop. Bomb props swap the fish's own tk2d sprite to "attribute" plus the prop
    /// number, props up to DZ_Secreter show the "attribute" child with the sprite from fishManager,
    /// and Chain and Similar switch on their named child; children missing from the prefab are
    /// skipped.
    /// </summary>
    public void doSpecialHandle(Transform trans, int propType, int specialType)
    {
        if (propType != (int)propConfig.PropType.None)
        {
            if (Util.IsBombProp(propType))
            {
                //特殊处理炸弹同样显示在鱼身上              
                tk2dSprite mSrite = trans.gameObject.GetComponent<tk2dSprite>();
                mSrite.SetSprite("attribute" + propType);

            }
            else if (propType <= (int)propConfig.PropType.DZ_Secreter)
            {
                Transform att = trans.Find("attribute");
                if (att != null)
                {
                    att.gameObject.SetActive(true);
                    att.GetComponent<SpriteRenderer>().sprite = MonoSingleton<fishManager>.Instance.GetPropSprite(propType);
                    // In the pyramid tide (type 1), a fish whose name contains "chuitousha" has
                    // its prop icon shrunk to 0.15.
                    if (currentTideType == 1 && trans.name.Contains("chuitousha"))
                    {
                        att.localScale = new Vector3(0.15f, 0.15f, 0.15f);
                    }
                }
            }
            else if (propType == (int)propConfig.PropType.Chain)
            {
                Transform chain = trans.Find("chain");
                if (chain != null)
                {
                    chain.gameObject.SetActive(true);
                }
            }
            else if (propType == (int)propConfig.PropType.Similar)
            {
                Transform similar = trans.Find("similar");
                if (similar != null)
                {
                    similar.gameObject.SetActive(true);
                }
            }
        }
    }
    /// <summary>
    /// The three getters return -1 on an empty queue; a -1 prop makes the generators fall back to a
    /// plain fish of the slot's type.
    /// </summary>
    private int GetPropIdFromQue()
    {
        if (m_queProp.Count > 0)
        {
            return (int)m_queProp.Dequeue();
        }
        return -1;
    }
    private int GetPropFishIdFromQue()
    {
        if (m_queFishID.Count > 0)
        {
            return (int)m_queFishID.Dequeue();
        }
        return -1;
    }
    private int GetFishOddFromQue()
    {
        if (m_queRate.Count > 0)
        {
            return (int)m_queRate.Dequeue();
        }
        return -1;
    }
    /// <summary>
    /// update鱼阵数据
    /// </summary>
    /// <param name="info"></param>
    public void updateFishInfo(ref net.CFish[] info)
    {
        // All previous formation data is dropped, so each call fully replaces the tables and
        // queues.
        m_dicNorFishInfo.Clear();
        m_dicPropFishInfo.Clear();
        m_lsBoss.Clear();

        m_queProp.Clear();
        m_queFishID.Clear();
        m_queRate.Clear();
        int leng = info.Length;
        for (int i = 0; i < leng; ++i)
        {
            TideFishInfo fi = new TideFishInfo(info[i]);
            // Boss types from Boss_Conch through Boss_Fan, plus LongGui2, go to the boss list and
            // skip prop handling.
            if (info[i].type >= (int)fishConfig.FishType.FishType_Boss_Conch && info[i].type <= (int)fishConfig.FishType.FishType_Boss_Fan ||
                info[i].type == (int)fishConfig.FishType.FishType_LongGui2)
            {
                m_lsBoss.Add(fi);
                continue;
            }
            else if (info[i].itemId == -1)
            {

                // Plain fish (itemId -1) are keyed by type; a later entry for the same type
                // replaces the earlier one.
                if (!m_dicNorFishInfo.ContainsKey(info[i].type))
                {
                    m_dicNorFishInfo.Add(info[i].type, fi);
                }
                else
                {
                    m_dicNorFishInfo[info[i].type] = fi;
                }
                continue;
            }
            else
            {
                // Each prop entry expands into num queue slots with consecutive ids. For example,
                // itemId 5, id 300, num 3 and rate 20 queue prop 5 three times, ids 300, 301 and
                // 302, and rate 20 three times.
                for (int x = 0; x < info[i].num; x++)
                {
                    m_queProp.Enqueue(info[i].itemId);
                    m_queFishID.Enqueue(info[i].id + x);
                    m_queRate.Enqueue(info[i].rate);

                }

                // The nested table groups prop entries by itemId and then by type; a repeated pair
                // adds its num to the stored entry instead of adding a second entry.
                if (m_dicPropFishInfo.ContainsKey(info[i].itemId))
                {
                    if (m_dicPropFishInfo[info[i].itemId].ContainsKey(info[i].type))
                    {
                        m_dicPropFishInfo[info[i].itemId][info[i].type].FishInfo.num += fi.FishInfo.num;
                    }
                    else
                    {
                        m_dicPropFishInfo[info[i].itemId].Add(info[i].type, fi);
                    }
                }
                else
                {
                    Dictionary<int, TideFishInfo> dic = new Dictionary<int, TideFishInfo>();
                    dic.Add(info[i].type, fi);
                    m_dicPropFishInfo.Add(info[i].itemId, dic);
                }
                continue;
            }

        }

    }
    //鱼阵消息驱动方式
    private int tmpState = 0;

    /// <summary>
    /// Acts only when the state differs from the last one seen. tmpState starts at 0, so an exit
    /// message before any entry is ignored. It is updated before the null check, so a state 1 with
    /// null info still counts as entered.
    /// </summary>
    public void SynNewTideFishInfo(int iState, int iType, ref net.CFish[] info)
    {
        if (tmpState != iState) { tmpState = iState; }
        else { return; }

        if (iState == 1)    //进入鱼阵模式C
        {
            if (info == null) { return; }
            // Data is loaded before the panel and the trigger, because the panel reads m_lsBoss
            // and the generators read the tables.
            updateFishInfo(ref info);
            MonoSingleton<LuaFramework.AppMessageLooper>.Instance.PostMesasge("Fish3DMsg", "PlayFishSound", soundEffectType.ComeGroupFish);

            if (m_lsBoss.Count > 0)
            {
                // The coming panel receives the first boss's type, or -1 when there are no bosses.
                MonoSingleton<LuaFramework.AppMessageLooper>.Instance.PostMesasge("Fish3DMsg", "OpenPanel", "PanelTideFishComing", m_lsBoss[0].FishInfo.type);
                Global.IsBossIn = true;
            }
            else
            {
                MonoSingleton<LuaFramework.AppMessageLooper>.Instance.PostMesasge("Fish3DMsg", "OpenPanel", "PanelTideFishComing", -1);
            }

            // 1 pyramid, 2 helix, 3 circle, 4 arc, 5 octopus, 6 crab, 7 angler, 8 crocodile, 9
            // LongGui; any other value starts no formation and leaves currentTideType unchanged,
            // though the panel has already been opened.
            switch (iType)
            {
                case 1:
                    currentTideType = 1;
                    StartCoroutine(triggerArrowTide());
                    break;
                case 2:
                    currentTideType = 2;
                    StartCoroutine(triggerHelixTide());
                    break;
                case 4:
                    currentTideType = 4;
                    StartCoroutine(triggerArcTide());
                    break;
                case 3:
                    currentTideType = 3;
                    StartCoroutine(TriggerRoundnessTide());
                    break;
                case 5:
                    currentTideType = 5;
                    StartCoroutine(triggerOctopusTide());
                    break;
                case 8:
                    currentTideType = 8;
                    StartCoroutine(triggerCrocodileTide());
                    break;
                case 7:
                    currentTideType = 7;
                    StartCoroutine(triggerAnglerTide());
                    break;
                case 6:
                    currentTideType = 6;
                    StartCoroutine(triggerCrabTide());
                    break;
                case 9:
                    currentTideType = 9;
                    StartCoroutine(triggerLongGuiTide());
                    break;

            }
        }
        else if (iState == 0)   //退出鱼阵
        {
            // StopAllCoroutines runs before waitClearFish is started, so the spawn coroutines end
            // without the clear being stopped along with them.
            mGameInfo.CurrentModel = gameConfig.GameModel.Normal;
            StopAllCoroutines();
            StartCoroutine(waitClearFish(false));

            // The background music message is posted only when a boss tide set IsBossIn.
            if (Global.IsBossIn)
            {
                Global.IsBossIn = false;
                MonoSingleton<LuaFramework.AppMessageLooper>.Instance.PostMesasge("Fish3DMsg", "SetBgMusicStat", false);
            }
        }

    }

    #region 金字塔鱼阵
    /// <summary>
    /// Each trigger follows the same order: wait for the clear, spawn any bosses, then start the
    /// formation.
    /// </summary>
    private IEnumerator triggerArrowTide()
    {

        // Yielding on the clear coroutine holds the formation back for the full 7 s, or 11 s with
        // bosses.
        yield return StartCoroutine(waitClearFish(true));
        if (m_lsBoss.Count > 0)
        {
            handleBoss();
        }
        StartCoroutine(spawnPyramidFishs());

    }

    /// <summary>
    /// Five waves, 9 s apart. Carrier ids start at 10008 and rise by one per wave; 36 is the
    /// carrier's fish type and 8 is the type used for the plain pyramid slots.
    /// </summary>
    private IEnumerator spawnPyramidFishs()
    {
        int smallFishTypeIndex = 0;
        int smallFishTypeCount = ArrowLittleFishTypes.Length;
        int id = 10008;
        while (smallFishTypeIndex < smallFishTypeCount)
        {
            spawnPyramidFish(id, arrowFishPath, 36, -1, 8, ArrowLittleFishTypes[smallFishTypeIndex], ArrowBigFishTypes[smallFishTypeIndex], PyramidFishTypes[smallFishTypeIndex]);
            smallFishTypeIndex++;
            id += 1;

            yield return new WaitForSeconds(9.0f);
        }
    }
    /// <summary>
    /// 生成金字塔鱼阵
    /// </summary>
    /// <param name="id"></param>
    /// <param name="paths"></param>
    /// <param name="fishType"></param>
    /// <param name="propType"></param>
    /// <param name="pyrimidFish"></param>
    /// <param name="pyrimidCenterFish"></param>
    /// <param name="centerBigFish"></param>
    /// <param name="sideFish"></param>
    public void spawnPyramidFish(int id, PathManager[] paths, int fishType, int propType, int pyrimidFish, int pyrimidCenterFish, int centerBigFish, int sideFish, int specialType = -1)
    {

        // The carrier is a pooled type-36 object with its collider off. It is registered under the
        // wave id with rate fishOdds[18], and its "Children" transform receives the 13 formation
        // fish.
        Transform trans = PoolManager.Pools["fishPool"].Spawn(MonoSingleton<fishManager>.Instance.fishTypes[fishType]);
        Transform child = trans.transform.Find("Children");
        Collider col = trans.GetComponent<Collider>();
        col.enabled = false;

        hoMove move = trans.GetComponent<hoMove>();
        move.pathContainer = paths[0];
        move.speed = normalFishGroupSpeed;
        fishObject fish = trans.GetComponent<fishObject>();
        fish.init(id, gameConfig.FishData.fishOdds[18], fishType, move, propType, specialType);
        MonoSingleton<fishManager>.Instance.fishTable.Add(id, fish);
        GeneratorPyramidFish(child, pyrimidFish, pyrimidCenterFish, centerBigFish, sideFish);

        // One StopAtPoint entry per waypoint with 10 at waypoint 1, so the path needs at least two
        // waypoints; the last waypoint's message is set to "dieFromEnd".
        move.StopAtPoint = new float[move.pathContainer.waypoints.Length];
        move.StopAtPoint[1] = 10f;
        move.StartMove();
        MessageOptions msgOption = move.GetMessageOption(move.pathContainer.waypoints.Length - 1, 0);
        msgOption.message[0] = "dieFromEnd";
        trans.transform.position = Vector3.left * 100;
        doSpecialHandle(trans.transform, propType, specialType);
    }

    /// <summary>
    /// 生成阵列小鱼，道具鱼和大鱼
    /// </summary>
    /// <param name="child"></param>
    /// <param name="PyramidFish"></param>
    /// <param name="PyramidCenterFish"></param>
    /// <param name="centerBigfish"></param>
    /// <param name="sideFish"></param>
    private void GeneratorPyramidFish(Transform child, int PyramidFish, int PyramidCenterFish, int centerBigfish, int sideFish)
    {
        // Slot layout in the carrier's local XZ plane: 0 is the tip at (0,+15); 1 and 2 sit at
        // (-5,+5) and (+5,+5); 3 is the center at (0,-5) with a prop; 4 and 5 sit at (+10,0) and
        // (-10,0). Slots 6 to 8 form a left column at x-10 with z -12, -25 and -40; slots 9 to 11
        // form a right column at x+10 with z -40, -25 and -12; slot 12 is the big fish at (0,-25)
        // with a prop.
        int iCount = 13;
        int specialType = -1;//特殊类型;
        for (int i = 0; i < iCount; i++)
        {
            int propType;
            int fishtype;
            if (i == 3)
            {
                fishtype = PyramidCenterFish;
                propType = GetPropIdFromQue();
            }
            else if (i > 5 && i < 12)
            {
                fishtype = sideFish;
                propType = -1;
            }
            else if (i == 12)
            {
                fishtype = centerBigfish;
                propType = GetPropIdFromQue();
            }
            else
            {
                fishtype = PyramidFish;
                propType = -1;
            }

            // Plain slots index m_dicNorFishInfo by type, so the server data must contain a plain
            // entry for every type a formation uses, or the lookup throws KeyNotFoundException.
            int id = propType == -1 ? m_dicNorFishInfo[fishtype].GetNextID() : GetPropFishIdFromQue();
            int rate = propType == -1 ? m_dicNorFishInfo[fishtype].FishInfo.rate : GetFishOddFromQue();
            // A -1 id or a failed spawn ends the whole group, leaving the remaining slots empty.
            if (id == -1)
            {
                return;
            }

            Transform trans = PoolManager.Pools["fishPool"].Spawn(MonoSingleton<fishManager>.Instance.fishTypes[fishtype]);
            if (trans == null)
            {
                return;
            }
            hoMove move = trans.GetComponent<hoMove>();
            move.pathContainer = null;


            fishObject fish = trans.GetComponent<fishObject>();
            fish.init(id, rate, fishtype, move, propType, specialType);
            // Setting parent keeps the world position, so the offsets below are added to the local
            // position Unity computes after the reparenting.
            trans.transform.parent = child;
            switch (i)
            {
                case 0:
                    trans.transform.localPosition = new Vector3(trans.transform.localPosition.x, trans.transform.localPosition.y, trans.transform.localPosition.z + 15);
                    break;
                case 1:
                    trans.transform.localPosition = new Vector3(trans.transform.localPosition.x - 5, trans.transform.localPosition.y, trans.transform.localPosition.z + 5);
                    break;
                case 2:
                    trans.transform.localPosition = new Vector3(trans.transform.localPosition.x + 5, trans.transform.localPosition.y, trans.transform.localPosition.z + 5);
                    break;
                case 3:
                    trans.transform.localPosition = new Vector3(trans.transform.localPosition.x, trans.transform.localPosition.y, trans.transform.localPosition.z - 5);
                    break;
                case 4:
                    trans.transform.localPosition = new Vector3(trans.transform.localPosition.x + 10, trans.transform.localPosition.y, trans.transform.localPosition.z);
                    break;
                case 5:
                    trans.transform.localPosition = new Vector3(trans.transform.localPosition.x - 10, trans.transform.localPosition.y, trans.transform.localPosition.z);
                    break;
                case 6:
                    trans.transform.localPosition = new Vector3(trans.transform.localPosition.x - 10, trans.transform.localPosition.y, trans.transform.localPosition.z - 12);
                    break;
                case 7:
                    trans.transform.localPosition = new Vector3(trans.transform.localPosition.x - 10, trans.transform.localPosition.y, trans.transform.localPosition.z - 25);
                    break;
                case 8:
                    trans.transform.localPosition = new Vector3(trans.transform.localPosition.x - 10, trans.transform.localPosition.y, trans.transform.localPosition.z - 40);
                    break;
                case 9:
                    trans.transform.localPosition = new Vector3(trans.transform.localPosition.x + 10, trans.transform.localPosition.y, trans.transform.localPosition.z - 40);
                    break;
                case 10:
                    trans.transform.localPosition = new Vector3(trans.transform.localPosition.x + 10, trans.transform.localPosition.y, trans.transform.localPosition.z - 25);
                    break;
                case 11:
                    trans.transform.localPosition = new Vector3(trans.transform.localPosition.x + 10, trans.transform.localPosition.y, trans.transform.localPosition.z - 12);
                    break;
                case 12:
                    trans.transform.localPosition = new Vector3(trans.transform.localPosition.x, trans.transform.localPosition.y, trans.transform.localPosition.z - 25);
                    break;
                default:
                    break;
            }

            MonoSingleton<fishManager>.Instance.fishTable.Add(id, fish);
            doSpecialHandle(trans, propType, specialType);
        }
    }
    #endregion
    #region 螺旋鱼


    private IEnumerator triggerHelixTide()
    {
        yield return StartCoroutine(waitClearFish(true));
        if (m_lsBoss.Count > 0)
        {
            handleBoss();
        }
        StartCoroutine(spawnHelixFishs());
    }
    /// <summary>
    /// Seven waves, 5.3 s apart. Each wave sends a large fish of the wave's type along every
    /// newLargeFishPath and one alternating group along each newCruiseTidePaths entry.
    /// </summary>
    private IEnumerator spawnHelixFishs()
    {
        int smallFishTypeIndex = 0;
        int smallFishTypeCount = helixFishTypes.Length;

        //首个鱼的ID
        int id = 10008;
        // The first waypoint of the first large path is reset to (-120, 0, 0) on every run.
        newLargeFishPath[0].waypoints[0].localPosition = new Vector3(-120, 0, 0);
        while (smallFishTypeIndex < smallFishTypeCount)
        {
            spawnTideHelixNormalFish(newLargeFishPath, helixFishTypes[smallFishTypeIndex]);

            spawnAlternateFish(id, newCruiseTidePaths, 36, -1, 5, 1, firstFish, secendFish);

            yield return new WaitForSeconds(5.3f);
            smallFishTypeIndex++;
            id += 1;
        }
    }
    /// <summary>
    /// 躲似鱼阵
    /// </summary>
    /// <param name="id"></param>
    /// <param name="paths"></param>
    /// <param name="fishType"></param>
    /// <param name="num"></param>
    /// <param name="dis"></param>
    /// <param name="aboveFish"></param>
    /// <param name="underFish"></param>
    public void spawnAlternateFish(int id, PathManager[] paths, int fishType, int propType, int num, int dis, int aboveFish, int underFish, int specialType = -1)
    {
        // One carrier per path; each path adds 100008 to the id. For example, wave id 10008 on two
        // paths gives 10008 and 110016, and the next wave gives 10009 and 110017.
        for (int i = 0; i < paths.Length; i++)
        {
            Transform trans = PoolManager.Pools["fishPool"].Spawn(MonoSingleton<fishManager>.Instance.fishTypes[fishType]);
            Transform child = trans.transform.Find("Children");
            Collider col = trans.GetComponent<Collider>();
            col.enabled = false;

            hoMove move = trans.GetComponent<hoMove>();
            move.pathContainer = paths[i];
            move.speed = helixFishGroupSpeed;
            fishObject fish = trans.GetComponent<fishObject>();
            fish.init(id, gameConfig.FishData.fishOdds[18], fishType, move, propType, specialType);
            MonoSingleton<fishManager>.Instance.fishTable.Add(id, fish);
            GeneratorAlternateChild(child, num, dis, aboveFish, underFish);

            move.StopAtPoint = new float[move.pathContainer.waypoints.Length];
            move.StopAtPoint[1] = 10f;
            move.StartMove();
            MessageOptions msgOption = move.GetMessageOption(move.pathContainer.waypoints.Length - 1, 0);
            msgOption.message[0] = "dieFromEnd";
            trans.transform.position = Vector3.left * 100;
            doSpecialHandle(trans.transform, propType, specialType);
            id += 100008;
        }
    }

    /// <summary>
    /// 躲似鱼阵生成
    /// </summary>
    /// <param name="child"></param>
    /// <param name="num"></param>
    /// <param name="dis"></param>
    /// <param name="aboveFish"></param>
    /// <param name="underFish"></param>
    private void GeneratorAlternateChild(Transform child, int num, int dis, int aboveFish, int underFish)
    {
        // Builds num pairs at 30-degree steps: an above fish at i*30 degrees and a mirrored below
        // fish. With the num of 5 passed in, that covers angles 0 to 120 and makes ten fish.
        float angle = 30.0f;
        for (int i = 0; i < num; i++)
        {
            GeneratorAltFishes(child, dis, aboveFish, -1, i, angle, 90);

            GeneratorAltFishes(child, dis, underFish, -1, i, angle, 270);

        }
    }

    /// <summary>
    /// Places one plain fish (never a prop) of the given type on an arc of radius dis around the
    /// Children offset. It adds RotateFish if the pooled object lacks one, and the component then
    /// stays on that pooled object.
    /// </summary>
    private void GeneratorAltFishes(Transform child, int dis, int aboveFish, int specialType, int i, float angle, int rotationAngle)
    {
        int fishtype = aboveFish; ;
        int propType = -1;

        int id = propType == -1 ? m_dicNorFishInfo[fishtype].GetNextID() : GetPropFishIdFromQue();
        int rate = propType == -1 ? m_dicNorFishInfo[fishtype].FishInfo.rate : GetFishOddFromQue();
        if (id == -1)
        {
            return;
        }
        Transform trans = PoolManager.Pools["fishPool"].Spawn(MonoSingleton<fishManager>.Instance.fishTypes[fishtype]);
        if (trans == null)
        {
            return;
        }
        if (trans.GetComponent<RotateFish>() == null)
        {
            trans.gameObject.AddComponent<RotateFish>();
        }
        hoMove move = trans.GetComponent<hoMove>();

        move.pathContainer = null;

        fishObject fish = trans.GetComponent<fishObject>();
        fish.init(id, rate, fishtype, move, propType, specialType, -1, false);
        trans.parent = child;
        // Below fish (270) negate X, Y and Z of the arc point and add 1.6 to Z; above fish use the
        // point unchanged.
        if (rotationAngle == 270)
        {
            trans.localPosition = new Vector3(-(child.localPosition.x + dis * Mathf.Cos(i * angle * Mathf.Deg2Rad)),
                                                -(child.localPosition.y + dis * Mathf.Sin(i * angle * Mathf.Deg2Rad)),
                                                - child.localPosition.z + 1.6f);
        }
        else
        {
            trans.localPosition = new Vector3(child.localPosition.x + dis * Mathf.Cos(i * angle * Mathf.Deg2Rad), child.localPosition.y + dis * Mathf.Sin(i * angle * Mathf.Deg2Rad), child.localPosition.z);
        }
        // Rotation about Z is i*30 minus 90 or 270, and each step moves 7.6 further along Z. For
        // example, with i = 2 and dis 1, the above fish lands at about (0.5, 0.87) plus the
        // Children offset, turned -30 degrees and pushed 22.8 along Z.
        trans.rotation = Quaternion.Euler(0, 0, i * angle - rotationAngle);
        trans.localPosition = new Vector3(trans.localPosition.x, trans.localPosition.y, trans.localPosition.z + 7.6f * (i + 1));
        MonoSingleton<fishManager>.Instance.fishTable.Add(id, trans.GetComponent<fishObject>());
    }
    #endregion
    #region 扇形鱼
    private IEnumerator TriggerRoundnessTide()
    {
        yield return StartCoroutine(waitClearFish(true));
        if (m_lsBoss.Count > 0)
        {
            handleBoss();
        }
        StartCoroutine(SpawnRoundnessFishes());
    }
    /// <summary>
    /// Six waves, 7.4 s apart, on roundnessTidePaths[0]. Each wave is a type-36 carrier with 13
    /// ring fish at radius 18 plus a center fish.
    /// </summary>
    private IEnumerator SpawnRoundnessFishes()
    {
        int smallFishTypeIndex = 0;
        int smallFishTypeCount = roundnessBigFishTypes.Length;

        //首个鱼的ID
        int id = 10008;
        while (smallFishTypeIndex < smallFishTypeCount)
        {
            int bigfishtype = roundnessBigFishTypes[smallFishTypeIndex];
            int circleFishNum = 13;
            int dis = 18;
            spawnRoundnessFish(id, roundnessTidePaths, 36, circleFishNum, dis, bigfishtype, roundnessFishTypes[smallFishTypeIndex], roundnessPropFishType[smallFishTypeIndex]);
            smallFishTypeIndex++;
            id += 1;
            yield return new WaitForSeconds(7.4f);
        }
    }
    /// <summary>
    /// 生成扇形鱼阵
    /// </summary>
    /// <param name="id"></param>
    /// <param name="paths"></param>
    /// <param name="fishType"></param>
    /// <param name="num"></param>
    /// <param name="dis"></param>
    /// <param name="centerBigFish"></param>
    /// <param name="sideFishType"></param>
    /// <param name="propNum"></param>
    public void spawnRoundnessFish(int id, PathManager[] paths, int fishType, int num, int dis, int centerBigFish, int sideFishType, int propNum, int specialType = -1)
    {
        // The carrier is registered with rate 1 and no prop, and doSpecialHandle is not called for
        // it.
        Transform trans = PoolManager.Pools["fishPool"].Spawn(MonoSingleton<fishManager>.Instance.fishTypes[fishType]);
        Transform child = trans.transform.Find("Children");

        Collider col = trans.GetComponent<Collider>();
        col.enabled = false;

        hoMove move = trans.GetComponent<hoMove>();
        move.pathContainer = paths[0];
        fishObject fish = trans.GetComponent<fishObject>();

        fish.init(id, 1, fishType, move, -1, specialType);
        MonoSingleton<fishManager>.Instance.fishTable.Add(id, fish);

        // The ring is built before the center, so the ring's prop slot takes the first queued prop
        // and the center fish takes the next one.
        GeneratorCircleChild(num, child, sideFishType, dis, propNum);
        GeneratorCenterChild(centerBigFish, child, true);

        move.speed = normalFishGroupSpeed;

        move.StopAtPoint = new float[move.pathContainer.waypoints.Length];
        move.StopAtPoint[1] = 10f;
        move.StartMove();
        MessageOptions msgOption = move.GetMessageOption(move.pathContainer.waypoints.Length - 1, 0);
        msgOption.message[0] = "dieFromEnd";
        trans.transform.position = Vector3.left * 100;
    }
    /// <summary>
    /// 生成圆形鱼阵中心的鱼
    /// </summary>
    /// <param name="fishtype"></param>
    /// <param name="child"></param>
    /// <param name="hasProp"></param>
    private void GeneratorCenterChild(int fishtype, Transform child, bool hasProp)
    {
        // spawnRoundnessFish passes true, so the center fish takes a queued prop while any remain.
        int propType;
        if (hasProp)
        {
            propType = GetPropIdFromQue();
        }
        else
        {
            propType = -1;
        }
        int specialType = -1;

        int id = propType == -1 ? m_dicNorFishInfo[fishtype].GetNextID() : GetPropFishIdFromQue();
        int rate = propType == -1 ? m_dicNorFishInfo[fishtype].FishInfo.rate : GetFishOddFromQue();
        if (id == -1)
        {
            return;
        }
        Transform trans = PoolManager.Pools["fishPool"].Spawn(MonoSingleton<fishManager>.Instance.fishTypes[fishtype]);
        if (trans == null)
        {
            return;
        }
        hoMove move = trans.GetComponent<hoMove>();

        move.pathContainer = null;

        fishObject fish = trans.GetComponent<fishObject>();
        fish.init(id, rate, fishtype, move, propType, specialType);
        trans.parent = child;
        // Placed at local (0, 100, 0) inside the carrier.
        trans.transform.localPosition = new Vector3(0, 100, 0);
        MonoSingleton<fishManager>.Instance.fishTable.Add(id, fish);
        doSpecialHandle(trans, propType, specialType);
    }
    /// <summary>
    /// 生成扇形鱼阵
    /// </summary>
    /// <param name="num"></param>
    /// <param name="child"></param>
    /// <param name="_fishtype"></param>
    /// <param name="dis"></param>
    /// <param name="propNum"></param>
    private void GeneratorCircleChild(int num, Transform child, int _fishtype, float dis, int propNum)
    {

        // Ring slots are 360/num degrees apart in the local XZ plane around the Children offset.
        // With 13 fish that is about 27.7 degrees, so propNum 3 puts the prop fish near 83
        // degrees; a propNum of num or more produces no prop fish.
        int Count = num;
        float angle = 360f / Count;


        for (int i = 0; i < Count; i++)
        {
            int fishtype = _fishtype;
            int propType = -1;
            int specialType = -1;
            if (i == propNum)
            {
                propType = GetPropIdFromQue();
            }

            // Like the other generators, this one stops once the ids run out.
            int id = propType == -1 ? m_dicNorFishInfo[fishtype].GetNextID() : GetPropFishIdFromQue();
            int rate = propType == -1 ? m_dicNorFishInfo[fishtype].FishInfo.rate : GetFishOddFromQue();
            if (id == -1)
            {
                return;
            }

            Transform trans = PoolManager.Pools["fishPool"].Spawn(MonoSingleton<fishManager>.Instance.fishTypes[fishtype]);
            if (trans == null)
            {
                return;
            }
            hoMove move = trans.GetComponent<hoMove>();

            move.pathContainer = null;

            fishObject fish = trans.GetComponent<fishObject>();
            fish.init(id, rate, fishtype, move, propType, specialType);
            trans.parent = child;
            trans.transform.localPosition = new Vector3(child.localPosition.x + dis * Mathf.Cos(i * angle * Mathf.PI / 180), child.localPosition.y, child.localPosition.z + dis * Mathf.Sin(i * angle * Mathf.PI / 180));
            MonoSingleton<fishManager>.Instance.fishTable.Add(id, fish);
            doSpecialHandle(trans, propType, specialType);
        }
    }
    #endregion

    #region 弧形鱼
    /// <summary>
    /// Both arc streams run at the same time.
    /// </summary>
    private IEnumerator triggerArcTide()
    {
        yield return StartCoroutine(waitClearFish(true));
        if (m_lsBoss.Count > 0)
        {
            handleBoss();
        }
        StartCoroutine(spawnArcFishs());
        StartCoroutine(spawnArc2Fishs());
    }
    /// <summary>
    /// Six waves: one big fish per artLargePath at speed 26, then three rows on crossArtTidePaths
    /// 2.2 s apart, then a 0.5 s gap. Waves 0, 2 and 4 put the prop on path 0 and waves 1, 3 and 5
    /// on path 1, so each row takes one prop while the queue lasts.
    /// </summary>
    private IEnumerator spawnArcFishs()
    {
        int smallFishTypeIndex = 0;
        int smallFishTypeCount = crossBigFishTypes.Length;
        int rowCount =0;

        while (smallFishTypeIndex < smallFishTypeCount)
        {
            int i = smallFishTypeIndex + 1;
            int carrayProp;
            if (i % 2 == 0)
            {
                carrayProp = 1;
            }
            else
            {
                carrayProp = 0;
            }
            spawnTideNormalFish(artLargePath, crossBigFishTypes[smallFishTypeIndex], -1,ArcFishGroupSpeed);
            while (rowCount < 3)
            {
                spawnTideNormalFish(crossArtTidePaths, crossLittleFishTypes[smallFishTypeIndex + 1], carrayProp);

                yield return new WaitForSeconds(2.2f);
                rowCount++;
            }
            rowCount = 0;
            smallFishTypeIndex++;
            yield return new WaitForSeconds(0.5f);
        }
    }

    /// <summary>
    /// Thirty rounds, 1.5 s apart, each releasing one plain crossLittleFishTypes[0] fish on the
    /// left and right arc paths; a carryProp of -1 matches no path index.
    /// </summary>
    private IEnumerator spawnArc2Fishs()
    {
        int smallFishTypeIndex = 0;
        int smallFishTypeCount = 30;
        while (smallFishTypeIndex < smallFishTypeCount)
        {
            spawnTideNormalFish(leftArtTidePaths, crossLittleFishTypes[0], -1);
            spawnTideNormalFish(rightArtTidePaths, crossLittleFishTypes[0], -1);
            smallFishTypeIndex++;

            yield return new WaitForSeconds(1.5f);
        }
    }
    /// <summary>
    /// Wraps a single path as a one-element array with no prop and the default speed.
    /// </summary>
    private void spawnTideNormalFish(PathManager path, int fishtype)
    {
        PathManager[] newpath = new PathManager[1];
        newpath[0] = path;
        spawnTideNormalFish(newpath, fishtype, -1);
    }
    /// <summary>
    /// Releases one fish per path. The fish on path index carryProp takes a queued prop if any
    /// remain; the others are plain.
    /// </summary>
    private void spawnTideNormalFish(PathManager[] paths, int fishtype, int carryProp, int speed = 24)
    {
        int specialType = -1;
        for (int i = 0; i < paths.Length; i++)
        {
            int propType;
            if (i == carryProp)
            {
                propType = GetPropIdFromQue();
            }
            else
            {
                propType = -1;
            }
            int commonfishtype = fishtype;

            int id = propType == -1 ? m_dicNorFishInfo[commonfishtype].GetNextID() : GetPropFishIdFromQue();
            int rate = propType == -1 ? m_dicNorFishInfo[fishtype].FishInfo.rate : GetFishOddFromQue();
            if (id == -1)
            {
                return;
            }

            Transform trans = PoolManager.Pools["fishPool"].Spawn(MonoSingleton<fishManager>.Instance.fishTypes[fishtype]);
            trans.position = Vector3.left * 100;
            hoMove move = trans.GetComponent<hoMove>();
            move.speed = speed;
            move.pathContainer = paths[i];

            fishObject fish = trans.GetComponent<fishObject>();
            fish.init(id, rate, fishtype, move, propType, specialType);
            MonoSingleton<fishManager>.Instance.fishTable.Add(id, fish);
            move.StartMove();
            // dieFromEnd is set only when the path has at least two waypoints.
            if (move.pathContainer != null && move.pathContainer.waypoints != null && move.pathContainer.waypoints.Length - 1 > 0)
            {
                MessageOptions msgOption = move.GetMessageOption(move.pathContainer.waypoints.Length - 1, 0);
                msgOption.message[0] = "dieFromEnd";
            }
            doSpecialHandle(trans, propType, specialType);
        }
    }
    /// <summary>
    /// Unlike spawnTideNormalFish, every path asks the prop queue first, so large helix fish carry
    /// props while the queue holds any; the prop is shown through fishManager's doSpecialHandle.
    /// </summary>
    private void spawnTideHelixNormalFish(PathManager[] paths, int fishtype)
    {
        int specialType = -1;
        int propType;
        for (int i = 0; i < paths.Length; i++)
        {
            propType = GetPropIdFromQue();
            int commonfishtype = fishtype;

            int id = propType == -1 ? m_dicNorFishInfo[commonfishtype].GetNextID() : GetPropFishIdFromQue();
            int rate = propType == -1 ? m_dicNorFishInfo[fishtype].FishInfo.rate : GetFishOddFromQue();
            if (id == -1)
            {
                return;
            }

            Transform trans = PoolManager.Pools["fishPool"].Spawn(MonoSingleton<fishManager>.Instance.fishTypes[fishtype]);
            trans.position = Vector3.left * 100;
            hoMove move = trans.GetComponent<hoMove>();

            move.speed = helixFishGroupSpeed;

            move.pathContainer = paths[i];

            fishObject fish = trans.GetComponent<fishObject>();
            fish.init(id, rate, fishtype, move, propType, specialType);
            MonoSingleton<fishManager>.Instance.fishTable.Add(id, fish);
            move.StartMove();
            MessageOptions msgOption = move.GetMessageOption(move.pathContainer.waypoints.Length - 1, 0);
            msgOption.message[0] = "dieFromEnd";
            MonoSingleton<fishManager>.Instance.doSpecialHandle(trans, propType, specialType);
        }
    }
    #endregion
    #region 八爪鱼阵
    IEnumerator triggerOctopusTide()
    {
        yield return StartCoroutine(waitClearFish(true));
        if (m_lsBoss.Count > 0)
        {
            handleBoss();
        }
        spawnOctopusFishs();
    }
    /// <summary>
    /// Five streams run in parallel, with types 0 and 1 sent to paths 1 and 0. For example, type 0
    /// releases 18 fish 3.3 s apart (about 59 s), and the last stream releases 30 fish every 2.5 s
    /// (75 s).
    /// </summary>
    private void spawnOctopusFishs()
    {

        StartCoroutine(delaygenerate(octopusTidePaths[1], octopusFishTypes[0], 18, 3.3f));
        StartCoroutine(delaygenerate(octopusTidePaths[0], octopusFishTypes[1], 10, 6f));
        StartCoroutine(delaygenerate(octopusTidePaths[2], octopusFishTypes[2], 12, 6.1f));
        StartCoroutine(delaygenerate(octopusTidePaths[3], octopusFishTypes[3], 15, 3.3f));
        StartCoroutine(delaygenerate(octopusTidePaths[4], octopusFishTypes[4], 30, 2.5f));

    }
    /// <summary>
    /// Spawns first and then waits, so the first fish appears at once and the stream lasts fishnum
    /// times delayTime.
    /// </summary>
    private IEnumerator delaygenerate(PathManager path, int fish, int fishnum, float delayTime)
    {
        int i = 0;
        while (i < fishnum)
        {
            spawnTideNormalFish(path, fish);
            yield return new WaitForSeconds(delayTime);
            i++;
        }
    }
    #endregion
    #region 鳄鱼阵
    private IEnumerator triggerCrocodileTide()
    {
        yield return StartCoroutine(waitClearFish(true));
        if (m_lsBoss.Count > 0)
        {
            handleBoss();
        }
        spawnCrocodileFishs();
    }
    /// <summary>
    /// Stream k pairs path k with type k; the first stream sends 24 fish 3 s apart, which takes 72
    /// s.
    /// </summary>
    private void spawnCrocodileFishs()
    {
        StartCoroutine(delaygenerate(CrocodileTidePaths[0], CrocodileFishTypes[0], 24, 3.0f));
        StartCoroutine(delaygenerate(CrocodileTidePaths[1], CrocodileFishTypes[1], 15, 3.8f));
        StartCoroutine(delaygenerate(CrocodileTidePaths[2], CrocodileFishTypes[2], 9, 5.8f));
        StartCoroutine(delaygenerate(CrocodileTidePaths[3], CrocodileFishTypes[3], 9, 5.8f));
        StartCoroutine(delaygenerate(CrocodileTidePaths[4], CrocodileFishTypes[4], 9, 5.8f));
    }
    #endregion
    #region 螃蟹阵
    private IEnumerator triggerCrabTide()
    {
        yield return StartCoroutine(waitClearFish(true));
        if (m_lsBoss.Count > 0)
        {
            handleBoss();
        }
        spawnCrabFishs();
    }
    /// <summary>
    /// Six streams, pairing path k with type k; the fourth sends 36 fish 2.8 s apart, about 101 s.
    /// </summary>
    private void spawnCrabFishs()
    {
        StartCoroutine(delaygenerate(CrabTidePaths[0], CrabFishTypes[0], 12, 5.0f));
        StartCoroutine(delaygenerate(CrabTidePaths[1], CrabFishTypes[1], 12, 5.0f));
        StartCoroutine(delaygenerate(CrabTidePaths[2], CrabFishTypes[2], 12, 5.0f));
        StartCoroutine(delaygenerate(CrabTidePaths[3], CrabFishTypes[3], 36, 2.8f));
        StartCoroutine(delaygenerate(CrabTidePaths[4], CrabFishTypes[4], 18, 3.1f));
        StartCoroutine(delaygenerate(CrabTidePaths[5], CrabFishTypes[5], 12, 5.5f));
    }
    #endregion
    #region 鮟鱇阵
    private IEnumerator triggerAnglerTide()
    {
        yield return StartCoroutine(waitClearFish(true));
        if (m_lsBoss.Count > 0)
        {
            handleBoss();
        }
        spawnAnglerFishs();
    }
    /// <summary>
    /// Five streams, pairing path k with type k; the first sends 28 fish 3 s apart, 84 s.
    /// </summary>
    private void spawnAnglerFishs()
    {
        StartCoroutine(delaygenerate(AnglerTidePaths[0], AnglerFishTypes[0], 28, 3.0f));
        StartCoroutine(delaygenerate(AnglerTidePaths[1], AnglerFishTypes[1], 18, 3.8f));
        StartCoroutine(delaygenerate(AnglerTidePaths[2], AnglerFishTypes[2], 9, 5.8f));
        StartCoroutine(delaygenerate(AnglerTidePaths[3], AnglerFishTypes[3], 9, 5.8f));
        StartCoroutine(delaygenerate(AnglerTidePaths[4], AnglerFishTypes[4], 12, 5.0f));
    }
    #endregion
    #region 龙骨阵
    private IEnumerator triggerLongGuiTide()
    {
        yield return StartCoroutine(waitClearFish(true));
        if (m_lsBoss.Count > 0)
        {
            handleBoss();
        }
        spawnLongGuiFishs();
    }
    /// <summary>
    /// Uses the same crab paths, fish types, counts and intervals as spawnCrabFishs.
    /// </summary>
    private void spawnLongGuiFishs()
    {
        StartCoroutine(delaygenerate(CrabTidePaths[0], CrabFishTypes[0], 12, 5.0f));
        StartCoroutine(delaygenerate(CrabTidePaths[1], CrabFishTypes[1], 12, 5.0f));
        StartCoroutine(delaygenerate(CrabTidePaths[2], CrabFishTypes[2], 12, 5.0f));
        StartCoroutine(delaygenerate(CrabTidePaths[3], CrabFishTypes[3], 36, 2.8f));
        StartCoroutine(delaygenerate(CrabTidePaths[4], CrabFishTypes[4], 18, 3.1f));
        StartCoroutine(delaygenerate(CrabTidePaths[5], CrabFishTypes[5], 12, 5.5f));
    }
    #endregion
    #region Boss相关

    /// <summary>
    /// 处理Boss
    /// </summary>
    private void handleBoss()
    {
        // Bosses are spawned in the order the server listed them.
        for (int i = 0; i < m_lsBoss.Count; ++i)
        {
            spawnBoss(m_lsBoss[i]);
        }
    }

    /// <summary>
    /// 创建 BOSS
    /// </summary>
    /// <param name="tideFishInfo"></param>
    private void spawnBoss(TideFishInfo tideFishInfo)
    {
        // Spawns fi.num objects. For Boss_Fan, only the first is a pooled body on a path; the rest
        // are "chushou" children found inside it, e.g. i = 1 gives "Dummy001/Dummy004/chushou" and
        // i = 7 gives "Dummy001/Dummy010/chushou". Other types spawn num separate pooled objects,
        // each on the boss path from fishManager.
        net.CFish fi = tideFishInfo.FishInfo;
        Transform trans = null;
        Transform transParent = null;
        bool isLoongChild = false;

        for (int i = 0; i < fi.num; ++i)
        {

            if (fi.type == (int)fishConfig.FishType.FishType_Boss_Fan)
            {
                if (i < 1)
                {
                    trans = PoolManager.Pools["fishPool"].Spawn(MonoSingleton<fishManager>.Instance.fishTypes[fi.type]);
                    transParent = trans;
                }
                else
                {
                    trans = transParent.Find("Dummy001/Dummy0" + (i + 3).ToString().PadLeft(2, '0') + "/chushou");
                    isLoongChild = true;
                }
            }
            else
            {
                trans = PoolManager.Pools["fishPool"].Spawn(MonoSingleton<fishManager>.Instance.fishTypes[fi.type]);
            }
            hoMove move = null;
            // Fan children get no hoMove, so init receives a null move and false for the flag
            // passed as !isLoongChild.
            if (!isLoongChild)
            {
                move = trans.GetComponent<hoMove>();
                move.pathContainer = MonoSingleton<fishManager>.Instance.GetBossPath(fi.type);
                move.StartMove();
                MessageOptions msgOption = move.GetMessageOption(move.pathContainer.waypoints.Length - 1, 0);
                msgOption.message[0] = "dieFromEnd";
            }
            // Ids come from the boss entry's own sequence; Boss_LongGui also passes its boss path
            // index.
            int id = tideFishInfo.GetNextID();
            if (fi.type == (int)fishConfig.FishType.FishType_Boss_LongGui)
            {
                trans.GetComponent<fishObject>().init(id, fi.rate, fi.type, move, fi.itemId, -1, -1, !isLoongChild, MonoSingleton<fishManager>.Instance.GetBossPathIndex(fi.type));
            }
            else
            {
                trans.GetComponent<fishObject>().init(id, fi.rate, fi.type, move, fi.itemId, -1, -1, !isLoongChild);
            }

            MonoSingleton<fishManager>.Instance.fishTable.Add(id, trans.GetComponent<fishObject>());
        }
    }
    #endregion
}
