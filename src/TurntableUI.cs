using MileZa.Net;
using UnityEngine;

/// <summary>
/// The lucky wheel (from the lobby and the room): opening it asks for the eight rewards (c43
/// "0"), the spin button spins for pearls (c43 "1"); TurntableUIDataMgr hands the answers back.
/// </summary>
public class TurntableUI : UIBase
{
    private static TurntableUI _instance = null;

    private UILabel m_lbPearl;
    private UILabel[] m_lbItems = new UILabel[8];
    private UILabel m_lbResult;
    // How long the wheel turns before it shows the field it stopped on.
    private const float SpinSeconds = 2f;

    public static TurntableUI Instance
    {
        get
        {
            if (_instance == null)
                _instance = Singleton<UIMgr>.Instance.GetPanelComponent("TurntableUI") as TurntableUI;

            return _instance;
        }
    }

    /// <summary>
    /// True while the wheel is open in the current scene (its data manager updates it then).
    /// </summary>
    public static bool IsOpen
    {
        get { return _instance != null && _instance.gameObject.activeSelf; }
    }

    protected override void V_Init()
    {
        base.V_Init();
        m_lbPearl = Util.Get<UILabel>(transform, "Label_Pearl");
        m_lbResult = Util.Get<UILabel>(transform, "Label_Result");
        for (int i = 0; i < m_lbItems.Length; i++)
        {
            m_lbItems[i] = Util.Get<UILabel>(transform, "Items/Item" + (i + 1));
        }
        UIEventListener.Get(Util.Child(transform, "Sprite_SpinBt")).onClick = onSpinClick;
        UIEventListener.Get(Util.Child(transform, "Sprite_CloseBt")).onClick = onCloseBtClick;
    }

    public void Show()
    {
        SetVisible(true);
        m_lbResult.text = string.Empty;
        UpdatePearl();
        UpdateItems();
        NetMgr.GetSingletonPtr().SendGetTurntableID("0");
    }

    public void UpdatePearl()
    {
        m_lbPearl.text = Singleton<TurntableUIDataMgr>.Instance.PearlNum.ToString();
    }

    public void UpdateItems()
    {
        int[] items = Singleton<TurntableUIDataMgr>.Instance.Items;
        for (int i = 0; i < m_lbItems.Length; i++)
        {
            m_lbItems[i].text = items[i].ToString();
        }
    }

    /// <summary>
    /// The wheel turns to the field the server chose with its sound (soundManager's turntable
    /// sound on the music source), and shows what it pays when it stops.
    /// </summary>
    public void ShowSelect()
    {
        m_lbResult.text = string.Empty;
        MonoSingleton<soundManager>.Instance.PlayTurntableSound();
        Invoke("StopSpin", SpinSeconds);
    }

    private void StopSpin()
    {
        MonoSingleton<soundManager>.Instance.StopTurntableSound();
        TurntableUIDataMgr data = Singleton<TurntableUIDataMgr>.Instance;
        m_lbResult.text = data.SelectID >= 1 && data.SelectID <= data.Items.Length
            ? data.Items[data.SelectID - 1] + " x" + data.Odds : string.Empty;
    }

    private void onSpinClick(GameObject go)
    {
        MonoSingleton<soundManager>.Instance.playNormalSound(soundEffectType.NormalButton, 1f);
        LoadingUI.Instance.ShowLoading(5f, LoadingTypeE.em_Type_Common);
        NetMgr.GetSingletonPtr().SendGetTurntableID("1");
    }

    private void onCloseBtClick(GameObject go)
    {
        SetVisible(false);
    }
}
