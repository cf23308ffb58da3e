/*
 * Holds one exchange record from a server deal: status, real price and creation time, with the
 * good's name looked up in the pearl exchange table, or empty when no row exists.
 */
using net;

public class ExchangeRecord
{
    public string m_strName = string.Empty;

    public byte m_bState;

    public int m_iCost;

    public string m_strTime = string.Empty;

    public void setValue(CExchgDeal record)
    {
        pearlExCsvData goodInfo = Singleton<CSVLoadMgr>.Instance.m_pearlExchangeCSV.GetGoodInfo((int)record.eid);
        string strName = (goodInfo == null) ? string.Empty : goodInfo.strName;
        this.m_bState = record.status;
        this.m_iCost = (int)record.realPrice;
        this.m_strName = strName;
        this.m_strTime = record.crtTime;
    }
}
