/*
 * Keeps one red-dot indicator GameObject per module and shows or hides it on request. A module
 * must register the parent that holds its "Sprite_RedPoint" child before updates reach it;
 * unregistered modules are ignored. Reset drops all registrations.
 */
using System.Collections.Generic;
using UnityEngine;

public class RedPointMgr : Singleton<RedPointMgr>
{
    #region Private Vars
    private Dictionary<emRedPointModel, GameObject> m_dicRedObj = new Dictionary<emRedPointModel, GameObject>();

    private bool m_bMail = false;

    #endregion

    #region Public Methods
    public void Reset()
    {
        m_dicRedObj.Clear();
    }

    public void RegisterModel(emRedPointModel emType, GameObject objRedPointParent)
    {
        // Transform.Find returns null when the child is missing, so a parent without
        // "Sprite_RedPoint" throws here.
        GameObject objs = objRedPointParent.transform.Find("Sprite_RedPoint").gameObject;
        // Registering the same module again replaces its indicator object.
        if (m_dicRedObj.ContainsKey(emType))
        {
            m_dicRedObj[emType] = objs;
        }
        else
        {
            m_dicRedObj.Add(emType, objs);
        }
    }

    public void UnRegisterModel(emRedPointModel emType)
    {
        if (m_dicRedObj.ContainsKey(emType))
        {
            m_dicRedObj.Remove(emType);
        }
    }

    public void updateRedPoint(emRedPointModel emType, bool bShow)
    {
        switch (emType)
        {
            case emRedPointModel.em_RED_POINT_MAIL:
                {
                    // Mail updates apply only while the game is on the middle UI; updates in other
                    // states are dropped, not queued.
                    if (gameInfo.getInstance().CurrentState == gameConfig.GameState.OnMiddleUI)
                    {
                        HandleMailRedPoint(emType, bShow);
                    }
                }
                break;
            case emRedPointModel.em_RED_POINT_RANKCHAT:
                {
                    HandleMailRedPoint(emType, bShow);
                }
                // Module types without a case here do nothing.
                break;
        }
    }
    #endregion


    #region Private Methods

    private void HandleMailRedPoint(emRedPointModel emType, bool bShow)
    {
        if (m_dicRedObj.ContainsKey(emType))
        {
            // Both mail and rank-chat updates write this same flag.
            m_bMail = bShow;
            m_dicRedObj[emType].SetActive(bShow);
        }
    }
    #endregion
}
