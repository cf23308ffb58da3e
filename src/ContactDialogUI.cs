/*
 * Shows a fixed contact panel. V_Init fills its description and the labels under "tel" from
 * string-table entries, and it wires both the close button and the background collision sprite to
 * close the panel. ShowDlg activates the panel's GameObject, and OnCloseClick plays the button
 * sound and then deactivates it.
 */
using UnityEngine;

public class ContactDialogUI : UIBase
{
    private static ContactDialogUI _instance = null;
    public static ContactDialogUI Instance
    {
        get
        {
            if (_instance == null)
            {
                _instance = Singleton<UIMgr>.Instance.GetPanelComponent("ContactDialogUI") as ContactDialogUI;
            }
            return _instance as ContactDialogUI;
        }
    }

    protected override void V_Init()
    {

        base.V_Init();

        // The background sprite gets the same handler, so tapping outside the content also closes
        // the panel.
        GameObject gb = transform.Find("close").gameObject;
        UIEventListener.Get(gb).onClick = OnCloseClick;

        gb = transform.Find("Sprite_Collision").gameObject;
        UIEventListener.Get(gb).onClick = OnCloseClick;

        gb = transform.Find("Label_desc").gameObject;
        gb.GetComponent<UILabel>().text = Singleton<CSVLoadMgr>.Instance.m_stringCSV.GetString(4604);

        gb = transform.Find("tel/Label_tel_desc").gameObject;
        gb.GetComponent<UILabel>().text = Singleton<CSVLoadMgr>.Instance.m_stringCSV.GetString(6162);

        gb = transform.Find("tel/Label_tel").gameObject;
        gb.GetComponent<UILabel>().text = Singleton<CSVLoadMgr>.Instance.m_stringCSV.GetString(6163);
    }

    public void ShowDlg()
    {
        gameObject.SetActive(true);
    }

    void OnCloseClick(GameObject obj)
    {
        MonoSingleton<soundManager>.Instance.playNormalSound(soundEffectType.NormalButton);

        gameObject.SetActive(false);
    }
}
