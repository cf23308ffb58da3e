/*
 * Spawns scripted fish for the tutorial scene. Start caches the fish, animation and bullet
 * managers, fills four reusable CFish templates, and starts only spawnFish3. Each spawn coroutine
 * changes its template's id, and sometimes its path or type, then passes the same object to
 * fishManager.handleNewFish. The isPause field gates every spawn loop: fish spawn only while it is
 * true. spawnFish3 turns it off after its sixth fish.
 */
using UnityEngine;
using System.Collections;
using net;

public class GuideFishControl : MonoSingleton<GuideFishControl> {

    //帮助类
    fishManager mFmr;
    bulletManager mBmr;
    animationManager mAnr;

    //游戏数据类
    gameInfo mGameInfo = gameInfo.getInstance();

    //预制物体池
    public PathManager[]            stepOnePath;
    public PathManager[]            stepTwoPath;

    //params
    int                 fishStartId;
    int                 currentStep;
    int                 lockFireCount;
    int                 currentTargetFishId;
    int stepOneFishCount = 4;
    int stepTwoFishCount = 2;
    /// <summary>
    /// Starts true, which allows spawning. spawnFish3 sets it to false to end spawning.
    /// </summary>
    public bool         isPause = true;

    net.CFish fishInfo1 = new net.CFish();
    net.CFish fishInfo2 = new net.CFish();
    net.CFish fishInfo3 = new net.CFish();
    net.CFish fishInfo4 = new net.CFish();

    void Start()
    {
        mFmr = fishManager.Instance;
        mAnr = animationManager.getInstance();
        mBmr = bulletManager.Instance;

        fishInfo1.id = 1000;
        fishInfo1.type = 1;
        fishInfo1.num = 8;
        fishInfo1.itemId = -1;
        fishInfo1.rate = 1;
        // Random.Range with int arguments excludes the upper bound, so the path is 0 to 3.
        fishInfo1.pathId = (byte)Random.Range(0,4);

        fishInfo2.id = 2000;
        fishInfo2.type = 5;
        fishInfo2.num = 4;
        fishInfo2.itemId = -1;
        fishInfo2.rate = 1;
        fishInfo2.pathId = (byte)Random.Range(0, 4);

        fishInfo3.id = 3000;
        fishInfo3.type = 11;
        fishInfo3.num = 1;
        fishInfo3.itemId = -1;
        fishInfo3.rate = 1;
        // Unlike the other three templates, this one always uses path 4. spawnFish3 sets it again
        // on each spawn.
        fishInfo3.pathId = 4;

        fishInfo4.id = 4000;
        fishInfo4.type = 4;
        fishInfo4.num = 5;
        fishInfo4.itemId = -1;
        fishInfo4.rate = 1;
        fishInfo4.pathId = (byte)Random.Range(0, 4);

        StartCoroutine(spawnFish3());
        
    }

    void Update()
    {
 
    }

    IEnumerator spawnFish1()
    {
        while (true)
        {
            if (isPause)
            {
                fishInfo1.id += 6;
                // This loop randomizes the fish type each time, whereas spawnFish2 and spawnFish4
                // randomize the path.
                fishInfo1.type = Random.Range(0, 4);
                mFmr.handleNewFish(fishInfo1);
            }
            yield return new WaitForSeconds(15f);
        }
    }

    IEnumerator spawnFish2()
    {
        while (true)
        {
            if (isPause)
            {
                fishInfo2.id += 4;
                fishInfo2.pathId = (byte)Random.Range(0, 4);
                mFmr.handleNewFish(fishInfo2);
            }
            yield return new WaitForSeconds(15f);
        }
    }

    IEnumerator spawnFish3()
    {
        int count = 0;

        while (true)
        {
            if (isPause)
            {
                // Count runs 1, 2 and up, one fish every 3 seconds, starting immediately. When
                // count reaches 6, the spawn is made and then isPause turns off, at about 15
                // seconds. After that the loop keeps waiting but spawns nothing more.
                count++;
                fishInfo3.id++;
                fishInfo3.pathId = 4;
                fishManager.Instance.handleNewFish(fishInfo3);

                if (count > 5)
                {
                    isPause = false;
                    // Passes false to GuideDataMgr's StopOrResumeFishMove at the same moment
                    // spawning stops.
                    Singleton<GuideDataMgr>.Instance.StopOrResumeFishMove(false);
                }
            }
            yield return new WaitForSeconds(3f);
        }
    }

    IEnumerator spawnFish4()
    {
        while (true)
        {
            // The id advances by 5 on every pass, even while spawning is gated off.
            fishInfo4.id += 5;
            if (isPause)
            {
                fishInfo4.pathId = (byte)Random.Range(0, 4);
                mFmr.handleNewFish(fishInfo4);
            }
            yield return new WaitForSeconds(20f);
        }
    }
}
