/*
 * Plays the reward animations for dead fish: pooled coin sprites that pop out and fly to a seat's
 * icon, a floating score label, and a flying prop item. Two batch entry points resolve fish ids
 * through fishManager's fishTable: the old-protocol array overload and NewHandleFishDead. Each
 * calls the per-fish handleFishDead, which spawns objects from the "animationPool" pool and passes
 * them to flyObject tweens. Every coin path takes its scatter slots from coinPositionIndexArray, a
 * shared shuffled index list that is reshuffled at the end of each per-fish call. Destinations
 * come from a given UI object or from the Lua panel's GetUIIconPos.
 */
using UnityEngine;
using System.Collections.Generic;
using PathologicalGames;
using LuaInterface;
using LuaFramework;
using System;

public class animationManager : MonoBehaviour
{
    /// <summary>
    /// Fetched once when the component is constructed; Start only checks its UserGameInfo before
    /// reading the desk index.
    /// </summary>
    private gameInfo mGameInfo = gameInfo.getInstance();
    /// <summary>
    /// Shuffled slot indices into gameConfig.GameData.coinPosition, where coin i uses slot
    /// coinPositionIndexArray[i]. resetRandomArray only writes entries 0..8, so entry 9 keeps its
    /// initial 0. Each coin loop therefore needs coinNum of at most 10.
    /// </summary>
    private int[] coinPositionIndexArray = new int[10];

    public Transform coinPrefab;
    public Transform coinScorePrefab;
    public Transform propPrefab;
    public tk2dFontData OwnFont;
    public tk2dFontData OtherFont;
    public tk2dSpriteAnimation ownAni;
    public tk2dSpriteAnimation otherAni;
    public tk2dSpriteAnimation arenaScore;
    /// <summary>
    /// Copied from bulletManager in Start only when user game info exists; otherwise it stays 0.
    /// </summary>
    private byte ownDeskIndex = 0;

    /// <summary>
    /// Each coin picks its pop height and fly speed independently at index Random.Range(0, 9999) %
    /// 8, so both tables need at least 8 entries.
    /// </summary>
    float[] popHeight = new float[8] { 10.0f, 10.5f, 11.0f, 11.5f, 12.0f, 12.5f, 13.0f, 13.5f };
    float[] flySpeed = new float[8] { 45.0f, 50.0f, 55.0f, 60.0f, 65.0f, 70.0f, 75.0f, 80.0f };

    /// <summary>
    /// Assigned in Start rather than Awake, so getInstance returns null until this component's
    /// Start has run.
    /// </summary>
    static animationManager instance = null;
    public static animationManager getInstance()
    {
        return instance;
    }

    // Use this for initialization 
    void Start()
    {
        instance = this;
        // Shuffles once up front so the first kill already has a scatter order.
        resetRandomArray(coinPositionIndexArray);

        if (mGameInfo.UserGameInfo != null)
        {
            ownDeskIndex = bulletManager.Instance.OwnDeskIndex;
        }
    }

    // Update is called once per frame 
    void Update()
    {
    }

    /// <summary>
    /// Partial Fisher–Yates shuffle that uses a dictionary as a sparse swap map. Each step picks a
    /// random index below count, writes the value currently mapped there (or the index itself),
    /// then maps that index to the tail value and shrinks count. For length 10, entries 0..8 end up
    /// as a permutation of 0..8.
    /// </summary>
    void resetRandomArray(int[] array)
    {
        Dictionary<int, int> temp = new Dictionary<int, int>();

        int count = array.Length - 1;
        for (int i = 0; i < array.Length - 1; i++)
        {
            int index = UnityEngine.Random.Range(0, 9999) % count;
            array[i] = temp.ContainsKey(index) ? temp[index] : index;
            // Example with count 9 and index 4: array[0] = 4, then temp[4] = 8. With count 8 and
            // index 4 again: array[1] = temp[4] = 8, then temp[4] = 7. No value repeats.
            temp[index] = temp.ContainsKey(count - 1) ? temp[count - 1] : count - 1;
            count--;
        }
    }

    /// <summary>
    /// 判断是否为特殊渔
    /// </summary>
    /// <returns></returns>
    public bool IsSpecialFish(int type)
    {
        // Only types 32 and 33 count. handleFishDead gives them no coins or score and instead, for
        // the local shooter, triggers the weapon-fly effect.
        return type == 32 || type == 33;
    }

    /// <summary>
    /// Animates one dead fish. It resolves the destination, emits the coin burst(s) and score label
    /// unless the fish is a bomb prop or special, fires the weapon effect for special fish, then
    /// flies any carried prop. It ends by reshuffling the coin slots.
    /// </summary>
    public void handleFishDead(byte deskIndex, fishObject fo, int gunValue, int coinOdds, int getDiamond, int getItemNum = 0, bool self = false, bool hasDiman = false, int ballGate = 1, GameObject goDst = null)
    {
        Vector3 playerPos;
        // Coins start at the fish's x and z but at the shared bullet height, so every effect
        // spawns on the same plane.
        Vector3 pos = new Vector3(fo.transform.position.x, gameConfig.GameData.bulletY, fo.transform.position.z);
        // The per-type config tables are indexed directly by fo.Type, so the type must be within
        // their bounds.
        int coinNum = gameConfig.GameData.coinNum[fo.Type];
        float coinSize = gameConfig.GameData.coinSize[fo.Type];
        float scoreSize = gameConfig.GameData.scoreSize[fo.Type];

        // Unity's implicit bool is false for null or destroyed objects; in that case the Lua icon
        // lookup is used instead.
        if (goDst)
        {
            playerPos = Global.GetUIToWorldPos(goDst);
        }
        else
        {
            LuaTable icons = fishContext.getInstace().fish3DPanelGame;
            // Category 1 with the desk index asks the Lua panel for that seat's icon position; the
            // first returned value is unboxed as a Vector3.
            object[] result = Util.CallTableMethod(icons, "GetUIIconPos", icons, 1, deskIndex);
            playerPos = (Vector3)result[0];
        }

        if (!Util.IsBombProp(fo.PropType) && !IsSpecialFish(fo.Type))
        {
            if (hasDiman)
            {
                // With hasDiman the whole coin burst waits 2 seconds. The closure reads
                // coinPositionIndexArray when it fires, after this call has already reshuffled it,
                // so it uses whatever order is current then.
                UnityTimer.Start(this, 2, () =>
                {
                    for (int i = 0; i < coinNum; i++)
                    {
                        Transform tr = PoolManager.Pools["animationPool"].Spawn(coinPrefab);

                        tr.localScale = Vector3.one * coinSize;
                        tr.position = pos;

                        // The landing spot is the clamped fish position plus the slot offset
                        // scaled by coinSize. fixCoinPos then pulls it inside the edges using an
                        // even offset from 4 to 28, because Random.Range(2, 15) excludes 15.
                        Vector3 coinPosition = fixCoinPos(fixPos(pos) + gameConfig.GameData.coinPosition[coinPositionIndexArray[i]] * coinSize, UnityEngine.Random.Range(2, 15) * 2);

                        // Coins lie flat at 90° on x. When the local player's desk index is above
                        // 1, an extra 180° about y is added.
                        tr.eulerAngles = MonoSingleton<bulletManager>.Instance.OwnDeskIndex > 1 ? new Vector3(90, 180, 0) : new Vector3(90, 0, 0);

                        // The library, clip and end clip chosen here depend only on the field
                        // mode. A new field uses otherAni/"silvercoin"/"other4", arena uses
                        // arenaScore/"areanAnimation"/"own4", and the default uses
                        // ownAni/"coin"/"own4".
                        if (Global.Instance.IsNewField)
                        {
                            //水果机
                            tr.GetComponent<tk2dSpriteAnimator>().Library = deskIndex == MonoSingleton<bulletManager>.Instance.OwnDeskIndex ? otherAni : otherAni;
                            tr.GetComponent<tk2dSpriteAnimator>().Play(deskIndex == MonoSingleton<bulletManager>.Instance.OwnDeskIndex ? "silvercoin" : "silvercoin");
                            tr.GetComponent<flyObject>().popTweenEnd(deskIndex == MonoSingleton<bulletManager>.Instance.OwnDeskIndex ? "other4" : "other4");
                        }
                        else if (Global.Instance.IsArena)
                        {
                            //竞技场
                            tr.GetComponent<tk2dSpriteAnimator>().Library = deskIndex == MonoSingleton<bulletManager>.Instance.OwnDeskIndex ? arenaScore : arenaScore;
                            tr.GetComponent<tk2dSpriteAnimator>().Play(deskIndex == MonoSingleton<bulletManager>.Instance.OwnDeskIndex ? "areanAnimation" : "areanAnimation");
                            tr.GetComponent<flyObject>().popTweenEnd(deskIndex == MonoSingleton<bulletManager>.Instance.OwnDeskIndex ? "own4" : "own4");
                        }
                        else
                        {
                            //普通
                            tr.GetComponent<tk2dSpriteAnimator>().Library = deskIndex == MonoSingleton<bulletManager>.Instance.OwnDeskIndex ? ownAni : ownAni;
                            tr.GetComponent<tk2dSpriteAnimator>().Play(deskIndex == MonoSingleton<bulletManager>.Instance.OwnDeskIndex ? "coin" : "coin");
                            tr.GetComponent<flyObject>().popTweenEnd(deskIndex == MonoSingleton<bulletManager>.Instance.OwnDeskIndex ? "own4" : "own4");
                        }

                        tr.GetComponent<flyObject>().showCoinTween(playerPos, popHeight[UnityEngine.Random.Range(0, 9999) % 8], flySpeed[UnityEngine.Random.Range(0, 9999) % 8], deskIndex, coinPosition);
                    }
                });
            }
            else
            {
                // Same burst as the delayed branch, spawned immediately.
                for (int i = 0; i < coinNum; i++)
                {
                    Transform tr = PoolManager.Pools["animationPool"].Spawn(coinPrefab);

                    tr.localScale = Vector3.one * coinSize;
                    tr.position = pos;

                    Vector3 coinPosition = fixCoinPos(fixPos(pos) + gameConfig.GameData.coinPosition[coinPositionIndexArray[i]] * coinSize, UnityEngine.Random.Range(2, 15) * 2);

                    tr.eulerAngles = MonoSingleton<bulletManager>.Instance.OwnDeskIndex > 1 ? new Vector3(90, 180, 0) : new Vector3(90, 0, 0);

                    if (Global.Instance.IsNewField)
                    {
                        //水果机
                        tr.GetComponent<tk2dSpriteAnimator>().Library = deskIndex == MonoSingleton<bulletManager>.Instance.OwnDeskIndex ? otherAni : otherAni;
                        tr.GetComponent<tk2dSpriteAnimator>().Play(deskIndex == MonoSingleton<bulletManager>.Instance.OwnDeskIndex ? "silvercoin" : "silvercoin");
                        tr.GetComponent<flyObject>().popTweenEnd(deskIndex == MonoSingleton<bulletManager>.Instance.OwnDeskIndex ? "other4" : "other4");
                    }
                    else if (Global.Instance.IsArena)
                    {
                        //竞技场
                        tr.GetComponent<tk2dSpriteAnimator>().Library = deskIndex == MonoSingleton<bulletManager>.Instance.OwnDeskIndex ? arenaScore : arenaScore;
                        tr.GetComponent<tk2dSpriteAnimator>().Play(deskIndex == MonoSingleton<bulletManager>.Instance.OwnDeskIndex ? "areanAnimation" : "areanAnimation");
                        tr.GetComponent<flyObject>().popTweenEnd(deskIndex == MonoSingleton<bulletManager>.Instance.OwnDeskIndex ? "own4" : "own4");
                    }
                    else
                    {
                        //普通
                        tr.GetComponent<tk2dSpriteAnimator>().Library = deskIndex == MonoSingleton<bulletManager>.Instance.OwnDeskIndex ? ownAni : ownAni;
                        tr.GetComponent<tk2dSpriteAnimator>().Play(deskIndex == MonoSingleton<bulletManager>.Instance.OwnDeskIndex ? "coin" : "coin");
                        tr.GetComponent<flyObject>().popTweenEnd(deskIndex == MonoSingleton<bulletManager>.Instance.OwnDeskIndex ? "own4" : "own4");
                    }

                    tr.GetComponent<flyObject>().showCoinTween(playerPos, popHeight[UnityEngine.Random.Range(0, 9999) % 8], flySpeed[UnityEngine.Random.Range(0, 9999) % 8], deskIndex, coinPosition);
                }
            }

            // These five types get a second burst 1.4 s later with the same coinNum at a fixed
            // scale of 5. It always uses ownAni "coin", but its end clip is "own4" for the local
            // desk and "other4" otherwise.
            if (fo.Type == 23 ||//小银鲨
                fo.Type == 24 || //小金鲨
                fo.Type == 25 || //小红鲨
                fo.Type == 26 || //小鲨
                fo.Type == 30 //银鲨
                )
            {
                UnityTimer.Start(this, 1.4f, () =>
                {
                    int scale = 5;
                    for (int i = 0; i < coinNum; i++)
                    {
                        Transform tr = PoolManager.Pools["animationPool"].Spawn(coinPrefab);

                        tr.localScale = Vector3.one * scale;
                        tr.position = pos;

                        Vector3 coinPosition = fixCoinPos(fixPos(pos) + gameConfig.GameData.coinPosition[coinPositionIndexArray[i]] * scale, UnityEngine.Random.Range(2, 15) * 2);

                        tr.eulerAngles = MonoSingleton<bulletManager>.Instance.OwnDeskIndex > 1 ? new Vector3(90, 180, 0) : new Vector3(90, 0, 0);

                        tr.GetComponent<tk2dSpriteAnimator>().Library = deskIndex == MonoSingleton<bulletManager>.Instance.OwnDeskIndex ? ownAni : ownAni;
                        tr.GetComponent<tk2dSpriteAnimator>().Play(deskIndex == MonoSingleton<bulletManager>.Instance.OwnDeskIndex ? "coin" : "coin");
                        tr.GetComponent<flyObject>().popTweenEnd(deskIndex == MonoSingleton<bulletManager>.Instance.OwnDeskIndex ? "own4" : "other4");

                        tr.GetComponent<flyObject>().showCoinTween(playerPos, popHeight[UnityEngine.Random.Range(0, 9999) % 8],
                            flySpeed[UnityEngine.Random.Range(0, 9999) % 8], deskIndex, coinPosition);
                    }
                });
            }

            // Reshuffles before the score label so the next spawn path draws a fresh order.
            resetRandomArray(coinPositionIndexArray);

            Transform trScore = PoolManager.Pools["animationPool"].Spawn(coinScorePrefab);

            trScore.localScale = Vector3.one * scoreSize;
            trScore.eulerAngles = MonoSingleton<bulletManager>.Instance.OwnDeskIndex > 1 ? new Vector3(90, 180, 0) : new Vector3(90, 0, 0);
            // The label sits 1.5 units left of the fish, clamped inside the table bounds.
            trScore.position = fixPos(pos + Vector3.left * 1.5f);

            // New-field mode shows the raw coinOdds in OtherFont and does not touch the multiplier
            // symbol.
            if (Global.Instance.IsNewField)
            {
                trScore.GetComponent<tk2dTextMesh>().font = deskIndex == MonoSingleton<bulletManager>.Instance.OwnDeskIndex ? OtherFont : OtherFont;
                trScore.GetComponent<tk2dTextMesh>().text = coinOdds.ToString();
                trScore.GetComponent<flyObject>().showScoreTween(playerPos);
            }
            else
            {
                trScore.GetComponent<tk2dTextMesh>().font = deskIndex == MonoSingleton<bulletManager>.Instance.OwnDeskIndex ? OwnFont : OwnFont;

                // For ballGate above 1 the label shows a fraction of coinOdds and a multiplier
                // from the weapon rate. With coinOdds 120 and doubleState 1: rate 2 shows 30 with
                // "×4", rate 3 shows 20 with "×6". Without doubleState: rate 2 shows 60, rate 3
                // shows 40. For other rates the text is left as it was.
                if (ballGate > 1)
                {
                    if (fishContext.getInstace().doubleState == 1)
                    {
                        if (bulletManager.Instance.mWeaponRate == 2)
                        {
                            trScore.GetComponent<tk2dTextMesh>().text = (coinOdds * 0.25f).ToString();
                        }
                        else if (bulletManager.Instance.mWeaponRate == 3)
                        {
                            // Integer division: coinOdds 100 shows 16, whereas the rate-2 branch
                            // formats a float such as 25.
                            trScore.GetComponent<tk2dTextMesh>().text = (coinOdds / 6).ToString();
                        }

                        // The symbol is activated explicitly because pooled labels are reused. Its
                        // x offset grows 0.2 per digit of coinOdds, so 120 gives 0.3 + 3 × 0.2 =
                        // 0.9.
                        trScore.Find("symbol").gameObject.SetActive(true);
                        trScore.Find("symbol").localPosition = new Vector3(0.3f + coinOdds.ToString().Length * 0.2f, -0.35f, 0);
                        trScore.Find("symbol/multiple").GetComponent<tk2dTextMesh>().text = (bulletManager.Instance.mWeaponRate * 2).ToString();
                    }
                    else
                    {
                        if (bulletManager.Instance.mWeaponRate == 2)
                        {
                            trScore.GetComponent<tk2dTextMesh>().text = (coinOdds * 0.5f).ToString();
                        }
                        else if (bulletManager.Instance.mWeaponRate == 3)
                        {
                            trScore.GetComponent<tk2dTextMesh>().text = (coinOdds / 3).ToString();
                        }

                        trScore.Find("symbol").gameObject.SetActive(true);
                        trScore.Find("symbol").localPosition = new Vector3(0.3f + coinOdds.ToString().Length * 0.2f, -0.35f, 0);
                        trScore.Find("symbol/multiple").GetComponent<tk2dTextMesh>().text = bulletManager.Instance.mWeaponRate.ToString();
                    }
                }
                else
                {
                    // Halving with a "2" multiplier applies only to the local desk's kills while
                    // doubleState is 1; coinOdds 50 shows 25.
                    if (fishContext.getInstace().doubleState == 1 && deskIndex == MonoSingleton<bulletManager>.Instance.OwnDeskIndex)
                    {
                        trScore.GetComponent<tk2dTextMesh>().text = (coinOdds * 0.5f).ToString();
                        trScore.Find("symbol").gameObject.SetActive(true);
                        trScore.Find("symbol").localPosition = new Vector3(0.3f + coinOdds.ToString().Length * 0.2f, -0.35f, 0);
                        trScore.Find("symbol/multiple").GetComponent<tk2dTextMesh>().text = "2";
                    }
                    else
                    {
                        trScore.GetComponent<tk2dTextMesh>().text = coinOdds.ToString();
                        // Hiding it is required because a reused label may still have the symbol
                        // active from an earlier spawn.
                        trScore.Find("symbol").gameObject.SetActive(false);
                    }
                }
                trScore.GetComponent<flyObject>().showScoreTween(playerPos);
            }
        }

        if (self && IsSpecialFish(fo.Type))
        {
            // Projects the fish through the main camera to screen space, then into the UI camera's
            // world, and flattens z to 0. Type 32 passes true to _weaponFly.
            Vector3 screenPos = Camera.main.WorldToScreenPoint(fo.gameObject.transform.position);
            Vector3 worldPos = UICamera.currentCamera.ScreenToWorldPoint(screenPos);
            worldPos = new Vector3(worldPos.x, worldPos.y, 0);
            MonoSingleton<gameScene>.Instance._weaponFly(worldPos, fo.Type == 32);
        }

        // Props default to flying to the seat icon; the switch below may retarget them.
        Vector3 destPos = playerPos;

        // -1 means no prop. Chain and same-type bomb props are excluded from the prop flight.
        if (fo.PropType != -1 &&
            !Util.IsFish_lianxian(fo.PropType) && !Util.IsFish_tonglei(fo.PropType))
        {
            switch (fo.PropType)
            {
                case (int)GameItemType.ITYPE_999RATEUP://frozen
                case (int)GameItemType.ITYPE_THROU://puncture
                case (int)GameItemType.ITYPE_AOEBOMB://fuse
                case (int)GameItemType.ITYPE_LASER:// KKBomb
                    if (self)
                    {
                        LuaTable icons = fishContext.getInstace().fish3DPanelGame;
                        // Category 2 plus the prop type locates that item's slot. For the local
                        // shooter, getItemNum is forced to 1.
                        object[] result = Util.CallTableMethod(icons, "GetUIIconPos", icons, 2, fo.PropType);
                        destPos = (Vector3)result[0];
                        getItemNum = 1;
                    }
                    break;
                case (int)GameItemType.ITYPE_DIAMAND://diamond
                    // Diamond and lightning props both carry the getDiamond count.
                    getItemNum = getDiamond;
                    break;
                case (int)GameItemType.ITYPE_RAYCANNON://lightning
                    getItemNum = getDiamond;
                    break;
                case (int)GameItemType.ITYPE_995COIN://superCoin
                    if (self)
                    {
                    LuaTable icons = fishContext.getInstace().fish3DPanelGame;
                    // Category 0 targets a single icon for the super-coin prop, only for the local
                    // shooter.
                    object[] result = Util.CallTableMethod(icons, "GetUIIconPos", icons, 0);
                    destPos = (Vector3)result[0];
                    }
                    break;
                case (int)GameItemType.ITYPE_SKILL_MIN_ITEM ://幸运星
                case (int)GameItemType.ITYPE_SKILL_MAX_ITEM ://氮气加速
                case (int)GameItemType.ITYPE_SKILL_AIM_ITEM://复苏生命
                case (int)GameItemType.ITYPE_SKILL_COOLDOWN_ITEM://电决
                case (int)GameItemType.ITYPE_SKILL_DOUBLE_ITEM://幸运金币
                    if (self)
                    {
                        LuaTable icons = fishContext.getInstace().fish3DPanelGame;
                        // Category 3 is one shared destination for all five skill items.
                        object[] result = Util.CallTableMethod(icons, "GetUIIconPos", icons, 3);
                        destPos = (Vector3)result[0];
                    }
                    break;
                default:
                    break;
            }
            //炸弹道具需要等子弹到达后再飞
            if (self || !Util.IsBombProp(fo.PropType))
            {
                FlyProp(deskIndex, fo.PropType, getItemNum, pos, destPos);
            }
        }
        // Runs for every fish, including bomb and special fish that spawned no coins.
        resetRandomArray(coinPositionIndexArray);
    }

    /// <summary>
    /// Spawns one prop sprite at scale 3 at the clamped death position and lets flyObject tween it
    /// to destPos with the item count.
    /// </summary>
    void FlyProp(byte deskIndex, int propType, int getItemNum, Vector3 pos, Vector3 destPos)
    {
        Transform trProp = PoolManager.Pools["animationPool"].Spawn(propPrefab);

        trProp.localScale = Vector3.one * 3;
        trProp.eulerAngles = MonoSingleton<bulletManager>.Instance.OwnDeskIndex > 1 ? new Vector3(90, 180, 0) : new Vector3(90, 0, 0);
        trProp.position = fixPos(pos);

        trProp.GetComponent<flyObject>().showPropTween(destPos, propType, deskIndex, getItemNum);
    }

    /// <summary>
    /// Old-protocol batch handler. For each of the first num entries it expands screen and part
    /// bombs into the affected fish, adds kill sounds, and delegates each fish to the per-fish
    /// handleFishDead with default hasDiman, ballGate and goDst.
    /// </summary>
    public void handleFishDead(byte deskIndex,
                               byte num,
                               net.CFishOld[] fishDeadArray,
                               int gunValue,
                               byte bombNum,
                               net.CFishOld[] bombFishDeadArray,
                               int getDiamond,
                               int coinOdds = (int)1,
                               int getItemNum = 0,
                               bool self = false)
    {
        // The coin pop sound plays once per batch, not once per fish.
        MonoSingleton<soundManager>.Instance.playkillFishSound(soundEffectType.PopCoin);

        Dictionary<int, fishObject> fishTable = fishManager.Instance.fishTable;

        // num and bombNum must not exceed the lengths of their arrays.
        for (int i = 0; i < num; i++)
        {
            if (fishDeadArray[i].nFishType == (int)FishType.FISH_SCREEN_BOMB ||
                fishDeadArray[i].nFishType == (int)FishType.FISH_PART_BOMB)
            {
                if (fishDeadArray[i].nFishType == (int)FishType.FISH_SCREEN_BOMB)
                {
                    //全屏炸弹
                    foreach (var item in fishTable)
                    {
                        // Animates every fish currently in the table, whatever ids were sent. Each
                        // screen-bomb entry in the batch repeats this.
                        handleFishDead(deskIndex, item.Value, gunValue, coinOdds, getDiamond, getItemNum, self);
                    }
                    MonoSingleton<soundManager>.Instance.playkillFishSound(soundEffectType.KillScreenBomb);
                }
                else
                {
                    //区域炸弹
                    if (fishTable.ContainsKey(fishDeadArray[i].nFishid))
                    {
                        // The bomb fish itself is animated first, then each listed victim. Ids
                        // missing from the table are skipped.
                        handleFishDead(deskIndex, fishTable[fishDeadArray[i].nFishid], gunValue, coinOdds, getDiamond, getItemNum, self);
                    }
                    for (int j = 0; j < bombNum; j++)
                    {
                        if (fishTable.ContainsKey(bombFishDeadArray[j].nFishid))
                        {
                            handleFishDead(deskIndex, fishTable[bombFishDeadArray[j].nFishid], gunValue, coinOdds, getDiamond, getItemNum, self);
                        }
                    }
                    MonoSingleton<soundManager>.Instance.playkillFishSound(soundEffectType.KillPartBomb);
                }
            }
            else
            {
                if (fishTable.ContainsKey(fishDeadArray[i].nFishid))
                {
                    //杀的是炸弹
                    if (Util.IsFish_lianxian(fishDeadArray[i].ndaoju)
                        || Util.IsFish_tonglei(fishDeadArray[i].ndaoju))
                    {
                        MonoSingleton<soundManager>.Instance.playkillFishSound(soundEffectType.FishDeadParticleSound);
                    }
                    //杀boss类型
                    if (fishDeadArray[i].nFishType >= (int)AgentFish.BOSS_FISH_BASE)
                    {
                        // Both particle sounds can play for one fish if it is a bomb prop and at
                        // or above the boss base type.
                        MonoSingleton<soundManager>.Instance.playkillFishSound(soundEffectType.FishDeadParticleSound);
                    }
                    handleFishDead(deskIndex, fishTable[fishDeadArray[i].nFishid], gunValue, coinOdds, getDiamond, getItemNum, self);
                }
            }
        }
    }

    /// <summary>
    /// Newer batch handler. A first pass scans all ids: a jinlongbao fish aborts the batch, and a
    /// dianman fish turns on the delayed coin mode. A second pass animates each fish and expands
    /// types 22 and 21.
    /// </summary>
    public void NewHandleFishDead(byte deskIndex,
                            int[] deadFishID,
                            int gunValue,
                            int getDiamond,
                            int coinOdds = (int)1,
                            int getItemNum = 0,
                           bool self = false, int ballGate = 1, GameObject goDst = null)
    {

        Dictionary<int, fishObject> fishTable = fishManager.Instance.fishTable;
        int fishDeadLength = deadFishID.Length;
        bool hasDiman = false;
        for (int i = 0; i < fishDeadLength; i++)
        {
            if (fishTable.ContainsKey(deadFishID[i]))
            {
                if (fishTable[deadFishID[i]].Type == (int)LittleGameFisheType.littleGame_jinlongbao)
                {
                    // Returns before any animation, so no fish in this batch get coins, score or
                    // props.
                    return;
                }
                if (fishTable[deadFishID[i]].Type == (int)LittleGameFisheType.littleGame_dianman)
                {
                    hasDiman = true;
                    // Stores this batch's coinOdds on bulletManager; every dianman entry writes
                    // the same value.
                    bulletManager.Instance.dianManCoin = coinOdds;
                }
            }
        }
        for (int i = 0; i < fishDeadLength; i++)
        {
            if (fishTable.ContainsKey(deadFishID[i]))
            {
                int fishType = fishTable[deadFishID[i]].Type;
                // Type 22 animates every fish in the table with default ballGate and goDst. The
                // loop continues, so later ids are also animated individually.
                if (fishType == 22)
                {
                    foreach (var item in fishTable)
                    {
                        handleFishDead(deskIndex, item.Value, gunValue, coinOdds, getDiamond, getItemNum, self);
                    }
                }
                else if (fishType == 21)
                {
                    // Type 21 animates this id and every later one with hasDiman false and
                    // ballGate 1, then stops the outer loop.
                    for (int j = i; j < fishDeadLength; j++)
                    {
                        if (fishTable.ContainsKey(deadFishID[j]))
                        {
                            handleFishDead(deskIndex, fishTable[deadFishID[j]], gunValue, coinOdds, getDiamond, getItemNum, self, false, 1, goDst);
                        }
                    }
                    break;
                }
                else
                {
                    if (fishTable[deadFishID[i]].Type >= 13
                        || Util.IsFish_lianxian(fishTable[deadFishID[i]].PropType)
                        || Util.IsFish_tonglei(fishTable[deadFishID[i]].PropType))
                    {
                        // In Lua mode the sound request is posted as a message instead of calling
                        // soundManager directly.
                        if (Util.IsLuaMode())
                        {
                            AppMessageLooper.Instance.PostMesasge("Fish3DMsg", "PlayFishSound", (int)(soundEffectType.FishDeadParticleSound));
                        }
                        else
                        {
                            MonoSingleton<soundManager>.Instance.playkillFishSound(soundEffectType.FishDeadParticleSound);
                        }
                    }

                    // When the batch contains a dianman fish, every ordinary fish's coin burst is
                    // delayed by 2 seconds.
                    if (hasDiman)
                    {
                        handleFishDead(deskIndex, fishTable[deadFishID[i]], gunValue, coinOdds, getDiamond, getItemNum, self, true, ballGate, goDst);
                    }
                    else
                    {
                        handleFishDead(deskIndex, fishTable[deadFishID[i]], gunValue, coinOdds, getDiamond, getItemNum, self, false, ballGate, goDst);
                    }
                }
            }
        }
    }

    /// <summary>
    /// Plays a coin burst toward a seat's icon without a fish. The coins start 20 units along z
    /// from the icon at bullet height and fly back to it. The coin count and size come from config
    /// entry 5, and the current slot order is used without reshuffling.
    /// </summary>
    public void handleLittleGameAward(int deskIndex, int coinCount, Vector3 fo)
    {
        Vector3 playerPos = Vector3.zero;
        int coinNum = gameConfig.GameData.coinNum[5];
        float coinSize = gameConfig.GameData.coinSize[5];

        LuaTable icons = fishContext.getInstace().fish3DPanelGame;
        object[] result = Util.CallTableMethod(icons, "GetUIIconPos", icons, 1, deskIndex);
        playerPos = (Vector3)result[0];

        Vector3 pos = new Vector3(playerPos.x, gameConfig.GameData.bulletY, playerPos.z + 20);

        for (int i = 0; i < coinNum; i++)
        {
            Transform tr = PoolManager.Pools["animationPool"].Spawn(coinPrefab);

            tr.localScale = Vector3.one * coinSize;
            tr.position = pos;

            Vector3 coinPosition = fixCoinPos(fixPos(pos) + gameConfig.GameData.coinPosition[coinPositionIndexArray[i]] * coinSize, UnityEngine.Random.Range(2, 15) * 2);

            tr.eulerAngles = MonoSingleton<bulletManager>.Instance.OwnDeskIndex > 1 ? new Vector3(90, 180, 0) : new Vector3(90, 0, 0);

            tr.GetComponent<tk2dSpriteAnimator>().Library = deskIndex == MonoSingleton<bulletManager>.Instance.OwnDeskIndex ? ownAni : ownAni;
            tr.GetComponent<tk2dSpriteAnimator>().Play(deskIndex == MonoSingleton<bulletManager>.Instance.OwnDeskIndex ? "coin" : "coin");
            tr.GetComponent<flyObject>().popTweenEnd(deskIndex == MonoSingleton<bulletManager>.Instance.OwnDeskIndex ? "own4" : "other4");

            tr.GetComponent<flyObject>().showCoinTween(playerPos, popHeight[UnityEngine.Random.Range(0, 9999) % 8],
                flySpeed[UnityEngine.Random.Range(0, 9999) % 8], deskIndex, coinPosition);
        }
    }
    /// <summary>
    /// Clamps x to ±45.34 and z to ±22; for example, (50, y, −30) becomes (45.34, y, −22).
    /// </summary>
    Vector3 fixPos(Vector3 pos)
    {
        if (pos.x <= -45.34f)
        {
            pos = new Vector3(-45.34f, pos.y, pos.z);
        }
        if (pos.x >= 45.34f)
        {
            pos = new Vector3(45.34f, pos.y, pos.z);
        }
        if (pos.z >= 22)
        {
            pos = new Vector3(pos.x, pos.y, 22);
        }
        if (pos.z <= -22)
        {
            pos = new Vector3(pos.x, pos.y, -22);
        }
        return pos;
    }
    /// <summary>
    /// Each out-of-range axis is replaced from a wider edge, moved inward by index, rather than
    /// clamped. x ≤ −45.34 with index 10 becomes −43.34. z ≥ 22 with index 4 becomes 26, with index
    /// 28 becomes 2.
    /// </summary>
    Vector3 fixCoinPos(Vector3 pos, float index)
    {
        if (pos.x <= -45.34f)
        {
            pos = new Vector3(-53.34f + index, pos.y, pos.z);
        }
        if (pos.x >= 45.34f)
        {
            pos = new Vector3(53.34f - index, pos.y, pos.z);
        }
        if (pos.z >= 22)
        {
            pos = new Vector3(pos.x, pos.y, 30 - index);
        }
        if (pos.z <= -22)
        {
            pos = new Vector3(pos.x, pos.y, -30 + index);
        }
        return pos;
    }
}
