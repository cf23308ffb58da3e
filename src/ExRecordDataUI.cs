/*
 * Shows one exchange-history row. SetExRecordUI finds the name, cost, time and state labels and
 * then calls UpdateUI, which reads the record at the stored index from ExchangeDataMgr. The cost
 * is followed by string-table entry 4800. States 0, 1 and 2 map to their own strings, and any
 * other state leaves the state label empty. One StringBuilder is reused for both texts and emptied
 * by setting its Length to zero.
 */
using System.Text;
using UnityEngine;

public class ExRecordDataUI : MonoBehaviour
{

    StringBuilder sb = new StringBuilder();

    protected ExchangeCenterUI m_parent = null;

    UILabel m_lbName = null;
    UILabel m_lbCost = null;
    UILabel m_lbTime = null;
    UILabel m_lbState = null;

    int m_iIdx = -1;

    public void SetExRecordUI(GameObject obj, ExchangeCenterUI parent, int iIdx)
    {
        m_parent = parent;
        m_iIdx = iIdx;
        m_lbName = obj.transform.Find("Label_Name").GetComponent<UILabel>();
        m_lbCost = obj.transform.Find("Label_Cost").GetComponent<UILabel>();
        m_lbTime = obj.transform.Find("Label_Time").GetComponent<UILabel>();
        m_lbState = obj.transform.Find("Label_State").GetComponent<UILabel>();
        UpdateUI(m_iIdx);
    }

    public void UpdateUI(int iIdx)
    {
        // A negative index keeps the stored one, so calling UpdateUI(-1) refreshes the row that is
        // already bound.
        if (iIdx >= 0 && m_iIdx != iIdx)
        {
            m_iIdx = iIdx;
        }
        sb.Length = 0;
        ExchangeRecord eRecord = Singleton<ExchangeDataMgr>.Instance.GetRecordInfo(m_iIdx);
        // A missing record returns before any label is written, so the row keeps whatever it
        // showed before.
        if (eRecord == null)
        {
            return;
        }
        sb.Append(eRecord.m_iCost);
        sb.Append(Singleton<CSVLoadMgr>.Instance.m_stringCSV.GetString(4800));
        m_lbName.text = eRecord.m_strName;
        m_lbCost.text = sb.ToString();
        m_lbTime.text = eRecord.m_strTime;
        sb.Length = 0;
        if (eRecord.m_bState == 1)
        {
            sb.Append(Singleton<CSVLoadMgr>.Instance.m_stringCSV.GetString(4801));
        }
        else if (eRecord.m_bState == 2)
        {
            sb.Append(Singleton<CSVLoadMgr>.Instance.m_stringCSV.GetString(4802));
        }
        else if (eRecord.m_bState == 0)
        {
            sb.Append(Singleton<CSVLoadMgr>.Instance.m_stringCSV.GetString(4812));
        }
        m_lbState.text = sb.ToString();
    }
}
