/*
 * Popup whose description label is filled from string 3053 at init. It starts hidden and Show
 * makes it visible through SetVisible. The OK button, the background collider and the close sprite
 * each hide it again by deactivating its gameObject.
 */
using UnityEngine;

public class FirstLoginAwardUI : UIBase {
    private static FirstLoginAwardUI m_Instance;
    /// <summary>
    /// Looked up from UIMgr by panel name on first use and cached; the lookup repeats while it
    /// yields null.
    /// </summary>
    public static FirstLoginAwardUI Instance
    {
        get
        {
            if (m_Instance == null)
            {
                m_Instance = UIMgr.Instance.GetPanelComponent("FirstLoginAwardUI") as FirstLoginAwardUI;
            }
            return m_Instance;
        }
    }

    protected override void V_Init()
    {
        Util.Get<UILabel>(transform, "Label_desc").text = Util.LoadStringCsvFromDict(3053);

        UIEventListener.Get(Util.Child(transform, "Button_ok")).onClick = OnShowFirstLoginAwardUIClick;
        UIEventListener.Get(Util.Child(transform, "Sprite_Collider")).onClick = OnShowFirstLoginAwardUIClick;
        UIEventListener.Get(Util.Child(transform, "Sprite_close")).onClick = OnShowFirstLoginAwardUIClick;

        this.gameObject.SetActive(false);
    }

    public void OnShowFirstLoginAwardUIClick(GameObject go)
    {
        this.gameObject.SetActive(false);
    }

    public void Show()
    {
        SetVisible(true);
    }
}
