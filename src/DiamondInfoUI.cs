/*
 * Follows the same flow as the coin entry but for diamond goods. SetGoodUI finds the icon, count
 * and price widgets, always hides the Label child, wires the entry click and calls UpdateUI.
 * UpdateUI fills the text from the diamond data at the index and, unlike the coin entry, leaves
 * the background sprite unchanged.
 */
using UnityEngine;
using HighlightingSystem;

public class DiamondInfoUI : ShopGoodInfoUIBase
{
    #region SPEC FUNC
    public override void SetGoodUI(int iTabTag, int iIdx, int iGoodID, GameObject obj, Panel_Shop parent)
    {
        base.SetGoodUI(iTabTag, iIdx, iGoodID, obj, parent);

        m_spGoodIcon = obj.transform.Find("Sprite_Icon").GetComponent<UISprite>();
        m_lbNum = obj.transform.Find("Sprite_Num/Label").GetComponent<UILabel>();
        m_lbPrice = obj.transform.Find("Sprite_Price/Label").GetComponent<UILabel>();
        //折扣
        obj.transform.Find("Label").gameObject.SetActive(false);
        UIEventListener.Get(obj).onClick = onGoodClick;
        UpdateUI(iTabTag, iIdx, iGoodID, obj, parent);
    }

    public override void UpdateUI(int iTabTag, int iIdx, int iGoodID, GameObject obj, Panel_Shop parent)
    {
        base.UpdateUI(iTabTag, iIdx, iGoodID, obj, parent);

        DiamondGoodInfo info = Singleton<ShopDataMgr>.Instance.GetDiamondGood(iIdx);
        if (info == null)
            return;
        Singleton<AtlasMaster>.Instance.AssignSprite(m_spGoodIcon, info.m_strGoodIcon, false);

        m_lbNum.text = info.m_iGoodNum + info.m_strUnit;
        // Prices are whole numbers with the yuan sign in front, so a final price of 30 shows as
        // "¥30".
        m_lbPrice.text = "¥" + info.m_iFinalPrice;
    }

    #endregion

    #region control
    public void onGoodClick(GameObject obj)
    {
        // Uses the index and ID saved by the base UpdateUI, so UpdateUI must have run for this
        // entry before any click.
        DiamondGoodInfo info = Singleton<ShopDataMgr>.Instance.GetDiamondGood(m_iGoodIdx);
        m_parent.SendShopTestMaxBuy(m_iGoodID, info.m_iFinalPrice);
        MonoSingleton<soundManager>.Instance.playNormalSound(soundEffectType.NormalButton, 1f);
    }
    #endregion
}
