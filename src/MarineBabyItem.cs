/*
 * A UI panel fetched through UIMgr as a lazily cached singleton; Show makes it visible, and its
 * click handler matches buttons by object name.
 */
using UnityEngine;
using UIWidgets;

public class MarineBabyItem : UIBase {
    public static MarineBabyItem m_Instance = null;//单例
    public static MarineBabyItem Instance//单例
    {
        get
        {
            if (null == m_Instance)
            {
                // Cached after the first lookup returns something; a null result is looked up
                // again on the next access.
                m_Instance = UIMgr.Instance.GetPanelComponent("MarineBabyItem") as MarineBabyItem;
            }
            return m_Instance;
        }
    }
    private int id;
    private UILabel LabNumber;
    // Use this for initialization
    protected override void V_Init() {
        base.V_Init();
   
    }

    public void Show(){        
        this.SetVisible(true);
    }

    void OnClick(GameObject go) { 
    switch (go.name)
        {
            case "BtnDetail":
                break;
            case "BtnBaoXiang"://查看宝箱
                break;

        }
    }
}
