/*
 * Renders a gift pack entry holding up to three items and sends a purchase request to the shop
 * panel when its price button is clicked. SetGoodUI caches the price label and the three item
 * slots. It toggles an extra title line on the entry named Img2 and wires the click to the price
 * child rather than the whole entry. UpdateUI then reads the gift data at the index, sets the
 * price, and shows, labels and picks an icon for each slot that has an item.
 */
using UnityEngine;
using HighlightingSystem;

public class GiftInfoUI : ShopGoodInfoUIBase
{
    public UILabel m_lbTitle;
    public UILabel m_lbTitle1;


    /// <summary>
    /// Fixed at three slots; indexes 0 to 2 match the children Sprite_Item1 to Sprite_Item3 under
    /// the entry.
    /// </summary>
    private GameObject[] m_objItem = new GameObject[3];
    private UILabel[] m_lbItemName = new UILabel[3];
    private UILabel[] m_lbItemNum = new UILabel[3];
    private UISprite[] m_spItemIcon = new UISprite[3];
    #region SPEC FUNC

    public override void SetGoodUI(int iTabTag, int iIdx, int iGoodID, GameObject obj, Panel_Shop parent)
    {
        base.SetGoodUI(iTabTag, iIdx, iGoodID, obj, parent);

        GameObject objPrice = obj.transform.Find("Sprite_Price").gameObject;
        m_lbPrice = obj.transform.Find("Sprite_Price/Label").GetComponent<UILabel>();

        // Only the entry object named Img2 looks up the Sprite_TitleLabour child, and its
        // visibility follows the global labour gift flag.
        if (obj.name == "Img2")
        {
            GameObject objLine = obj.transform.Find("Sprite_TitleLabour").gameObject;
            objLine.SetActive(Global.Instance.mLabourGiftOpen);
        }

        // Counts from 1 because the child names are 1-based, and stores into the 0-based arrays at
        // i - 1.
        for (int i = 1; i <= 3; ++i)
        {
            string strBgName = "Sprite_Item" + i;
            m_objItem[i - 1] = obj.transform.Find(strBgName).gameObject;
            m_lbItemName[i - 1] = obj.transform.Find(strBgName + "/Label_Name").GetComponent<UILabel>();
            m_spItemIcon[i - 1] = Util.Get<UISprite>(obj, strBgName + "/Sprite_icon");
        }

        UIEventListener.Get(objPrice).onClick = onPriceBtClick;

        UpdateUI(iTabTag, iIdx, iGoodID, obj, parent);
    }



    public override void UpdateUI(int iTabTag, int iIdx, int iGoodID, GameObject obj, Panel_Shop parent)
    {
        base.UpdateUI(iTabTag, iIdx, iGoodID, obj, parent);

        GiftGoodInfo info = Singleton<ShopDataMgr>.Instance.GetGiftGood(iIdx);
        if (info == null)
            return;
        Singleton<AtlasMaster>.Instance.AssignSprite(m_spGoodIcon, info.m_strGiftIcon, false);

        m_lbPrice.text = "¥" + info.m_iFinalPrice;
        for (int i = 2; i >= 0; --i)
        {
            // A slot with no item name or a count of zero or less is hidden, so a gift with two
            // items shows two slots.
            if (string.IsNullOrEmpty(info.m_strItemName[i]) || info.m_iItemNum[i] <= 0)
            {
                m_objItem[i].SetActive(false);
                continue;
            }
            else
            {
                m_objItem[i].SetActive(true);
                // Count and name concatenate directly, so 20 of an item shows as "20" followed by
                // the item name from the data.
                m_lbItemName[i].text = info.m_iItemNum[i] + info.m_strItemName[i];
                // The unit string chooses a fixed atlas sprite. Any unit not in this chain falls
                // back to the generic gift sprite in the final else.
                if (info.m_unit[i] == "金币")
                {
                    Singleton<AtlasMaster>.Instance.AssignSprite(m_spItemIcon[i], "icon01", false);
                }
                else if (info.m_unit[i] == "钻石")
                {
                    Singleton<AtlasMaster>.Instance.AssignSprite(m_spItemIcon[i], "icon11", false);
                }
                else if (info.m_unit[i] == "珍珠")
                {
                    Singleton<AtlasMaster>.Instance.AssignSprite(m_spItemIcon[i], "zuan2", false);
                }
                else if (info.m_unit[i] == "自动发炮")
                {
                    Singleton<AtlasMaster>.Instance.AssignSprite(m_spItemIcon[i], "zidong_1", false);
                }
                else if (info.m_unit[i] == "急速发炮")
                {
                    Singleton<AtlasMaster>.Instance.AssignSprite(m_spItemIcon[i], "batteryIcon3-sushe", false);
                }
                else if (info.m_unit[i] == "普通鱼雷")
                {
                    Singleton<AtlasMaster>.Instance.AssignSprite(m_spItemIcon[i], "icon-putongyulei", false);
                }
                else if (info.m_unit[i] == "白银鱼雷")
                {
                    Singleton<AtlasMaster>.Instance.AssignSprite(m_spItemIcon[i], "icon-baiyinyulei", false);
                }
                else if (info.m_unit[i] == "黄金鱼雷")
                {
                    Singleton<AtlasMaster>.Instance.AssignSprite(m_spItemIcon[i], "icon-huangjinyulei", false);
                }
                else if (info.m_unit[i] == "七彩鱼雷")
                {
                    Singleton<AtlasMaster>.Instance.AssignSprite(m_spItemIcon[i], "icon-qicaiyulei", false);
                }
                else if (info.m_unit[i] == "紫金鱼雷")
                {
                    Singleton<AtlasMaster>.Instance.AssignSprite(m_spItemIcon[i], "icon-zijinyulei", false);
                }
                else
                {
                    Singleton<AtlasMaster>.Instance.AssignSprite(m_spItemIcon[i], "draw-img-libao", false);
                }
            }
        }
    }
    #endregion

    #region control

    public void onPriceBtClick(GameObject obj)
    {
        // Reads the gift by the index stored in UpdateUI and passes its ID and final price to the
        // shop panel.
        GiftGoodInfo info = Singleton<ShopDataMgr>.Instance.GetGiftGood(m_iGoodIdx);
        m_parent.SendShopTestMaxBuy(m_iGoodID, info.m_iFinalPrice);
        MonoSingleton<soundManager>.Instance.playNormalSound(soundEffectType.NormalButton, 1f);
    }



    #endregion
}
