using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// A recycling list: a few pooled item objects (the children of this object) stand for a longer
/// list. Each item is named by the data index it shows, and the delegate fills it.
/// </summary>
public class LoopScrollView : MonoBehaviour
{
    public delegate void OnItemChange(GameObject item);

    public float fCellSize = 80f;

    private bool m_bHorizontal = false;
    private int m_iFirst = 0;
    private int m_iCount = 0;
    private OnItemChange m_onItemChange = null;
    private List<GameObject> m_listItem = new List<GameObject>();

    public void Init(bool bHorizontal)
    {
        m_bHorizontal = bHorizontal;
        m_listItem.Clear();
        for (int i = 0; i < transform.childCount; i++)
        {
            m_listItem.Add(transform.GetChild(i).gameObject);
        }
    }

    public void SetDelegate(OnItemChange onItemChange)
    {
        m_onItemChange = onItemChange;
    }

    public List<T> GetItemList<T>() where T : Component
    {
        List<T> list = new List<T>();
        foreach (GameObject go in m_listItem)
        {
            T comp = go.GetComponent<T>();
            if (comp != null)
            {
                list.Add(comp);
            }
        }
        return list;
    }

    /// <summary>
    /// The list now holds iCount entries; bReset goes back to the first one.
    /// </summary>
    public void UpdateListItem(int iCount, bool bReset = false)
    {
        m_iCount = iCount;
        if (bReset)
        {
            m_iFirst = 0;
        }
        Refresh();
    }

    private void Refresh()
    {
        for (int i = 0; i < m_listItem.Count; i++)
        {
            GameObject go = m_listItem[i];
            int iIndex = m_iFirst + i;
            bool bShow = iIndex < m_iCount;
            go.SetActive(bShow);
            if (!bShow)
            {
                continue;
            }
            go.name = iIndex.ToString();
            float fPos = -fCellSize * iIndex;
            go.transform.localPosition = m_bHorizontal ? new Vector3(-fPos, 0f, 0f) : new Vector3(0f, fPos, 0f);
            if (m_onItemChange != null)
            {
                m_onItemChange(go);
            }
        }
    }
}
