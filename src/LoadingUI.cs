using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// The modal wait shown while a request is out. Each request type waits on its own: ShowLoading
/// opens it (a timeout above zero closes it by itself), CloseLoading closes it when the reply comes,
/// em_Type_Force closes them all. The panel shows while any wait is open.
/// </summary>
public class LoadingUI : UIBase
{
    private static LoadingUI m_Instance = null;
    public static LoadingUI Instance
    {
        get
        {
            if (m_Instance == null)
            {
                m_Instance = Singleton<UIMgr>.Instance.GetPanelComponent("LoadingUI") as LoadingUI;
            }
            return m_Instance;
        }
    }

    // Request type -> the time it gives up (0 waits for its reply).
    private Dictionary<LoadingTypeE, float> m_dicWait = new Dictionary<LoadingTypeE, float>();

    public bool IsLoading
    {
        get { return m_dicWait.Count > 0; }
    }

    protected override void V_Init()
    {
        base.V_Init();
        if (m_dicWait.Count == 0)
        {
            SetVisible(false);
        }
    }

    public void ShowLoading(float fTimeOut, LoadingTypeE emType)
    {
        m_dicWait[emType] = fTimeOut > 0f ? Time.time + fTimeOut : 0f;
        SetVisible(true);
    }

    public void CloseLoading(LoadingTypeE emType)
    {
        if (emType == LoadingTypeE.em_Type_Force)
        {
            m_dicWait.Clear();
        }
        else
        {
            m_dicWait.Remove(emType);
        }
        if (m_dicWait.Count == 0)
        {
            SetVisible(false);
        }
    }

    protected override void V_Update()
    {
        base.V_Update();
        List<LoadingTypeE> expired = null;
        foreach (KeyValuePair<LoadingTypeE, float> kv in m_dicWait)
        {
            if (kv.Value > 0f && Time.time >= kv.Value)
            {
                if (expired == null) expired = new List<LoadingTypeE>();
                expired.Add(kv.Key);
            }
        }
        if (expired == null)
        {
            return;
        }
        foreach (LoadingTypeE emType in expired)
        {
            CloseLoading(emType);
        }
    }

    // Hidden from outside (a scene change deactivating it), it waits for nothing any more.
    void OnDisable()
    {
        m_dicWait.Clear();
    }
}
