/*
 * Holds one exchange catalogue entry. setValue copies id, price, stock and discount from a server
 * record, then fills name, description, icon and UI type from the pearl exchange table. When the
 * table has no row for the id, the display fields keep their previous values, which are empty on a
 * new object.
 */
using net;
using UnityEngine;

public class ExchangeGood
{
    public string m_strDesc = string.Empty;

    public string m_strName = string.Empty;

    public string m_strIcon = string.Empty;

    public byte m_bUIType;

    public int m_iGoodID;

    public int m_iPrice;

    public long m_iSurplus;

    public float m_fDiscount;

    public void setValue(CExchgInfo good)
    {
        this.m_iGoodID = (int)good.eid;
        this.m_iPrice = (int)good.price;
        this.m_iSurplus = (long)((ulong)good.restNum);
        this.m_fDiscount = good.discount;
        pearlExCsvData goodInfo = Singleton<CSVLoadMgr>.Instance.m_pearlExchangeCSV.GetGoodInfo(this.m_iGoodID);
        if (goodInfo == null)
        {
            return;
        }
        this.m_bUIType = goodInfo.bUIType;
        this.m_strName = goodInfo.strName;
        this.m_strDesc = goodInfo.strDesc;
        this.m_strIcon = goodInfo.strIcon;
    }
}
