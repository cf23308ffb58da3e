using UnityEngine;

/// <summary>
/// The player's level-up tip in the room: the new level (stored 0-based, shown 1-based) and the
/// award of that level from the upgrade-award table; it hides itself after a few seconds.
/// </summary>
public class levelUpTipDialogUI : UIBase
{
    private static levelUpTipDialogUI _instance = null;

    private UILabel m_lbLevel;
    private UILabel m_lbAward;

    public static levelUpTipDialogUI Instance
    {
        get
        {
            if (_instance == null)
                _instance = Singleton<UIMgr>.Instance.GetPanelComponent("levelUpTipDialogUI") as levelUpTipDialogUI;

            return _instance;
        }
    }

    protected override void V_Init()
    {
        base.V_Init();
        m_lbLevel = Util.Get<UILabel>(transform, "Label_Level");
        m_lbAward = Util.Get<UILabel>(transform, "Label_Award");
    }

    public void Show(byte level)
    {
        m_lbLevel.text = (level + 1).ToString();
        m_lbAward.text = Util.GetReAwardNumberFromLevel(level).ToString();
        SetVisible(true);
        CancelInvoke("Hide");
        Invoke("Hide", 3f);
    }

    private void Hide()
    {
        SetVisible(false);
    }
}
