/*
 * Collects a name and an identity-card number, checks them in a fixed order, and on success writes
 * a marker to PlayerPrefs and destroys the panel. Start looks up the inputs and wires both
 * buttons. Closing and a successful submit both destroy the GameObject, so this instance cannot be
 * shown again afterwards.
 */
using UnityEngine;

public class Panel_RealNameSystem : UIBase
{
    UIInput m_UserName;
    UIInput m_IdentityCard;
    UIButton m_SubmitBt;
    UIButton m_CloseBt;

    // Use this for initialization
    void Start()
    {
        m_UserName = Util.Get<UIInput>(transform, "Input_UserName");
        m_IdentityCard = Util.Get<UIInput>(transform, "Input_Identity");
        m_SubmitBt = Util.Get<UIButton>(transform, "Sprite_SumitBt");
        UIEventListener.Get(m_SubmitBt.gameObject).onClick = OnSubmitClick;

        m_CloseBt = Util.Get<UIButton>(transform, "Sprite_CloseBt");
        UIEventListener.Get(m_CloseBt.gameObject).onClick = OnCloseClick;
    }

    void OnCloseClick(GameObject go)
    {
        Util.SafeDestroy(gameObject);
    }

    void OnSubmitClick(GameObject go)
    {
        // Each check shows a tip and returns at the first failure, so a one-character name is
        // rejected here before the character test runs.
        if (m_UserName.value.Length <= 1)
        {
            TipDialogUI.Instance.ShowTip("姓名不能少于2位", false);
            return;
        }
        

        if (Util.IsChinese(m_UserName.value) == false)
        {
            TipDialogUI.Instance.ShowTip("姓名必须为汉字", false);
            return;
        }

        // Only inputs shorter than 18 are stopped here; longer strings go on to
        // Util.IsIdentityCardNum.
        if (m_IdentityCard.value.Length < 18)
        {
            TipDialogUI.Instance.ShowTip("身份证必须为18位", false);
            return;
        }

        if (Util.IsIdentityCardNum(m_IdentityCard.value) == false)
        {
            TipDialogUI.Instance.ShowTip("不是合法的身份证", false);
            return;
        }

        // Only the fixed marker value is saved under the key, not the entered name or number.
        PlayerPrefs.SetString("IdentityCard", "allright");

        TipDialogUI.Instance.ShowTip("认证成功", false);

        Util.SafeDestroy(gameObject);
    }

    public void Show()
    {
        gameObject.SetActive(true);
    }
}
