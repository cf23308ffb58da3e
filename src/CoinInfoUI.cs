/*
 * Fills one coin shop entry from the coin data at its index and passes a click on the entry to the
 * shop panel, along with the good's ID and final price. SetGoodUI looks up the child widgets once,
 * wires the click and then calls UpdateUI. UpdateUI first lets the base class store the tab, ID,
 * index and parent that the click handler reads later.
 */
using UnityEngine;
using HighlightingSystem;

public class CoinInfoUI : ShopGoodInfoUIBase
{
    #region SPEC FUNC
    public override void SetGoodUI(int iTabTag, int iIdx, int iGoodID, GameObject obj, Panel_Shop parent)
    {
        base.SetGoodUI(iTabTag, iIdx, iGoodID, obj, parent);

        m_spGoodIcon = obj.transform.Find("Sprite_Icon").GetComponent<UISprite>();
        m_lbNum = obj.transform.Find("Sprite_Num/Label").GetComponent<UILabel>();
        m_lbPrice = obj.transform.Find("Sprite_Price/Label").GetComponent<UILabel>();
        // The extra Label child is shown only for these two client source types and hidden for
        // every other one.
        if (LocalDataMgr.CLIENT_SRC_TYPE == "a00" || LocalDataMgr.CLIENT_SRC_TYPE == "i100")
        {
            obj.transform.Find("Label").gameObject.SetActive(true);
        }
        else
        {
            obj.transform.Find("Label").gameObject.SetActive(false);
        }
        
        UIEventListener.Get(obj).onClick = onGoodClick;

        UpdateUI(iTabTag, iIdx, iGoodID, obj, parent);
    }

    public override void UpdateUI(int iTabTag, int iIdx, int iGoodID, GameObject obj, Panel_Shop parent)
    {
        base.UpdateUI(iTabTag, iIdx, iGoodID, obj, parent);

        CoinGoodInfo info = Singleton<ShopDataMgr>.Instance.GetCoinGood(iIdx);
        if (info == null)
            return;
        Singleton<AtlasMaster>.Instance.AssignSprite(m_spGoodIcon, info.m_strGoodIcon, false);

        UISprite bgSprite = obj.GetComponent<UISprite>();
        Singleton<AtlasMaster>.Instance.AssignSprite(bgSprite, "shop-bg-zuanshi", false);

        // Integer plus string concatenates, so a count of 5000 shows as "5000" followed by the
        // unit text. When there is no data at the index, the method returns before this line and
        // the labels keep their old text.
        m_lbNum.text = info.m_iGoodNum + info.m_strUnit;
        m_lbPrice.text = "¥" + info.m_iFinalPrice;
        
    }

    #endregion

    #region control
    public void onGoodClick(GameObject obj)
    {
        // Looks the good up by the index stored during UpdateUI, not by the clicked object.
        CoinGoodInfo info = Singleton<ShopDataMgr>.Instance.GetCoinGood(m_iGoodIdx);
        m_parent.SendShopTestMaxBuy(m_iGoodID, info.m_iFinalPrice);
        MonoSingleton<soundManager>.Instance.playNormalSound(soundEffectType.NormalButton, 1f);
    }
    #endregion
}
