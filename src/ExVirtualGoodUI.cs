/*
 * Goods cell for virtual items: it fetches data by index from the virtual-goods list, records the
 * chosen ID on the parent, and for UI type 0 sends the exchange request with only the goods ID.
 */
using UnityEngine;

public class ExVirtualGoodUI : ExChangeGoodInfoBase
{

    public override ExchangeGood GetGoodInfo()
    {
        ExchangeGood eGood = Singleton<ExchangeDataMgr>.Instance.GetVirtualGoodInfo(m_iIdx);
        return eGood;
    }

    public override void clickPreDataHandle()
    {
        base.clickPreDataHandle();
        m_parent.ExchangeVirtualID = GoodID;
    }

    public override void clickLaterDataHandle()
    {
        base.clickLaterDataHandle();
        m_parent.SendExchangeVirtualMsg((int)m_iGoodID);
    }
}
