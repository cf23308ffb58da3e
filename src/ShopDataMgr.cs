/*
 * Client-side shop cache that links shop network replies to the shop panel. The usual order is
 * SendQueryShopLayout, whose reply arrives as SynShopLayout and fixes the shop id, version and tag
 * ids; that calls SendQueryGoodData, which either answers from the cached lists or asks the
 * server, and the server's reply goes to SynGoodsData, which parses it into coin, diamond and gift
 * lists before refreshing Panel_Shop. Purchases go through SendShopTestMaxBuy, then
 * SynShopBuyMaxTest, then SynPayFinished. Every parsing step splits a comma-separated vKey whose
 * first field picks the kind: 1 coin, 2 diamond, 3 gift.
 */
using System;
using System.Collections.Generic;
using net;

//数据存储中心------------------------------------
public class ShopDataMgr : Singleton<ShopDataMgr>
{
    /// <summary>
    /// -1 on both means no layout has been received; SendQueryShopLayout only sends while the
    /// version is -1.
    /// </summary>
    private int m_iShopID = -1;
    private int m_iShopDataVer = -1;
    private List<CoinGoodInfo> m_lsCoin = new List<CoinGoodInfo>();
    private List<DiamondGoodInfo> m_lsDiamond = new List<DiamondGoodInfo>();
    private List<GiftGoodInfo> m_lsGift = new List<GiftGoodInfo>();
    /// <summary>
    /// Raw server goods by good id. Purchase replies and SDK payments look goods up here, so a good
    /// must have been loaded before it can be bought.
    /// </summary>
    private Dictionary<int, CGoods> m_dicAllGoods = new Dictionary<int, CGoods>();
    /// <summary>
    /// Last goods array received for each tag id, used to find the kind when a later reply carries
    /// no goods.
    /// </summary>
    private Dictionary<int, CGoods[]> m_dicTagToSrvData = new Dictionary<int, CGoods[]>();
    // 商品标签对应的商品类型
    private Dictionary<int, emShopTab> m_dicTagToData = new Dictionary<int, emShopTab>();
    private Dictionary<emShopTab, int> m_dicDataToTag = new Dictionary<emShopTab, int>();
    /// <summary>
    /// Tag ids of the first three layout tags; it starts as {1, 2, 3}, Reset sets all three to -1,
    /// and SynShopLayout fills them.
    /// </summary>
    public int[] m_iTagsID = { 1, 2, 3 };

    //下次需要切换到这一页
    private int m_iQueryTmpTagID = -1;

    public ShopDataMgr()
    {
    }
    /// <summary>
    /// Clears every cache and puts the ids back to -1, which reopens SendQueryShopLayout;
    /// m_iQueryTmpTagID is left as it is.
    /// </summary>
    public void Reset()
    {
        m_lsCoin.Clear();
        m_lsDiamond.Clear();
        m_lsGift.Clear();
        m_dicAllGoods.Clear();
        m_dicTagToData.Clear();
        m_dicDataToTag.Clear();
        m_dicTagToSrvData.Clear();

        m_iTagsID[0] = -1;
        m_iTagsID[1] = -1;
        m_iTagsID[2] = -1;

        m_iShopID = -1;
        m_iShopDataVer = -1;
    }
    /// <summary>
    /// Returns -1 when the current layout has no tag of that kind.
    /// </summary>
    public int GetShopTag(emShopTab emType)
    {
        if (m_dicDataToTag.ContainsKey(emType))
        {
            return m_dicDataToTag[emType];
        }
        return -1;
    }


    //--------------------------
    public List<CoinGoodInfo> CoinList
    {
        get
        {
            return m_lsCoin;
        }
    }
    public List<DiamondGoodInfo> DiamondList
    {
        get
        {
            return m_lsDiamond;
        }
    }

    public List<GiftGoodInfo> GiftList
    {
        get
        {
            return m_lsGift;
        }
    }

    /// <summary>
    /// Out-of-range indexes, negative ones included, give null rather than throwing; the diamond
    /// and gift getters behave the same.
    /// </summary>
    public CoinGoodInfo GetCoinGood(int iIdx)
    {
        if (iIdx < 0 || iIdx >= m_lsCoin.Count)
        {
            return null;
        }
        else
        {
            return m_lsCoin[iIdx];
        }
    }

    public DiamondGoodInfo GetDiamondGood(int iIdx)
    {
        if (iIdx < 0 || iIdx >= m_lsDiamond.Count)
        {
            return null;
        }
        else
        {
            return m_lsDiamond[iIdx];
        }
    }

    public GiftGoodInfo GetGiftGood(int iIdx)
    {
        if (iIdx < 0 || iIdx >= m_lsGift.Count)
        {
            return null;
        }
        else
        {
            return m_lsGift[iIdx];
        }
    }

    /// <summary>
    /// Appends one entry per good to the list for its vKey kind. vKey is split as kind, good icon,
    /// item icon, so "1,a,b" makes a coin entry with m_strGoodIcon "a" and m_strItemIcon "b". Goods
    /// of any other kind are skipped. Lists are not cleared here, so a second call duplicates
    /// entries; SynGoodsData only calls this while the matching list is empty.
    /// </summary>
    private void updateGoodsData(CGoods[] goods)
    {
        foreach (CGoods v in goods)
        {
            string[] vKeyInfo = v.vKey.Split(',');
            int iVkey = int.Parse(vKeyInfo[0]);
            if (iVkey == 1)
            { 
                CoinGoodInfo coinGoodInfo = new CoinGoodInfo();

                coinGoodInfo.m_btPriceType = (byte)v.priceType;
                coinGoodInfo.m_iTagID = v.tagId;
                coinGoodInfo.m_iGoodID = v.id;
                // Coin and diamond entries take only the first goods item, so goodsItemArray must
                // have at least one element.
                coinGoodInfo.m_iGoodNum = v.goodsItemArray[0].num;
                coinGoodInfo.m_strUnit = v.goodsItemArray[0].itemName;
                coinGoodInfo.m_iPrice = v.price;
                coinGoodInfo.m_iFinalPrice = v.finalPrice;
                coinGoodInfo.m_fDiscount = v.discount;
                coinGoodInfo.m_strName = v.name;
                coinGoodInfo.m_strItemIcon = vKeyInfo[2];
                coinGoodInfo.m_strGoodIcon = vKeyInfo[1];
                coinGoodInfo.m_strExtID = v.extId;
                coinGoodInfo.m_emLayout = emShopTab.em_Shop_Coin;

                m_lsCoin.Add(coinGoodInfo);
                if (!m_dicAllGoods.ContainsKey(v.id))
                {
                    // Keeps the first CGoods seen for an id; a repeated id still adds a list entry
                    // but does not replace the stored good.
                    m_dicAllGoods.Add(v.id, v);
                }
            }
            else if (iVkey == 2)
            {
                DiamondGoodInfo diamondGoodInfo = new DiamondGoodInfo();

                diamondGoodInfo.m_btPriceType = (byte)v.priceType;
                diamondGoodInfo.m_iTagID = v.tagId;
                diamondGoodInfo.m_iGoodID = v.id;
                diamondGoodInfo.m_iGoodNum = v.goodsItemArray[0].num;
                diamondGoodInfo.m_strUnit = v.goodsItemArray[0].itemName;
                diamondGoodInfo.m_iPrice = v.price;
                diamondGoodInfo.m_iFinalPrice = v.finalPrice;
                diamondGoodInfo.m_fDiscount = v.discount;
                diamondGoodInfo.m_strName = v.name;
                diamondGoodInfo.m_strItemIcon = vKeyInfo[2];
                diamondGoodInfo.m_strGoodIcon = vKeyInfo[1];
                diamondGoodInfo.m_strExtID = v.extId;

                diamondGoodInfo.m_emLayout = emShopTab.em_Shop_Diamond;

                m_lsDiamond.Add(diamondGoodInfo);
                if (!m_dicAllGoods.ContainsKey(v.id))
                {
                    m_dicAllGoods.Add(v.id, v);
                }
            }
            else if (iVkey == 3)
            {
                GiftGoodInfo giftGoodInfo = new GiftGoodInfo();
                giftGoodInfo.m_btPriceType = (byte)v.priceType;
                giftGoodInfo.m_iTagID = v.tagId;
                giftGoodInfo.m_iGoodID = v.id;
                giftGoodInfo.m_iPrice = v.price;
                giftGoodInfo.m_iFinalPrice = v.finalPrice;
                giftGoodInfo.m_fDiscount = v.discount;
                giftGoodInfo.m_strName = v.name;
                giftGoodInfo.m_strGiftIcon = vKeyInfo[1];
                giftGoodInfo.m_strExtID = v.extId;

                giftGoodInfo.m_emLayout = emShopTab.em_Shop_Gift;

                int length = v.goodsItemArray.Length;
                // Always fills three slots: with two items, slots 0 and 1 get names and counts,
                // and slot 2 gets an empty name and 0.
                for (int i = 0; i < 3; ++i)
                {
                    if (length <= i)
                    {
                        giftGoodInfo.m_strItemName[i] = string.Empty;
                        giftGoodInfo.m_iItemNum[i] = 0;
                        // m_strUnit is only ever set to empty here, once per missing slot, while
                        // item names go into m_unit slot by slot.
                        giftGoodInfo.m_strUnit = string.Empty;
                    }
                    else
                    {
                        giftGoodInfo.m_strItemName[i] = v.goodsItemArray[i].itemName;
                        giftGoodInfo.m_iItemNum[i] = v.goodsItemArray[i].num;
                        giftGoodInfo.m_unit[i] = v.goodsItemArray[i].itemName;
                    }
                }

                m_lsGift.Add(giftGoodInfo);
                if (!m_dicAllGoods.ContainsKey(v.id))
                {
                    m_dicAllGoods.Add(v.id, v);
                }
            }
        }
    }

    /// <summary>
    /// iLayout is a vKey kind (1 to 3), not a tag id; it is parked in m_iQueryTmpTagID until
    /// SynShopLayout maps it to the real tag. Once a layout is loaded the call does nothing, so
    /// Reset must come first to force a new query.
    /// </summary>
    public void SendQueryShopLayout(int iLayout)
    {
        if (m_iShopDataVer == -1)
        {
            LoadingUI.Instance.ShowLoading(15f, LoadingTypeE.em_Type_Shop);
            m_iQueryTmpTagID = iLayout;
            MileZa.Net.NetMgr.GetSingletonPtr().SendQueryShopLayout();
        }
    }

    public void SynShopLayout(int iShopID, int iShopVer, CShopTag[] tags)
    {
        Reset();
        // Copies exactly three tags, so the server must send at least three or this indexing
        // throws.
        int tagCount = m_iTagsID.Length;
        for (int i = 0; i < tagCount; ++i)
        {
            m_iTagsID[i] = tags[i].id;
        }
        m_iShopID = iShopID;
        m_iShopDataVer = iShopVer;

        int iTags = tags.Length;
        int id = -1;
        for (int iIdx = 0; iIdx < iTags; iIdx++)
        {
            string[] vKeyInfo = tags[iIdx].vKey.Split(',');
            int iVkey = int.Parse(vKeyInfo[0]);
            if (iVkey == 1)
            {
                // Dictionary.Add throws on a repeated key, so each kind may appear on only one tag
                // and each tag id only once.
                m_dicTagToData.Add(tags[iIdx].id, emShopTab.em_Shop_Coin);
                m_dicDataToTag.Add(emShopTab.em_Shop_Coin, tags[iIdx].id);
            }
            else if (iVkey == 2)
            {
                m_dicTagToData.Add(tags[iIdx].id, emShopTab.em_Shop_Diamond);
                m_dicDataToTag.Add(emShopTab.em_Shop_Diamond, tags[iIdx].id);
            }
            else if (iVkey == 3)
            {
                m_dicTagToData.Add(tags[iIdx].id, emShopTab.em_Shop_Gift);
                m_dicDataToTag.Add(emShopTab.em_Shop_Gift, tags[iIdx].id);
            }

            // Matches the parked kind against this tag's kind: with m_iQueryTmpTagID 2 and a tag
            // of id 8 whose vKey starts with 2, id becomes 8.
            if (m_iQueryTmpTagID != -1 && m_iQueryTmpTagID == iVkey)
            {
                id = tags[iIdx].id;
            }
        }

        if (id != -1)
        {
            m_iQueryTmpTagID = id;
        }

        // Opens the requested tab's tag when one was asked for, otherwise the first tag.
        if (m_iQueryTmpTagID != -1)
        {
            SendQueryGoodData(m_iQueryTmpTagID);
        }
        else
        {
            SendQueryGoodData(tags[0].id);
        }
    }

    /// <summary>
    /// Tag ids missing from the current layout are ignored. iVer is 1 when the kind's list is still
    /// empty and the server is asked; otherwise it is 0, and the cached list is shown straight
    /// away, closing the loading view that was just opened.
    /// </summary>
    public void SendQueryGoodData(int iTagID)
    {
        if (!m_dicTagToData.ContainsKey(iTagID))
        {
            return;
        }
        m_iQueryTmpTagID = iTagID;

        LoadingUI.Instance.ShowLoading(10f, LoadingTypeE.em_Type_Shop);

        emShopTab emType = m_dicTagToData[iTagID];
        int iVer = 0;
        //有数据不问服务器
        switch (emType)
        {
            case emShopTab.em_Shop_Coin:
                {
                    iVer = m_lsCoin.Count > 0 ? 0 : 1;
                    break;
                }
            case emShopTab.em_Shop_Diamond:
                {
                    iVer = m_lsDiamond.Count > 0 ? 0 : 1;
                    break;
                }
            case emShopTab.em_Shop_Gift:
                {
                    iVer = m_lsGift.Count > 0 ? 0 : 1;
                    break;
                }
        }

        if (iVer == 1)
        {
            MileZa.Net.NetMgr.GetSingletonPtr().SendQueryGoodData(m_iShopID, m_iShopDataVer, iTagID, iVer);
        }
        else
        {
            LoadingUI.Instance.CloseLoading(LoadingTypeE.em_Type_Shop);
            Panel_Shop.Instance.UpdateUI(emType);
        }
    }

    /// <summary>
    /// Server reply for one tag. The kind comes from the first good's vKey or, when goods is null,
    /// from the goods last stored for this tag; an empty non-null array leaves the kind at -1 and
    /// shows em_Shop_Max.
    /// </summary>
    public void SynGoodsData(int iShopID, int iShopVer, int iTagID, CGoods[] goods)
    {
        LoadingUI.Instance.CloseLoading(LoadingTypeE.em_Type_Shop);

        //本地数据加载完成
        m_iQueryTmpTagID = -1;

        //解析类型
        int iVkey = -1;
        //有数据时候从传入数据中解析
        if (goods != null && goods.Length > 0)
        {
            CGoods v = goods[0];
            string[] vKeyInfo = v.vKey.Split(',');
            iVkey = int.Parse(vKeyInfo[0]);
        }
        else if (goods == null && m_dicTagToSrvData.ContainsKey(iTagID))
        {
            CGoods v = m_dicTagToSrvData[iTagID][0];
            string[] vKeyInfo = v.vKey.Split(',');
            iVkey = int.Parse(vKeyInfo[0]);
        }
        //---------------------------

        if (iVkey == 1)
        {
            // Parses only into an empty list, so repeated replies do not duplicate entries; the
            // panel refreshes either way.
            if (m_lsCoin.Count <= 0)
            {
                //服务端委过来        
                updateGoodsData(goods);
            }
            Panel_Shop.Instance.UpdateUI(emShopTab.em_Shop_Coin);
        }
        else if (iVkey == 2)
        {
            if (m_lsDiamond.Count <= 0)
            {
                //服务端委过来
                updateGoodsData(goods);
            }
            Panel_Shop.Instance.UpdateUI(emShopTab.em_Shop_Diamond);
        }
        else if (iVkey == 3)
        {
            if (m_lsGift.Count <= 0)
            {
                //服务端委过来
                updateGoodsData(goods);
            }
            Panel_Shop.Instance.UpdateUI(emShopTab.em_Shop_Gift);
        }
        else
        {
            Panel_Shop.Instance.UpdateUI(emShopTab.em_Shop_Max);
        }

        if (goods != null)
        {
            // Stored after parsing so that a later null reply for this tag can still tell its
            // kind.
            m_dicTagToSrvData[iTagID] = goods;
        }
    }

    //------------------------------------------------
    public void SendShopTestMaxBuy(int iGoodID, Defines.PayChannelE iChanneID = Defines.PayChannelE.Pay_Channel_Unknown, string strExt = "")
    {
        MileZa.Net.NetMgr.GetSingletonPtr().SendShopTestMaxBuy(m_iShopID, m_iShopDataVer, iGoodID, (int)iChanneID, strExt);
        LoadingUI.Instance.ShowLoading(0f, LoadingTypeE.em_Type_Shop);
    }

    //购买回馈
    public void SynShopBuyMaxTest(int iResult, int iGoodID, int iChanneID, string strExt = "", string strPayCtrl = "", int iPayDiscount = 100)
    {
        // Results 1 and 3 handle the loading view in their own branches; any other result closes
        // it here.
        if ((iResult != 1) && (iResult != 3))
        {
            LoadingUI.Instance.CloseLoading(LoadingTypeE.em_Type_Shop);
        }

        switch (iResult)
        {
            case 0://下订单失败
                break;
            case 1://下订单成功 
                if (!m_dicAllGoods.ContainsKey(iGoodID))
                {
                    LoadingUI.Instance.CloseLoading(LoadingTypeE.em_Type_Shop);
                    return;
                }
                else
                {
                    CGoods v = m_dicAllGoods[iGoodID];
                    //切换ui的阶段不能关闭loading
                    LoadingUI.Instance.CloseLoading(LoadingTypeE.em_Type_Shop);
                    LoadingUI.Instance.ShowLoading(10f, LoadingTypeE.em_Type_Shop);

                    // Passes the shop id stored on the good and its finalPrice, not values taken
                    // from the reply.
                    Panel_Shop.Instance.SubmitBuy(v.shopId, iGoodID, v.name, v.finalPrice, strPayCtrl, iPayDiscount);
                }
                
                break;
            case 2://微信支付系统忙
                TipDialogUI.Instance.ShowTip(Util.LoadStringCsvFromDict(3007), false);
                break;
            case 3://货架变动
                if (!m_dicAllGoods.ContainsKey(iGoodID))
                {
                    LoadingUI.Instance.CloseLoading(LoadingTypeE.em_Type_Shop);
                    return;
                }

                CGoods vv = m_dicAllGoods[iGoodID];
                if (vv != null)
                {
                    string[] vKeyInfo = vv.vKey.Split(',');
                    // The good's kind becomes the tab to reopen. After Reset the version is -1, so
                    // SendQueryShopLayout sends again, and SynShopLayout later turns this kind
                    // into the new tag id.
                    int stype = int.Parse(vKeyInfo[0]);
                    Reset();
                    SendQueryShopLayout(stype);
                    TipDialogUI.Instance.ShowTip(Util.LoadStringCsvFromDict(3008), false);
                }
                break;
            case 4:
                {
                    // A fixed literal string, not a string-table entry like the other results.
                    string tipText = "如遇到微信无法充值的情况，请前往【王者争锋】进行充值！";
                    TipDialogUI.Instance.ShowTips(NetTipTypeE.GoToFly, tipText, false, false);
                    break;
                }
            default:
                break;
        }
    }

    //支付完成回调
    public void SynPayFinished(int iResult, int iGoodID, string strExt = "", int iGoodNum = 0)
    {
        // Unknown goods return here before Panel_Shop.bPaying is cleared; known goods clear it for
        // every result.
        if (!m_dicAllGoods.ContainsKey(iGoodID))
        {
            return;
        }

        Panel_Shop.Instance.bPaying = false;

        switch (iResult)
        {
            case 0://支付成功-等待发货
                break;
            case 1://支付成功-已到账
                {
                    CGoods v = m_dicAllGoods[iGoodID];
                    if (v == null)
                    {
                        return;
                    }

                    string[] vKeyInfo = v.vKey.Split(',');
                    int iType = int.Parse(vKeyInfo[0]);

                    string strGet = string.Empty;
                    string strDes = string.Empty;

                    if (iType == 1)                           //金币
                    {
                        strGet = Util.LoadStringCsvFromDict(3001);
                        // A 0 count falls back to the good's configured count: configured 1000
                        // with iGoodNum 0 shows 1000 followed by string 1554, while iGoodNum 1200
                        // shows 1200. The template's @ is then replaced by this text.
                        if (0 == iGoodNum)
                        {
                            strDes = (v.goodsItemArray[0].num).ToString() + Util.LoadStringCsvFromDict(1554);
                        }
                        else
                        {
                            strDes = iGoodNum.ToString() + Util.LoadStringCsvFromDict(1554);
                        }

                        TipDialogUI.Instance.ShowTip(strGet.Replace("@", strDes), false);
                    }
                    else if (iType == 2)                    //钻石
                    {
                        strGet = Util.LoadStringCsvFromDict(3002);
                        // Diamonds always show the configured count and ignore iGoodNum.
                        strDes = (v.goodsItemArray[0].num).ToString() + Util.LoadStringCsvFromDict(1553);
                        TipDialogUI.Instance.ShowTip(strGet.Replace("@", strDes), false);
                    }
                    else if (iType == 3)                         //礼包
                    {
                        strGet = Util.LoadStringCsvFromDict(3003);
                        // At most five gift items are listed, one per line.
                        int iNum = Math.Min(v.goodsItemArray.Length, 5);
                        for (int iIdx = 0; iIdx < iNum; iIdx++)
                        {
                            strDes += v.goodsItemArray[iIdx].itemName + " " +
                                      v.goodsItemArray[iIdx].num + "\n";
                        }

                        TipDialogUI.Instance.ShowTip(strGet.Replace("@", strDes), false);
                    }
                    break;
                }
            case 2:
                break;
            case 3:
                TipDialogUI.Instance.ShowTip(Singleton<CSVLoadMgr>.Instance.m_stringCSV.GetString(5901), false);
                break;
        }
    }

    public void DoSdkPay(string strParam)
    {
        SdkPayInfo info = _getPayInfo(strParam);
        // strParam is comma-separated, with the order id first and the good id second.
        Singleton<SDKManager>.Instance.GetAndroidSdk().DoSdkPay(info);
    }

    private SdkPayInfo _getPayInfo(string info)
    {
        SdkPayInfo pInfo = new SdkPayInfo();

        pInfo.OtherPayInfo = info;

        string[] infos = info.Split(',');
        string orderId = infos[0];
        string goodsId = infos[1];
        // Throws KeyNotFoundException when the good id was never loaded into m_dicAllGoods, and
        // int.Parse throws on a non-numeric id.
        CGoods pGoods = m_dicAllGoods[int.Parse(goodsId)];
        pInfo.GoodsName = pGoods.name;
        pInfo.GoodsId = goodsId;
        pInfo.OrderId = orderId;
        // finalPrice is multiplied by 100 for the SDK, e.g. 6 becomes 600.
        pInfo.Price = pGoods.finalPrice * 100;
        pInfo.OtherPayInfo = info;

        return pInfo;
    }
}
