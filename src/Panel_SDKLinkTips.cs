/*
 * Shows a small tips panel with a title framed by dashes and two labeled buttons, whose text is
 * loaded from the string table during V_Init. The close button and the Sprite_Collider backdrop
 * both hide the panel through onCloseBtClick, and the two link handlers are wired but take no
 * action. Instance looks the panel up from UIMgr by name on first use and caches it.
 */
using UnityEngine;

public class Panel_SDKLinkTips : UIBase
{
    private static Panel_SDKLinkTips _instance = null;

    private UILabel m_lbTitle;
    private UILabel m_lbQQpay;
    private UILabel m_lbWeiPay;

    public static Panel_SDKLinkTips Instance
    {
        get
        {
            if (_instance == null)
                _instance = Singleton<UIMgr>.Instance.GetPanelComponent("Panel_SDKLinkTips") as Panel_SDKLinkTips;

            return _instance;
        }
    }

    protected override void V_Init()
    {
        base.V_Init();
        this.transform.GetComponent<UIPanel>().depth = Defines.Def_Panel_Depth.Panel_LinkTip;
        GameObject tempObject = null;

        m_lbTitle = Util.Get<UILabel>(transform, "Label_text");
        // The title text from the string table sits between two runs of five dashes.
        m_lbTitle.text = "-----" + Util.LoadStringCsvFromDict(6302) + "-----";

        tempObject = transform.Find("Sprite_CloseBt").gameObject;
        UIEventListener.Get(tempObject).onClick = onCloseBtClick;

        // Clicking the collider sprite closes the panel just as the close button does.
        tempObject = transform.Find("Sprite_Collider").gameObject;

        UIEventListener.Get(tempObject).onClick = onCloseBtClick;

        tempObject = transform.Find("Sprite_PayQQ").gameObject;

        m_lbQQpay = Util.Get<UILabel>(tempObject, "Label");
        m_lbQQpay.text = Util.LoadStringCsvFromDict(6300);

        UIEventListener.Get(tempObject).onClick = onLink1Click;

        tempObject = transform.Find("Sprite_PayWX").gameObject;

        m_lbWeiPay = Util.Get<UILabel>(tempObject, "Label");
        m_lbWeiPay.text = Util.LoadStringCsvFromDict(6301);

        UIEventListener.Get(tempObject).onClick = onLink2Click;
    }

    public void Show()
    {
        this.SetVisible(true);
    }

    private void Hide()
    {
        this.SetVisible(false);
    }

    public void onLink1Click(GameObject obj)
    {
    }

    public void onLink2Click(GameObject obj)
    {
    }

    public void onCloseBtClick(GameObject obj)
    {
        Hide();
    }
}
