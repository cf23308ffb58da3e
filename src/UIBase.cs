using UnityEngine;

/// <summary>
/// Base of every panel. UIMgr calls Init and SetUIBaseName on each lookup; Init runs V_Init only
/// the first time, and V_Init marks the panel initialised (callers check bInit).
/// </summary>
public class UIBase : MonoBehaviour
{
    protected bool bInit = false;
    protected string m_strUIBaseName = string.Empty;

    public void Init()
    {
        if (!bInit)
        {
            V_Init();
        }
    }

    public void SetUIBaseName(string strName)
    {
        m_strUIBaseName = strName;
    }

    /// <summary>
    /// Overrides look up their objects here and call base.V_Init() first.
    /// </summary>
    protected virtual void V_Init()
    {
        bInit = true;
    }

    protected virtual void V_Update()
    {
    }

    protected virtual void V_OnDestroy()
    {
    }

    /// <summary>
    /// Shows or hides the panel's object.
    /// </summary>
    public void SetVisible(bool bVisible)
    {
        gameObject.SetActive(bVisible);
    }

    void Update()
    {
        V_Update();
    }

    void OnDestroy()
    {
        V_OnDestroy();
    }
}
