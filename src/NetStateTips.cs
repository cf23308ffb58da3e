/*
 * A singleton panel that, on first init, sets its UIPanel depth from Defines and fills its label
 * with string 1504 from the string CSV. Show and Hide only toggle its visibility through
 * SetVisible.
 */
using UnityEngine;

public class NetStateTips : UIBase {

    private static NetStateTips _instance = null;

    public static NetStateTips Instance {
        get {
            if (_instance == null) {
                _instance = UIMgr.Instance.GetPanelComponent ("NetStateTips") as NetStateTips;
            }
            return _instance;
        }
    }

    protected override void V_Init() {
        base.V_Init ();
        transform.GetComponent<UIPanel> ().depth = (int)Defines.Def_Panel_Depth.Panel_NetStateTips;
        var _uiLabel = transform.Find ("Label").GetComponent<UILabel> ();
        _uiLabel.text = Singleton<CSVLoadMgr>.Instance.m_stringCSV.GetString (1504);
    }
  
    public void Show() {
        SetVisible (true);
    }

    public void Hide() {
        SetVisible (false);
    }

}
