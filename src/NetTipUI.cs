using UnityEngine;

/// <summary>
/// Wraps a label panel that is shown and closed by switching its GameObject on and off. It is not
/// routed through SetVisible.
/// </summary>
public class NetTipUI : UIBase {

    private static NetTipUI _instance = null;

    public static NetTipUI Instance {
        get {
            if (_instance == null) {
                _instance = UIMgr.Instance.GetPanelComponent ("NetTipUI") as NetTipUI;
            }
            return _instance;
        }
    }
  
    UILabel _uiLabel;

    protected override void V_Init() {
        base.V_Init ();
        // The UILabel and the UIPanel are both read from this GameObject itself, not from a child.
        _uiLabel = gameObject.GetComponent<UILabel> ();
        gameObject.GetComponent<UIPanel> ().depth = (int)Defines.Def_Panel_Depth.Panel_NetTip;
    }

    /// <summary>
    /// Uses activeSelf, so it reports the object's own flag even when a parent is inactive.
    /// </summary>
    public bool isActive{
        get{ return gameObject.activeSelf; }
    }

    public string SetUILabel {
        get {
            return _uiLabel.text;
        }
        set {
            _uiLabel.text = value;
        }
    }

    public void ShowNetTip () {
    
        gameObject.SetActive (true);
    }

    /// <summary>
    /// Deactivates only when the object is active, so a repeated close changes nothing.
    /// </summary>
    public void CloseNetTip () {
        if (isActive) {
            gameObject.SetActive (false);
        }
    }

}
