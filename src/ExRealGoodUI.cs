/*
 * Goods cell for real items: it fetches data by index from the real-goods list, records the chosen
 * ID on the parent before the click branch, and for UI type 0 sends the exchange request with two
 * empty strings.
 */
using UnityEngine;

public class ExRealGoodUI : ExChangeGoodInfoBase
{

    public override ExchangeGood GetGoodInfo()
    {
        ExchangeGood eGood = Singleton<ExchangeDataMgr>.Instance.GetRealGoodInfo(m_iIdx);
        return eGood;
    }

    public override void clickPreDataHandle()
    {
        base.clickPreDataHandle();

        m_parent.ExchangeRealID = GoodID;
    }

    public override void clickLaterDataHandle()
    {
        base.clickLaterDataHandle();
        //发送兑换消息给服务器
        m_parent.SendExchangeRealMsg((int)m_iGoodID, "", "");
    }
}
