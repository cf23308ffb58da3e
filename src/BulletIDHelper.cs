/*
 * Keeps two parallel lists, one of ids and one of values added with them. AddInfo appends a pair,
 * and RemoveInfo drops every pair up to and including the last occurrence of an id, so both lists
 * stay the same length.
 */
using System;
using System.Collections.Generic;

public class BulletIDHelper : Singleton<BulletIDHelper>
{
    private List<int> m_lsID = new List<int>();
    private List<long> m_lsPaoZhi = new List<long>();

    public BulletIDHelper()
    {
    }

    public void Reset()
    {
        m_lsID.Clear();
        m_lsPaoZhi.Clear();
    }

    public void AddInfo(int id, int iPaoZhi)
    {
        m_lsID.Add(id);
        m_lsPaoZhi.Add(iPaoZhi);
    }

    public void RemoveInfo(int id, long iGold)
    {
        if (!m_lsID.Contains(id))
        {
            return;
        }

        int iCount = m_lsID.Count;
        int iRemoveIndex = 0;
        for (int i = iCount - 1; i >= 0; i--)
        {
            if (m_lsID[i] == id)
            {
                // Example: ids [4,7,4,9], removing 4 finds index 2, so the first three pairs go
                // and only [9] remains.
                iRemoveIndex = i + 1;
                break;
            }
        }

        m_lsID.RemoveRange(0, iRemoveIndex);
        m_lsPaoZhi.RemoveRange(0, iRemoveIndex);
    }
}
