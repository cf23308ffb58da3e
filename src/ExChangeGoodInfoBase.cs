/*
 * Shared base for one goods cell in the exchange centre. SetExGoodUI binds the cell to a cloned UI
 * object, finds its widgets, wires the exchange button and calls UpdateUI. Subclasses supply the
 * goods data through GetGoodInfo and add steps before and after a click through the two click
 * hooks. In this base, GetGoodInfo returns null, so UpdateUI changes nothing, IsCanExchange is
 * false and clicks do nothing. The displayed price and the affordability check both use the price
 * times the discount, rounded up.
 */
using UnityEngine;

public class ExChangeGoodInfoBase : UIBase
{
    protected ExchangeCenterUI m_parent = null;

    UISprite m_spGoodIcon = null;
    UILabel m_lbSurplusNum = null;
    UILabel m_lbPrice = null;
    UILabel m_lbDesc = null;
    UILabel m_lbName = null;
    UIButton m_btExchange = null;

    protected int m_iGoodID = 0;
    public int GoodID
    {
        get { return m_iGoodID; }
    }

    /// <summary>
    /// Index of the goods entry that subclasses use to fetch data; it stays -1 until SetExGoodUI
    /// runs.
    /// </summary>
    protected int m_iIdx = -1;

    public void SetExGoodUI(int iIdx, int iGoodID, GameObject obj, ExchangeCenterUI parent)
    {
        m_parent = parent;
        m_iIdx = iIdx;
        m_iGoodID = iGoodID;

        m_spGoodIcon = obj.transform.Find("Sprite_Icon").GetComponent<UISprite>();
        m_lbSurplusNum = obj.transform.Find("Sprite_Surplus/Label").GetComponent<UILabel>();
        m_lbPrice = obj.transform.Find("Button/Label").GetComponent<UILabel>();
        m_lbName = obj.transform.Find("Label_Name").GetComponent<UILabel>();
        m_lbDesc = obj.transform.Find("Label_Desc").GetComponent<UILabel>();
        m_btExchange = obj.transform.Find("Button").GetComponent<UIButton>();
        UIEventListener.Get(m_btExchange.gameObject).onClick = onGoodsClick;

        UpdateUI(m_iGoodID);
    }

    public void onGoodsClick(GameObject obj)
    {
        if (m_parent == null)
        {
            return;
        }
        ExchangeGood eGood = GetGoodInfo();
        if (eGood == null)
        {
            return;
        }

        // The pre hook always runs before the branch, so the parent holds the chosen goods ID even
        // when the phone-number panel opens instead of a direct request.
        clickPreDataHandle();

        // UI type 1 opens the parent's phone-number panel, type 0 goes straight to the post-click
        // hook, and any other value stops after the pre hook.
        if (eGood.m_bUIType == 1)
        {
            m_parent.ShowSubmitPhonePanel();
        }
        else if (eGood.m_bUIType == 0)
        {
            clickLaterDataHandle();
        }
    }

    public virtual void clickPreDataHandle()
    {
     
    }

    public virtual void clickLaterDataHandle()
    {
    
    }

    public void Reset()
    {

    }

    public virtual void UpdateUI(int iGoodID)
    {
        // Only a positive ID replaces the stored one. Data is still fetched by the stored index,
        // not by this ID.
        if (iGoodID > 0)
        {
            m_iGoodID = iGoodID;
        }
        ExchangeGood eGood = GetGoodInfo();
        if (eGood == null)
        {
            return;
        }
        Singleton<AtlasMaster>.Instance.AssignSprite(m_spGoodIcon, eGood.m_strIcon, true);
        m_lbDesc.text = eGood.m_strDesc;
        m_lbName.text = eGood.m_strName;
        // Rounds up: a price of 150 with a discount of 0.85 gives 127.5, which is shown as 128.
        m_lbPrice.text = Mathf.CeilToInt(eGood.m_iPrice * eGood.m_fDiscount).ToString();
        m_lbSurplusNum.text = string.Format(Singleton<CSVLoadMgr>.Instance.m_stringCSV.GetString(4835), eGood.m_iSurplus);


        // The button's enabled state and the price label's effect colour both follow
        // IsCanExchange, which is worked out again on every update.
        if (IsCanExchange())
        {
            m_btExchange.isEnabled = true;
            m_lbPrice.effectColor = new Color32(33, 94, 8, 255);
        }
        else
        {
            m_lbPrice.effectColor = new Color32(41, 41, 41, 255);
            m_btExchange.isEnabled = false;            
        }
    }

    public bool IsCanExchange()
    {
        ExchangeGood eGood = GetGoodInfo();
        if (eGood == null)
        {
            return false;
        }

        // Affordability compares against the discounted figure shown on the button.
        if (eGood.m_iSurplus <= 0 || Singleton<ExchangeDataMgr>.Instance.CurPearlNum < Mathf.CeilToInt(eGood.m_iPrice * eGood.m_fDiscount))
        {
            return false;
        }
       
        return true;
    }

    public virtual ExchangeGood GetGoodInfo()
    {
        return null;
    }
}
