/*
 * Sets up the main hub screen once it loads: Awake fits the UI root height to the screen, and
 * Start registers the scene with shared game state, restores the saved scene index, sends the
 * first data queries, and shows pending tips. Button handlers open side panels or send requests,
 * and ShowOrHideLoginSeven later shows or hides the seven-day button from gameInfo.LoginSevenDay.
 */
using UnityEngine;

public class middleScene : MonoBehaviour
{
    #region 变量

    private GameObject mSevenDayBtn;

    gameInfo mGameInfo = gameInfo.getInstance();
    #endregion

    #region 生命周期
    /// <summary>
    /// With a 1280x720 design size, a 1920x1440 screen (ratio 0.75 &gt; 0.5625) gets manualHeight
    /// round(1280/1920*1440) = 960, while a 2340x1080 screen (0.46) keeps 720; taller screens get a
    /// larger height so the design width still fits.
    /// </summary>
    static void AdaptiveUI()
    {
        int controlW = gameConfig.ScreenDesignSize.width;
        int controlH = gameConfig.ScreenDesignSize.height;
        UIRoot root = GameObject.FindObjectOfType<UIRoot>();
        if (root != null)
        {
            if (System.Convert.ToSingle(Screen.height) / Screen.width > System.Convert.ToSingle(controlH) / controlW)
            {
                root.manualHeight = Mathf.RoundToInt(System.Convert.ToSingle(controlW) / Screen.width * Screen.height);
            }
            else
            {
                root.manualHeight = controlH; ;
            }
        }
    }
    void Awake()
    {
        // Requests fullscreen at the current resolution before AdaptiveUI reads Screen.width and
        // Screen.height.
        Screen.SetResolution(Screen.width, Screen.height, true);
        middleScene.AdaptiveUI();
    }

    void Start()
    {
        // Expects this object to sit directly under the UIRoot.
        SceneMgr.Instance.SetUIRoot(transform.parent.GetComponent<UIRoot>());
        mGameInfo.CurrentSceneIndex = 0;
        // The index is first reset to 0 and then replaced by a stored nonzero "SceneId" from
        // PlayerPrefs when one exists.
        if (gameInfo.getInstance().CurrentSceneIndex == 0 &&
            PlayerPrefs.HasKey("SceneId") && PlayerPrefs.GetInt("SceneId") != 0)
        {
            gameInfo.getInstance().CurrentSceneIndex = (byte)PlayerPrefs.GetInt("SceneId");
        }
        mGameInfo.MiddleScene = this;
        mGameInfo.CurrentState = gameConfig.GameState.OnMiddleUI;
        LoadingUI.Instance.CloseLoading(LoadingTypeE.em_Type_Login);
        getObjects();
        // When HaveNORDETIAGuideAward is 1, the login award, pearl query and mail query are all
        // skipped.
        if (mGameInfo.HaveNORDETIAGuideAward != 1)
        {
            checkLoginAward();
            if (Singleton<ExchangeDataMgr>.Instance.PearlNumInit == false)
            {
                // Set before sending so the pearl count is queried only once per session.
                Singleton<ExchangeDataMgr>.Instance.PearlNumInit = true;
                Singleton<ExchangeDataMgr>.Instance.SendQueryPearlNum();
            }
            Singleton<MailDataMgr>.Instance.SendQueryMailData();
        }
        PersonalInfoUI.Instance.Show();
        if (SceneMgr.Instance.IsTwentyMinutes == true)
        {
            string content = Util.LoadStringCsvFromDict(6604); //连续游戏时间已经超过20分钟,请合理安排游戏时间
            TipDialogUI.Instance.ShowTips(NetTipTypeE.tip, content, false, false);
            // Cleared after showing so the 20-minute notice appears once per trigger.
            SceneMgr.Instance.IsTwentyMinutes = false;
        }
        if (gameInfo.getInstance().UserIsBind != 0) //已经绑定再拉取魅力值
        {
            MileZa.Net.NetMgr.GetSingletonPtr().SendQueryCharmValue();
        }

        Global.Instance.IsNewField = false;

        // Shows the visitor time-limit tip with the bind action, then clears the flag so it is not
        // shown on the next entry.
        if (Global.Instance.mVisitorOutGame == true)
        {
            string content = "您当前为游客模式登录，今日在渔场内体验时间已用完。绑定示例平台账号后可解除限制并获得更多会员专享福利！";
            TipDialogUI.Instance.ShowTips(NetTipTypeE.BindNORDETIAGame, content, false, false);
            Global.Instance.mVisitorOutGame = false;
        }
    }

    private void checkLoginAward()
    {
        if (mGameInfo.LoginAward != null)
        {
            NewLoginAwardUI.Instance.Show();
        }
    }

    void OnDestroy()
    {
        mGameInfo.MiddleScene = null;
    }
    #endregion

    #region 功能
    /// <summary>
    /// Paths are relative to this object, so renaming a button under ButtonPanel breaks its click
    /// binding.
    /// </summary>
    private void getObjects()
    {
        GameObject go = transform.Find("ButtonPanel/turnTableButton").gameObject;
        UIEventListener.Get(go).onClick = OnTurnTableClick;

        mSevenDayBtn = transform.Find("ButtonPanel/SuperWeaponButton").gameObject;
        UIEventListener.Get(mSevenDayBtn).onClick = onSuperWeaponClick;
        // Hidden at start; ShowOrHideLoginSeven makes it visible once LoginSevenDay is known.
        mSevenDayBtn.SetActive(false);

        go = transform.Find("ButtonPanel/BtnPirateTreasure").gameObject;
        UIEventListener.Get(go).onClick = _onPirateTreasureClick;
    }


    public void handleGetAwardOk(byte dayIndex)
    {
        NewLoginAwardUI.Instance.GetAwardMsgCallbackHandle();
    }


    private void _onPirateTreasureClick(GameObject obj)
    {
        Global.Instance.OpenFormPriateTreasure = true;
        UIPirateTreasure.Instance.Show(1);
    }

    private void OnTurnTableClick(GameObject obj)
    {
        TurntableUI.Instance.Show();
        MonoSingleton<soundManager>.Instance.playNormalSound(soundEffectType.NormalButton, 1f);
    }

    private void onSuperWeaponClick(GameObject go)
    {
        Global.Instance.SevenShow = true;
        MileZa.Net.NetMgr.GetSingletonPtr().SendSevenDayStatus();
        MonoSingleton<soundManager>.Instance.playNormalSound(soundEffectType.NormalButton, 1f);
    }

    /// <summary>
    /// Must run after getObjects has set mSevenDayBtn, i.e. after Start.
    /// </summary>
    public void ShowOrHideLoginSeven()
    {
        if (gameInfo.getInstance().LoginSevenDay == 0)
        {
            mSevenDayBtn.SetActive(false);
        }
        else
        {
            mSevenDayBtn.SetActive(true);
        }
    }

    #endregion
}
