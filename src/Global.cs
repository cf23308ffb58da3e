using System.Collections;
using cn.sharesdk.unity3d;
using UnityEngine;
using UnityEngine.SceneManagement;

/// <summary>
/// Session-wide flags and helpers, on one object that lives through scene loads. Main calls Init
/// once at the start; Reset clears the session flags when the player leaves (logout, lost net).
/// </summary>
public class Global : MonoSingleton<Global>
{
    /// <summary>
    /// The one Global, on its own object made at the first use (Main.Start asks for it before any exists).
    /// </summary>
    public static new Global Instance
    {
        get
        {
            if (MonoSingleton<Global>.Instance == null)
            {
                new GameObject("Global").AddComponent<Global>();
            }
            return MonoSingleton<Global>.Instance;
        }
    }

    /// <summary>
    /// Icons of the room UI that coins and effects fly to.
    /// </summary>
    public enum emUIIcon
    {
        turnTable,
        player,
        prop,
        bomb,
        coin,
    }

    /// <summary>
    /// Seconds a request's loading overlay waits for the reply before it closes itself.
    /// </summary>
    public static float LoadingTipOutTime = 10f;

    /// <summary>
    /// A boss of the fish tide is on screen (its music plays).
    /// </summary>
    public static bool IsBossIn { get; set; }

    //服务器下发的界面开关（版本信息 iUiTag/aUiTag），1 显示完整界面
    public int ANDROIDUITAG = 0;
    public int IOSUITAG = 0;
    public bool ANDROIDUISHOW { get { return ANDROIDUITAG == 1; } }
    public bool IOSUISHOW { get { return IOSUITAG == 1; } }

    //服务器下发的功能开关，1 打开
    public int ShowMsg = 0;
    public int ShowRank = 0;
    public int ShowLotto = 0;

    public bool Centification = false;     //已实名认证
    public int RealNameType = 0;           //实名认证后要做的事：1 兑换 2 赠送 3 打开商店
    public emShopTab GlobalEmShopTab = emShopTab.em_Shop_Coin;   //RealNameType 3 时打开的商店页
    public int GLoginDays = 0;             //连续登录天数
    public bool IsShowLoginAward = false;
    public bool IsOneKeyWxLogin = false;
    public bool IsArena = false;
    public bool IsDoPay = false;
    public bool IsNewField = false;        //新手场
    public int NewFieldCount = 0;
    public bool IsOnClickNewField = false;
    public bool IsShowTips = false;        //聊天提示不再显示
    public int mDelFriendId = 0;           //待确认删除的好友
    public int mFriendRedPoint = 0;
    public bool mFriendRedPointToggle = false;
    public bool mIsLiziPao = false;        //粒子炮
    public bool mIsReverse = false;        //上方座位时画面翻转
    public bool mLabourGiftOpen = false;
    public bool mNeedCloseUrl = false;     //网页打开着，返回键先关闭它
    public bool mVisitorOutGame = false;   //游客时间已到
    public int mWeaponType = 0;
    public bool OpenFormPriateTreasure = false;
    public bool SevenShow = false;

    /// <summary>
    /// Seconds without a heartbeat after which the connection counts as down (see waitNextHeart).
    /// </summary>
    public static float HeartOutTime = 30f;

    /// <summary>
    /// Keeps this object over scene loads, starts the game event queue, puts ShareSDK on this object,
    /// where SDKShare looks for it, and goes on to the load scene, with which the net pump comes.
    /// </summary>
    public void Init()
    {
        DontDestroyOnLoad(gameObject);
        if (GetComponent<GameEvent>() == null)
        {
            gameObject.AddComponent<GameEvent>();
        }
        if (GetComponent<ShareSDK>() == null)
        {
            gameObject.AddComponent<ShareSDK>();
        }
        SceneManager.sceneLoaded -= MakeNetManager;
        SceneManager.sceneLoaded += MakeNetManager;
        // the start's own scene has done its part: on to the load scene (centre file, connect, login);
        // its NativeInterface, where the Java side sends its callbacks, stays
        NativeInterface native = FindObjectOfType<NativeInterface>();
        if (native != null)
        {
            DontDestroyOnLoad(native.gameObject);
        }
        SceneMgr.Instance.EnterToLoadSceneByHeadMov();
    }

    /// <summary>
    /// The net pump (netManager) lives from the load scene on, kept over the scenes after it; the load
    /// scene makes it again when the game starts again (EnterToLoadSceneAsync destroyed it by name).
    /// </summary>
    static void MakeNetManager(Scene scene, LoadSceneMode mode)
    {
        if (scene.name == "loadScene" && MonoSingleton<netManager>.Instance == null)
        {
            GameObject go = new GameObject("netManager");
            DontDestroyOnLoad(go);
            go.AddComponent<netManager>();
        }
    }

    /// <summary>
    /// The logged-in player's id, which the heartbeat key carries.
    /// </summary>
    public int GetCustID()
    {
        return gameInfo.getInstance().UserId;
    }

    /// <summary>
    /// Starts the game again from the load scene (after the net was stopped).
    /// </summary>
    public void ReloadGame()
    {
        SceneMgr.Instance.EnterToLoadSceneAsync();
    }

    /// <summary>
    /// Restarted on every heartbeat (NetStateHandle); when no next beat comes in time, the
    /// connection is handled as down.
    /// </summary>
    IEnumerator waitNextHeart()
    {
        yield return new WaitForSeconds(HeartOutTime);
        Singleton<NetStateHandle>.Instance.handleNet(2);
    }

    /// <summary>
    /// ShareSDK's user-info answer, handed to the SDK in use.
    /// </summary>
    public void DoGetUserInfoCallback(int reqID, ResponseState state, PlatformType type, Hashtable result)
    {
        Singleton<SDKManager>.Instance.DoGetUserInfoCallback(reqID, state, type, result);
    }

    /// <summary>
    /// Clears the flags of the player's session and the account's data managers, as at the start. The server's switches (UI tags,
    /// ShowMsg/ShowRank/ShowLotto) stay until the server sends new ones.
    /// </summary>
    public void Reset()
    {
        IsBossIn = false;
        Centification = false;
        RealNameType = 0;
        GLoginDays = 0;
        IsShowLoginAward = false;
        IsOneKeyWxLogin = false;
        IsArena = false;
        IsDoPay = false;
        IsNewField = false;
        NewFieldCount = 0;
        IsOnClickNewField = false;
        IsShowTips = false;
        mDelFriendId = 0;
        mFriendRedPoint = 0;
        mFriendRedPointToggle = false;
        mIsLiziPao = false;
        mIsReverse = false;
        mLabourGiftOpen = false;
        mNeedCloseUrl = false;
        mVisitorOutGame = false;
        mWeaponType = 0;
        OpenFormPriateTreasure = false;
        SevenShow = false;
        GlobalEmShopTab = emShopTab.em_Shop_Coin;
        // the last account's data: the next login fills them again
        Singleton<ItemDataMgr>.Instance.Reset();
        Singleton<ExchangeDataMgr>.Instance.Reset();
        Singleton<MailDataMgr>.Instance.Reset();
        Singleton<RankDataMgr>.Instance.Reset();
        Singleton<BankDataMgr>.Instance.Reset();
        Singleton<MarineBabyDataMgr>.Instance.Reset();
        Singleton<ShopDataMgr>.Instance.Reset();
        Singleton<DoubleDataMgr>.Instance.Reset();
        Singleton<RedPointMgr>.Instance.Reset();
    }

    /// <summary>
    /// Seconds as "mm:ss", or "h:mm:ss" from one hour on.
    /// </summary>
    public string getTimeFormat(int seconds)
    {
        if (seconds < 0)
        {
            seconds = 0;
        }
        int h = seconds / 3600;
        int m = seconds % 3600 / 60;
        int s = seconds % 60;
        if (h > 0)
        {
            return string.Format("{0}:{1:D2}:{2:D2}", h, m, s);
        }
        return string.Format("{0:D2}:{1:D2}", m, s);
    }

    /// <summary>
    /// The device id that the heartbeat key carries.
    /// </summary>
    public string GetPhoneMac()
    {
        return SystemInfo.deviceUniqueIdentifier;
    }

    /// <summary>
    /// True when str holds none of the forbidden parts.
    /// </summary>
    public bool ValidateString(string str, string[] forbidden)
    {
        if (string.IsNullOrEmpty(str) || forbidden == null)
        {
            return true;
        }
        for (int i = 0; i < forbidden.Length; i++)
        {
            if (!string.IsNullOrEmpty(forbidden[i]) && str.Contains(forbidden[i]))
            {
                return false;
            }
        }
        return true;
    }

    /// <summary>
    /// Hides obj after fTime seconds (for example the loading overlay after the next scene is in).
    /// </summary>
    public void DelayDeactiveObj(GameObject obj, float fTime)
    {
        StartCoroutine(DeactiveObj(obj, fTime));
    }

    IEnumerator DeactiveObj(GameObject obj, float fTime)
    {
        yield return new WaitForSeconds(fTime);
        if (obj != null)
        {
            obj.SetActive(false);
        }
    }

    /// <summary>
    /// Destroys the object of that name, such as a singleton's object kept over scene loads.
    /// </summary>
    public void DestroyObj(string goName)
    {
        GameObject go = GameObject.Find(goName);
        if (go != null)
        {
            Destroy(go);
        }
    }

    /// <summary>
    /// Starts one of Global's coroutines by its method name (stop it with StopCoroutineByName).
    /// </summary>
    public void StartCoroutineByName(string name)
    {
        StartCoroutine(name);
    }

    public void StopCoroutineByName(string name)
    {
        StopCoroutine(name);
    }

    /// <summary>
    /// The world point, on the room's plane, under a UI object: the UI camera above it maps it to
    /// the screen, the main camera maps that back, 20 units in front of it.
    /// </summary>
    public static Vector3 GetUIToWorldPos(GameObject go)
    {
        Camera uiCamera = go.GetComponentInParent<Camera>();
        Camera mainCamera = Camera.main;
        if (uiCamera == null || mainCamera == null)
        {
            return go.transform.position;
        }
        Vector3 p = uiCamera.WorldToScreenPoint(go.transform.position);
        return mainCamera.ScreenToWorldPoint(p + Vector3.forward * 20);
    }
}
