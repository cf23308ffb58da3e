using MileZa.Net;
using UnityEngine;

/// <summary>
/// The login screen (a scene object of loginScene under UI Root/Camera): the platform (NORDETIA)
/// account form, which sends c21 with the account and password (NetMgr digests the password), the
/// SDK login through SDKManager, and the way to register (Panel_Register).
/// The reply LOGIN goes to gameInfo.handleLogin; a refusal comes as an exception that
/// NetStateHandle shows while the state is OnLogin.
/// </summary>
public class LoginUI : UIBase
{
    private static LoginUI _instance = null;

    private GameObject m_NORDETIALogin;
    private UIInput m_inputAccount;
    private UIInput m_inputPassword;

    public static LoginUI Instance
    {
        get
        {
            if (_instance == null)
                _instance = Singleton<UIMgr>.Instance.GetPanelComponent("LoginUI") as LoginUI;

            return _instance;
        }
    }

    void Start()
    {
        SceneMgr.Instance.SetUIRoot(transform.parent.parent.GetComponent<UIRoot>());
        gameInfo.getInstance().CurrentState = gameConfig.GameState.OnLogin;
        Init();
    }

    protected override void V_Init()
    {
        base.V_Init();
        this.transform.GetComponent<UIPanel>().depth = Defines.Def_Panel_Depth.Panel_LoginUI;
        // The first screen collects the atlases AtlasMaster assigns sprites from (nothing else does).
        Singleton<AtlasMaster>.Instance.Init();

        UIEventListener.Get(Util.Child(transform, "Button_NORDETIA")).onClick = onNORDETIAClick;
        UIEventListener.Get(Util.Child(transform, "Button_QQ")).onClick = onSDKLoginClick;
        UIEventListener.Get(Util.Child(transform, "Button_WeChat")).onClick = onSDKLoginClick;

        m_NORDETIALogin = Util.Child(transform, "NORDETIALogin");
        m_inputAccount = Util.Get<UIInput>(m_NORDETIALogin, "Input_Account");
        m_inputPassword = Util.Get<UIInput>(m_NORDETIALogin, "Input_Password");
        UIEventListener.Get(Util.Child(m_NORDETIALogin, "Button_Login")).onClick = onLoginClick;
        UIEventListener.Get(Util.Child(m_NORDETIALogin, "Button_Register")).onClick = onRegisterClick;
        UIEventListener.Get(Util.Child(m_NORDETIALogin, "Sprite_CloseBt")).onClick = onCloseClick;
    }

    /// <summary>
    /// Shows or hides the platform account form.
    /// </summary>
    public void ShowNORDETIALoginUI(bool bShow)
    {
        m_NORDETIALogin.SetActive(bShow);
    }

    private void onNORDETIAClick(GameObject go)
    {
        MonoSingleton<soundManager>.Instance.playNormalSound(soundEffectType.NormalButton, 1f);
        ShowNORDETIALoginUI(true);
    }

    private void onSDKLoginClick(GameObject go)
    {
        MonoSingleton<soundManager>.Instance.playNormalSound(soundEffectType.NormalButton, 1f);
        LoadingUI.Instance.ShowLoading(5f, LoadingTypeE.em_Type_Login);
        // the SDK's login kind: "1" QQ, "2" WeChat
        SDKManager.Instance.DoSdkLogin(go.name == "Button_QQ" ? "1" : "2");
    }

    private void onLoginClick(GameObject go)
    {
        MonoSingleton<soundManager>.Instance.playNormalSound(soundEffectType.NormalButton, 1f);
        string account = m_inputAccount.value.Trim();
        string password = m_inputPassword.value;
        if (string.IsNullOrEmpty(account))
        {
            TipDialogUI.Instance.ShowTip("账号为4-16位英文或数字。");
            return;
        }
        if (string.IsNullOrEmpty(password))
        {
            TipDialogUI.Instance.ShowTip(Util.LoadStringCsvFromDict(2002));
            return;
        }
        LoadingUI.Instance.ShowLoading(5f, LoadingTypeE.em_Type_Login);
        NetMgr.GetSingletonPtr().SendNORDETIALogin(account, password);
    }

    private void onRegisterClick(GameObject go)
    {
        MonoSingleton<soundManager>.Instance.playNormalSound(soundEffectType.NormalButton, 1f);
        Panel_Register.Instance.Show();
    }

    private void onCloseClick(GameObject go)
    {
        ShowNORDETIALoginUI(false);
    }
}
