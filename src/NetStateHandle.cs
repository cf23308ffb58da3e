/*
 * Turns connection events and local error codes into on-screen feedback, chosen by the game state
 * read from gameInfo. handleNet takes a numeric flag and, for each state, calls handleNetTip with
 * a tip kind and a dialog mode. handleNetTip then shows or hides the connection overlay,
 * force-closes loading, shows a dialog, restarts the "waitNextHeart" coroutine and toggles input
 * on the UI camera. handleException sends each error code to the login or middle-screen helpers,
 * which look up tip text and show it, or to BankDataMgr and Panel_Register. The two public flags
 * are written by handleNet's success branch and through their setters.
 */
using MileZa.Net;
using UnityEngine;

public class NetStateHandle : Singleton<NetStateHandle>
{
    /// <summary>
    /// Set to true by a successful connection in handleNet and never set back to false in this
    /// class; only the public setter can clear it.
    /// </summary>
    private bool mHasConnectService = false;
    public bool HasConnectService
    {
        get { return mHasConnectService; }
        set { mHasConnectService = value; }
    }

    /// <summary>
    /// This class only clears it on a successful connection, so any true value comes through the
    /// public setter.
    /// </summary>
    private bool mHasNetDown = false;
    public bool HasNetDown
    {
        get { return mHasNetDown; }
        set { mHasNetDown = value; }
    }

    /// <summary>
    /// 处理网络提示
    /// </summary>
    /// <param name="type"></param>
    public void handleNetTip(gameConfig.NetTipType type, NetTipTypeE modle)
    {
        // Every branch except Heart does nothing while CurrentState is OnLoadingScene, so those
        // tips are dropped during scene loads; Heart still restarts its coroutine. The modle
        // argument only picks the TipDialogUI mode, and Connect, Reconnect and Heart do not use
        // it.
        switch (type)
        {
            // Hides the overlay that Reconnect showed and re-enables the UI camera that Reconnect
            // disabled.
            case gameConfig.NetTipType.Connect:
                if (gameInfo.getInstance().CurrentState != gameConfig.GameState.OnLoadingScene)
                {
                    NetStateTips.Instance.Hide();
                    SetUiCameraEnable(true);
                }
                break;

            case gameConfig.NetTipType.Reconnect:
                // Stops the pending heartbeat wait while reconnecting; a later Heart tip starts it
                // again.
                Global.Instance.StopCoroutineByName("waitNextHeart");
                if (gameInfo.getInstance().CurrentState != gameConfig.GameState.OnLoadingScene)
                {
                    NetStateTips.Instance.Show();
                    // Turning off the UICamera component stops UI input while the reconnect
                    // overlay is up; Connect, Down, Maintenance and Full all turn it back on.
                    SetUiCameraEnable(false);
                }
                break;

            case gameConfig.NetTipType.Heart:
                if (gameInfo.getInstance().CurrentState != gameConfig.GameState.OnLoadingScene)
                {
                    NetStateTips.Instance.Hide();
                }
                // Stopping before starting makes each heartbeat restart the wait instead of
                // leaving an earlier one running beside a new one.
                Global.Instance.StopCoroutineByName("waitNextHeart");
                Global.Instance.StartCoroutineByName("waitNextHeart");
                break;

            case gameConfig.NetTipType.Down:    //网络中断
                if (gameInfo.getInstance().CurrentState != gameConfig.GameState.OnLoadingScene)
                {
                    // Closing loading with the force type keeps any loading indicator from staying
                    // on screen with the disconnect dialog.
                    LoadingUI.Instance.CloseLoading(LoadingTypeE.em_Type_Force);
                    NetStateTips.Instance.Hide();
                    AMFSerialize.ReSetKey(false);

                    // The text depends on ISCONNECT_CENTER as it was before this call: false gives
                    // entry 1505 and true gives 1510. The flag is then forced to true, so a second
                    // Down in a row shows 1510.
                    if (!GFSocket.ISCONNECT_CENTER)
                        TipDialogUI.Instance.ShowTips(modle, Util.LoadStringCsvFromDict(1505), true, false);
                    else
                        TipDialogUI.Instance.ShowTips(modle, Util.LoadStringCsvFromDict(1510), true, false);
                    
                    GFSocket.ISCONNECT_CENTER = true;
                    SetUiCameraEnable(true);
                }
                break;

            case gameConfig.NetTipType.Maintenance: //维修中
                // Takes the same steps as Down, without the key reset or the flag, and uses its
                // own string entry; Full below follows the same pattern.
                if (gameInfo.getInstance().CurrentState != gameConfig.GameState.OnLoadingScene)
                {
                    LoadingUI.Instance.CloseLoading(LoadingTypeE.em_Type_Force);
                    NetStateTips.Instance.Hide();
                    TipDialogUI.Instance.ShowTips(modle, Util.LoadStringCsvFromDict(1506), true, false);
                    SetUiCameraEnable(true);
                }
                break;

            case gameConfig.NetTipType.Full:    //服务器满
                if (gameInfo.getInstance().CurrentState != gameConfig.GameState.OnLoadingScene)
                {
                    LoadingUI.Instance.CloseLoading(LoadingTypeE.em_Type_Force);
                    NetStateTips.Instance.Hide();
                    TipDialogUI.Instance.ShowTips(modle, Util.LoadStringCsvFromDict(1507), true, false);
                    SetUiCameraEnable(true);
                }
                break;

            default:
                break;
        }
    }

    public void handleNet(int flag, string strSrvTips = "")
    {
        // flag is a plain int. Values 0 to 5 match the cases below and any other value is ignored.
        // Most cases act only in the states they list, so, for example, flag 5 during OnGuide does
        // nothing.
        switch (flag)
        {
            case 0: //连接成功
                // Every success clears the down flag, while the service flag only ever moves from
                // false to true here.
                mHasNetDown = false;
                if (!mHasConnectService)
                {
                    mHasConnectService = true;
                }

                // Outside OnGame a success shows nothing here, so the overlay is hidden through
                // this path only during a game.
                if (gameInfo.getInstance().CurrentState == gameConfig.GameState.OnGame)
                {	//游戏中断线连接
                    handleNetTip(gameConfig.NetTipType.Connect, NetTipTypeE.game);
                }
                break;

            case 1: //失败重连
                if (gameInfo.getInstance().CurrentState == gameConfig.GameState.OnGame)
                {   //游戏中重连
                    handleNetTip(gameConfig.NetTipType.Reconnect, NetTipTypeE.game);
                }
                break;

            case 2: //网络断开
                if (gameInfo.getInstance().CurrentState == gameConfig.GameState.OnGame)
                {   //在游戏界面
                    handleNetTip(gameConfig.NetTipType.Down, NetTipTypeE.game);
                }
                else if (gameInfo.getInstance().CurrentState == gameConfig.GameState.OnMiddleUI)
                {   //在中间界面
                    handleNetTip(gameConfig.NetTipType.Down, NetTipTypeE.middle);
                }
                else if (gameInfo.getInstance().CurrentState == gameConfig.GameState.OnLoadingScene)
                {   //在加载界面
                    if (gameInfo.getInstance().LoadScene != null)
                    {
                        handleNetTip(gameConfig.NetTipType.Down, NetTipTypeE.load);
                    }
                }
                else if (gameInfo.getInstance().CurrentState == gameConfig.GameState.OnLogin)
                {   //在登录界面
                    handleNetTip(gameConfig.NetTipType.Down, NetTipTypeE.login);
                }
                else if (gameInfo.getInstance().CurrentState == gameConfig.GameState.OnGuide)
                {   //关闭新手高亮层
                    // Once the highlight camera is hidden, the guide state reuses the in-game
                    // dialog mode.
                    MonoSingleton<GuidePanelUI>.Instance.HighLightUICamera.gameObject.SetActive(false);
                    handleNetTip(gameConfig.NetTipType.Down, NetTipTypeE.game);
                }
                break;

            case 3:     //心跳包
                // Heartbeats reach handleNetTip in every state. The tip mode passed here is not
                // used by the Heart branch.
                handleNetTip(gameConfig.NetTipType.Heart, NetTipTypeE.tip);
                break;

            case 4:     //维修
                // A non-empty server text takes priority. It is shown as-is in load mode in any
                // state, skipping both the state checks and the string table.
                if (!string.IsNullOrEmpty(strSrvTips))
                {
                    LoadingUI.Instance.CloseLoading(LoadingTypeE.em_Type_Force);
                    TipDialogUI.Instance.ShowTips(NetTipTypeE.load, strSrvTips, true, false);
                }
                else
                {
                    // OnGame is checked on its own. The chain below then covers OnGuide,
                    // OnMiddleUI, OnLoadingScene and OnLogin, so any other state gets no
                    // maintenance tip.
                    if (gameInfo.getInstance().CurrentState == gameConfig.GameState.OnGame)
                    {
                        handleNetTip(gameConfig.NetTipType.Maintenance, NetTipTypeE.game);
                    }

                    if (gameInfo.getInstance().CurrentState == gameConfig.GameState.OnGuide)
                    {   //关闭新手高亮层
                        MonoSingleton<GuidePanelUI>.Instance.HighLightUICamera.gameObject.SetActive(false);
                        handleNetTip(gameConfig.NetTipType.Maintenance, NetTipTypeE.game);
                    }
                    else if (gameInfo.getInstance().CurrentState == gameConfig.GameState.OnMiddleUI)
                    {
                        // While the fortune center panel is active, maintenance goes to
                        // BankDataMgr with an empty text instead of the middle-screen dialog.
                        if (FortuneCenterUI.Instance.gameObject.activeSelf)
                        {
                            Singleton<BankDataMgr>.Instance.HandleNetTip(gameConfig.NetTipType.Maintenance, string.Empty);
                        }
                        else
                        {
                            handleNetTip(gameConfig.NetTipType.Maintenance, NetTipTypeE.middle);	//中间界面
                        }
                    }
                    else if (gameInfo.getInstance().CurrentState == gameConfig.GameState.OnLoadingScene)
                    {   //在加载界面
                        if (gameInfo.getInstance().LoadScene != null)
                        {
                            handleNetTip(gameConfig.NetTipType.Maintenance, NetTipTypeE.load);
                        }
                    }
                    else if (gameInfo.getInstance().CurrentState == gameConfig.GameState.OnLogin)
                    {	//在登录界面
                        handleNetTip(gameConfig.NetTipType.Maintenance, NetTipTypeE.login);
                    }
                }
                break;

            case 5:     //服务器满
                // Routes by state the same way as flag 2 but has no guide branch, so a full server
                // during OnGuide shows nothing.
                if (gameInfo.getInstance().CurrentState == gameConfig.GameState.OnGame)
                {   //在游戏界面
                    handleNetTip(gameConfig.NetTipType.Full, NetTipTypeE.game);
                }
                else if (gameInfo.getInstance().CurrentState == gameConfig.GameState.OnMiddleUI)
                {	//在中间界面
                    handleNetTip(gameConfig.NetTipType.Full, NetTipTypeE.middle);
                }
                else if (gameInfo.getInstance().CurrentState == gameConfig.GameState.OnLoadingScene)
                {	//在加载界面
                    if (gameInfo.getInstance().LoadScene != null)
                    {
                        handleNetTip(gameConfig.NetTipType.Full, NetTipTypeE.load);
                    }
                }
                else if (gameInfo.getInstance().CurrentState == gameConfig.GameState.OnLogin)
                {	//在登录界面
                    handleNetTip(gameConfig.NetTipType.Full, NetTipTypeE.login);
                }
                break;

            default:
                break;
        }
    }

    public void handleException(LOCAL_ERROR_CODE errorCode, string errorMsg = "")
    {
        // Every exception first force-closes loading, as long as LoadingUI.Instance tests true.
        if (LoadingUI.Instance)
        {
            LoadingUI.Instance.CloseLoading(LoadingTypeE.em_Type_Force);
        }

        // Most codes show a tip only in the states listed for them and are otherwise dropped. For
        // example, EC_Login_1 raised on the middle screen does nothing beyond the loading close
        // above.
        switch (errorCode)
        {
            case LOCAL_ERROR_CODE.EC_UNKNOWN:
                // With no message, the code goes through the string-table lookup. A supplied
                // message is shown directly and passes false as the third ShowTips argument, where
                // the other tips pass true.
                if (string.IsNullOrEmpty(errorMsg))
                    LoginExceptionHandle(errorCode);
                else
                    TipDialogUI.Instance.ShowTips(NetTipTypeE.tip, errorMsg, false, false);
                break;

            /// 登陆界面
            case LOCAL_ERROR_CODE.EC_Login_1:       //服务器拒绝
                if (gameInfo.getInstance().CurrentState == gameConfig.GameState.OnLogin)
                    LoginExceptionHandle(errorCode);
                break;

            case LOCAL_ERROR_CODE.EC_Login_2:		//显示banner
                // On the middle screen, EC_Login_2 goes only to BankDataMgr, not to the
                // middle-screen dialog.
                if (gameInfo.getInstance().CurrentState == gameConfig.GameState.OnLogin)
                    LoginExceptionHandle(errorCode);		//登录界面
                else if (gameInfo.getInstance().CurrentState == gameConfig.GameState.OnMiddleUI)
                    Singleton<BankDataMgr>.Instance.handleException(errorCode);		//中间界面
                break;

            case LOCAL_ERROR_CODE.EC_checkAndGetUserInfo_1: //解析错误
                if (gameInfo.getInstance().CurrentState == gameConfig.GameState.OnLogin)
                    LoginExceptionHandle(errorCode);
                else if (gameInfo.getInstance().CurrentState == gameConfig.GameState.OnMiddleUI)
                    MiddleSenceExceptionHandle(errorCode);
                break;

            /// 中间界面
            case LOCAL_ERROR_CODE.EC_ImageIndex_ERROR:
            case LOCAL_ERROR_CODE.EC_NickName_ERROR:
            case LOCAL_ERROR_CODE.EC_Phonenum_ERROR:
                if (gameInfo.getInstance().CurrentState == gameConfig.GameState.OnMiddleUI)
                    MiddleSenceExceptionHandle(errorCode);
                break;

            /// 登陆界面
            case LOCAL_ERROR_CODE.EC_registerUserInfo_1:
            case LOCAL_ERROR_CODE.EC_registerUserInfo_2:
            case LOCAL_ERROR_CODE.EC_registerUserInfo_3:
            case LOCAL_ERROR_CODE.EC_registerUserInfo_4:
            case LOCAL_ERROR_CODE.EC_GetUserInfo_Faild:
                if (gameInfo.getInstance().CurrentState == gameConfig.GameState.OnLogin)
                    LoginExceptionHandle(errorCode);		//登录界面
                else if (gameInfo.getInstance().CurrentState == gameConfig.GameState.OnMiddleUI)
                    MiddleSenceExceptionHandle(errorCode);	//中间界面
                break;

            /// 中间界面
            case LOCAL_ERROR_CODE.EC_drawCoin_1:
                if (gameInfo.getInstance().CurrentState == gameConfig.GameState.OnMiddleUI)
                    MiddleSenceExceptionHandle(errorCode);
                break;

            /// 中间界面/银行界面
            case LOCAL_ERROR_CODE.EC_drawCoin_2:
                // Both the middle-screen helper and BankDataMgr receive the code, so one error
                // reaches two handlers.
                if (gameInfo.getInstance().CurrentState == gameConfig.GameState.OnMiddleUI)
                {
                    MiddleSenceExceptionHandle(errorCode);
                    Singleton<BankDataMgr>.Instance.handleException(errorCode);
                }
                break;

            /// 中间界面
            case LOCAL_ERROR_CODE.EC_drawCoin_3:        //密码错误	(添加第几次提示)
            case LOCAL_ERROR_CODE.EC_depositCoin_1:		//密码错误	(添加第几次提示)
            case LOCAL_ERROR_CODE.EC_depositCoin_2:		//余额不足
                if (gameInfo.getInstance().CurrentState == gameConfig.GameState.OnMiddleUI)
                    MiddleSenceExceptionHandle(errorCode);
                break;

            case LOCAL_ERROR_CODE.EC_NORDETIABind_Have:		//基金会绑定 用户已绑定基金会
                if (gameInfo.getInstance().CurrentState == gameConfig.GameState.OnMiddleUI)
                    MiddleSenceExceptionHandle(errorCode);
                break;

            case LOCAL_ERROR_CODE.EC_PC_JJHLOGIN_ERROR:	//PC登陆的用户已经绑定登录手机基金会(账号绑定)
                if (gameInfo.getInstance().CurrentState == gameConfig.GameState.OnMiddleUI)
                {
                    // With the fortune center active, only BankDataMgr sees the code. Otherwise
                    // MiddleSenceExceptionHandle gets it, and that helper returns without a dialog
                    // for this code.
                    if (FortuneCenterUI.Instance.gameObject.activeSelf)
                    {
                        Singleton<BankDataMgr>.Instance.handleException(errorCode);
                    }
                    else
                        MiddleSenceExceptionHandle(errorCode);
                }
                break;

            /// 中间界面/银行界面
            case LOCAL_ERROR_CODE.EC_PC_NORDETIA_CLOSEBANK:	//关闭银行 || 基金会 (关闭界面的同时弹列表)
                if (gameInfo.getInstance().CurrentState == gameConfig.GameState.OnMiddleUI)
                {
                    MiddleSenceExceptionHandle(errorCode);
                    Singleton<BankDataMgr>.Instance.handleException(errorCode);
                }
                break;

            case LOCAL_ERROR_CODE.EC_ExchangeCharm_TooManyTimes:
            case LOCAL_ERROR_CODE.EC_ExchangeCharm_1:
                if (gameInfo.getInstance().CurrentState == gameConfig.GameState.OnMiddleUI)
                    MiddleSenceExceptionHandle(errorCode);
                break;

            case LOCAL_ERROR_CODE.EC_ExchangeCharm_2:
                if (gameInfo.getInstance().CurrentState == gameConfig.GameState.OnMiddleUI)
                {
                    MiddleSenceExceptionHandle(errorCode);		//中间界面
                    Singleton<BankDataMgr>.Instance.handleException(errorCode);		//银行界面
                }
                break;

            case LOCAL_ERROR_CODE.EC_queryCharm_1:
            case LOCAL_ERROR_CODE.EC_ExchangeCharm_3:
                if (gameInfo.getInstance().CurrentState == gameConfig.GameState.OnMiddleUI)
                {
                    MiddleSenceExceptionHandle(errorCode);		//中间界面
                }
                break;

            case LOCAL_ERROR_CODE.EC_Register_SMS_TimeOut:
            case LOCAL_ERROR_CODE.EC_Register_Phone_Registered:
            case LOCAL_ERROR_CODE.EC_Register_SMS_NumMax:
            case LOCAL_ERROR_CODE.EC_Register_SMS_60S:
            case LOCAL_ERROR_CODE.EC_Register_Fail_Try_Again:
            case LOCAL_ERROR_CODE.EC_Register_Often:
                // In either state the tip is shown through the login helper, and Panel_Register
                // also receives the same code.
                if (gameInfo.getInstance().CurrentState == gameConfig.GameState.OnLogin
                    || gameInfo.getInstance().CurrentState == gameConfig.GameState.OnMiddleUI)
                {
                    LoginExceptionHandle(errorCode);		//登录界面 || 中间界面
                    Panel_Register.Instance.SMSErrorCodeHandle(errorCode);
                }
                break;

            //用户平台未授权 (微信接口返回)
            case LOCAL_ERROR_CODE.EC_WiXin_Unauth:
                if (gameInfo.getInstance().CurrentState == gameConfig.GameState.OnLogin
                    || gameInfo.getInstance().CurrentState == gameConfig.GameState.OnMiddleUI)
                {
                    LoginExceptionHandle(errorCode);       //登录界面 || 中间界面
                }
                if (gameInfo.getInstance().CurrentState == gameConfig.GameState.OnLogin)
                {
                    // The NORDETIA login UI reopens only on the login screen, after the tip.
                    LoginUI.Instance.ShowNORDETIALoginUI(true);
                }
                break;

            // Only the middle screen reacts, through the same lookup-and-show helper that the
            // login screen uses.
            case LOCAL_ERROR_CODE.EC_WIN_ENOUGH:
                if (gameInfo.getInstance().CurrentState == gameConfig.GameState.OnMiddleUI)
                {
                    LoginExceptionHandle(errorCode);
                }
                break;

            case LOCAL_ERROR_CODE.EC_Jinbi_NotEnough:
                // In a game, a coin shortage shows no tip. It stores RealNameType 3 and the coin
                // shop tab in Global before sending the query with 3. Outside a game, the
                // string-table tip is shown instead.
                if (gameInfo.getInstance().CurrentState == gameConfig.GameState.OnGame)
                {
                    Global.Instance.RealNameType = 3;
                    Global.Instance.GlobalEmShopTab = emShopTab.em_Shop_Coin;
                    NetMgr.GetSingletonPtr().SendReamNameQuenry(3);
                }
                else
                    LoginExceptionHandle(errorCode);
                break;

            // Follows the coin case above, with the diamond shop tab stored before the query.
            case LOCAL_ERROR_CODE.EC_Zuanshi_NotEnough:
                if (gameInfo.getInstance().CurrentState == gameConfig.GameState.OnGame)
                {
                    Global.Instance.RealNameType = 3;
                    Global.Instance.GlobalEmShopTab = emShopTab.em_Shop_Diamond;
                    NetMgr.GetSingletonPtr().SendReamNameQuenry(3);
                }
                else
                    LoginExceptionHandle(errorCode);
                break;

            default:
                // Unlisted codes show their string-table text in any state. Codes without text
                // return silently, after the forced loading close.
                string strErrorTips = Util.FindErrorContentFromErrorType(errorCode);
                if (string.IsNullOrEmpty(strErrorTips))
                    return;
                TipDialogUI.Instance.ShowTips(NetTipTypeE.tip, strErrorTips, true, false);
                break;
        }
    }

    private void SetUiCameraEnable(bool bEnabled)
    {
        // Looks for a child named "Camera" directly under SceneMgr's UIRoot and switches its
        // UICamera component. If the root or the component is missing, it returns and changes
        // nothing.
        if (SceneMgr.Instance.UIRoot == null) { return; }

        GameObject gameObject = SceneMgr.Instance.UIRoot.transform.Find("Camera").gameObject;
        if (gameObject == null) { return; }

        UICamera uiCamera = gameObject.GetComponent<UICamera>();
        if (uiCamera == null) { return; }

        uiCamera.enabled = bEnabled;
    }

    /// <summary>
    /// 登录界面异常处理
    /// </summary>
    /// <param name="errorCode"></param>
    private void LoginExceptionHandle(LOCAL_ERROR_CODE errorCode)
    {
        // If no text is found, it only logs, leaving the common loading type open. Otherwise it
        // shows the tip and then closes that loading type, on top of the forced close
        // handleException already did.
        string strTips = Util.FindErrorContentFromErrorType(errorCode);
        if (string.IsNullOrEmpty(strTips))
        {
            Debug.Log("Can't find login error code:" + errorCode);
            return;
        }

        TipDialogUI.Instance.ShowTips(NetTipTypeE.tip, strTips, true, false);
        LoadingUI.Instance.CloseLoading(LoadingTypeE.em_Type_Common);
    }

    /// <summary>
    /// 中间界面异常处理
    /// </summary>
    /// <param name="errorCode"></param>
    private void MiddleSenceExceptionHandle(LOCAL_ERROR_CODE errorCode)
    {
        // Uses the same lookup, logging and closing steps as the login helper.
        string strTips = Util.FindErrorContentFromErrorType(errorCode);
        if (string.IsNullOrEmpty(strTips))
        {
            Debug.Log("Can't find middle error code:" + errorCode);
            return;
        }

        // The lookup runs first, so a code without text is logged; this code then returns even
        // when text exists, and no generic tip appears.
        if (errorCode == LOCAL_ERROR_CODE.EC_PC_JJHLOGIN_ERROR)
        {   //改变为二次绑定提示(客户端动态添加)
            return;
        }

        TipDialogUI.Instance.ShowTips(NetTipTypeE.tip, strTips, true, false);
        LoadingUI.Instance.CloseLoading(LoadingTypeE.em_Type_Common);
    }
}
