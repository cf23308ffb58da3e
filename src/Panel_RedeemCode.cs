/*
 * Lets the player enter a gift code and a password, sends them and shows the server's answer as a
 * tip. Only the code is checked before sending. The submit handler opens a common loading cover,
 * and SynRedeemCodeCallback closes it when the result arrives. The panel stays open, so several
 * codes can be tried in a row.
 */
using MileZa.Net;
using UnityEngine;

/// <summary>
/// Redeems a gift code (c58 with the code and its password); the server's SynRedeemCode result
/// comes back through SynRedeemCodeCallback: 1 redeemed, anything else refused.
/// </summary>
public class Panel_RedeemCode : UIBase
{
    private static Panel_RedeemCode _instance = null;

    private UIInput m_inputCode;
    private UIInput m_inputPassword;

    public static Panel_RedeemCode Instance
    {
        get
        {
            if (_instance == null)
                _instance = Singleton<UIMgr>.Instance.GetPanelComponent("Panel_RedeemCode") as Panel_RedeemCode;

            return _instance;
        }
    }

    protected override void V_Init()
    {
        base.V_Init();
        this.transform.GetComponent<UIPanel>().depth = Defines.Def_Panel_Depth.RedeemCode;

        m_inputCode = Util.Get<UIInput>(transform, "Input_Code");
        m_inputPassword = Util.Get<UIInput>(transform, "Input_Password");
        UIEventListener.Get(Util.Child(transform, "Sprite_SumitBt")).onClick = onSumitBtClick;
        UIEventListener.Get(Util.Child(transform, "Sprite_CloseBt")).onClick = onCloseBtClick;
    }

    public void Show()
    {
        m_inputCode.value = string.Empty;
        m_inputPassword.value = string.Empty;
        SetVisible(true);
    }

    public void SynRedeemCodeCallback(int result)
    {
        LoadingUI.Instance.CloseLoading(LoadingTypeE.em_Type_Common);
        // Any result other than 1, including 0 or a negative value, shows the invalid-code tip.
        TipDialogUI.Instance.ShowTip(result == 1 ? "兑换成功" : "兑换码无效");
    }

    private void onSumitBtClick(GameObject go)
    {
        MonoSingleton<soundManager>.Instance.playNormalSound(soundEffectType.NormalButton, 1f);
        // A blank code, or one of only spaces, returns after the click sound with no tip and no
        // request.
        if (string.IsNullOrEmpty(m_inputCode.value.Trim()))
        {
            return;
        }
        LoadingUI.Instance.ShowLoading(5f, LoadingTypeE.em_Type_Common);
        // The code is trimmed again for sending, while the password goes as typed. The panel is
        // not hidden here.
        NetMgr.GetSingletonPtr().SendRedeemCode(m_inputCode.value.Trim(), m_inputPassword.value);
    }

    private void onCloseBtClick(GameObject go)
    {
        SetVisible(false);
    }
}
