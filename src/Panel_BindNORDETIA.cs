/*
 * Collects a platform account and password, checks them locally and sends the bind request. Show
 * depends on the two inputs that V_Init caches. After a submit, the panel hides and a forced
 * loading cover stays until the reply arrives. The register button swaps this panel for the
 * registration one.
 */
using MileZa.Net;
using UnityEngine;

/// <summary>
/// Binds a platform (NORDETIA) account to the player's account: c25 with the account and password
/// (NetMgr digests the password); BindNORDETIA_OK goes to gameInfo.handleBindJJHOK. Registering a
/// new platform account on the way goes through Panel_Register (c29 while in the lobby).
/// </summary>
public class Panel_BindNORDETIA : UIBase
{
    private static Panel_BindNORDETIA _instance = null;

    private UIInput m_inputAccount;
    private UIInput m_inputPassword;

    public static Panel_BindNORDETIA Instance
    {
        get
        {
            // The panel is looked up once by name through UIMgr and then cached; it stays null if
            // that component is not a Panel_BindNORDETIA.
            if (_instance == null)
                _instance = Singleton<UIMgr>.Instance.GetPanelComponent("Panel_BindNORDETIA") as Panel_BindNORDETIA;

            return _instance;
        }
    }

    protected override void V_Init()
    {
        base.V_Init();
        this.transform.GetComponent<UIPanel>().depth = Defines.Def_Panel_Depth.BindNORDETIA;

        m_inputAccount = Util.Get<UIInput>(transform, "Input_Account");
        m_inputPassword = Util.Get<UIInput>(transform, "Input_Password");
        UIEventListener.Get(Util.Child(transform, "Sprite_SumitBt")).onClick = onSumitBtClick;
        UIEventListener.Get(Util.Child(transform, "Sprite_RegisterBt")).onClick = onRegisterBtClick;
        UIEventListener.Get(Util.Child(transform, "Sprite_CloseBt")).onClick = onCloseBtClick;
    }

    public void Show()
    {
        // Clearing both fields makes every opening start blank, so an earlier entry is never
        // resubmitted.
        m_inputAccount.value = string.Empty;
        m_inputPassword.value = string.Empty;
        SetVisible(true);
    }

    private void onSumitBtClick(GameObject go)
    {
        MonoSingleton<soundManager>.Instance.playNormalSound(soundEffectType.NormalButton, 1f);
        string account = m_inputAccount.value.Trim();
        // Length is counted after trimming: " abc " becomes "abc" (3 characters) and is refused,
        // while "abcd" passes.
        if (account.Length < 4 || account.Length > 16)
        {
            TipDialogUI.Instance.ShowTip("账号为4-16位英文或数字。");
            return;
        }
        if (string.IsNullOrEmpty(m_inputPassword.value))
        {
            TipDialogUI.Instance.ShowTip(Util.LoadStringCsvFromDict(2002));
            return;
        }
        // The forced cover blocks the UI for up to 5 seconds while the bind reply is awaited. The
        // password is sent exactly as typed, while the account is sent trimmed.
        LoadingUI.Instance.ShowLoading(5f, LoadingTypeE.em_Type_Force);
        NetMgr.GetSingletonPtr().SendBindNORDETIA(account, m_inputPassword.value);
        SetVisible(false);
    }

    private void onRegisterBtClick(GameObject go)
    {
        SetVisible(false);
        Panel_Register.Instance.Show();
    }

    private void onCloseBtClick(GameObject go)
    {
        SetVisible(false);
    }
}
