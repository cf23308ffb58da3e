/*
 * Drives the shop window: three tabs of goods (coin, diamond, gift), a VIP progress bar, and the
 * Android side of a purchase. Opening the shop or switching tabs asks ShopDataMgr either for the
 * tab layout or, when a tag ID is already known, for that tag's goods. UpdateUI shows one tab and
 * lays its goods out in pages of six (two for gifts), reusing page objects pooled under each tab's
 * obj_Create node. The VIP bar is filled at init and again whenever item 10 changes, through a
 * GameEvent subscription held only while the panel is enabled. Purchases call into the current
 * Android activity, and the bPaying flag keeps a focus change during payment from force-closing
 * the loading screen.
 */
using UnityEngine;
using System;
using System.Collections.Generic;
using System.Text;
using MileZa.Net;

public class Panel_Shop : UIBase {
    //单例
    public static Panel_Shop m_Instance = null;
    /// <summary>
    /// Looks up the panel component named "Panel_Shop" through UIMgr on first use and caches it in
    /// m_Instance; if the lookup yields null or another type, the next access tries again.
    /// </summary>
    public static Panel_Shop Instance {
        get {
            if (m_Instance == null)
                m_Instance = Singleton<UIMgr>.Instance.GetPanelComponent ("Panel_Shop") as Panel_Shop;
            return m_Instance;
        }
    }

    /// <summary>
    /// The three tab toggles; their onChange handlers send the goods query for whichever tab was
    /// switched on.
    /// </summary>
    private UIToggle m_tgCoin;
    private UIToggle m_tgDiamond;
    private UIToggle m_tgGift;

    /// <summary>
    /// For each tab: the root object, the scroll panel holding the visible pages, the page template
    /// to clone, and obj_Create, which pools pages not in use.
    /// </summary>
    private GameObject m_objCoin;
    private GameObject m_objCoinPanel;
    private GameObject m_objCoinTemplate;
    private GameObject m_objCoinCreate;
    private float m_fCoinStartX;
    private float m_fCoinOffsetX = 780f;

    private GameObject m_objDiamond;
    private GameObject m_objDiamondPanel;
    private GameObject m_objDiamondTemplate;
    private GameObject m_objDiamondCreate;
    private float m_fDiamondStartX;
    private float m_fDiamondOffsetX = 780f;

    private GameObject m_objGift;
    private GameObject m_objGiftPanel;
    private GameObject m_objGiftTemplate;
    private GameObject m_objGiftCreate;
    private float m_fGiftStartX;
    private float m_fGiftOffsetX = 780f;

    private GameObject m_VipObj;
    private UIButton m_VipBtn;
    private UISlider m_VipSlider;
    private UILabel m_VipSliderValue;
    private UILabel m_VipTips;
    private UISprite m_CurVipLevel;
    private UISprite m_NextVipLevel;

    /// <summary>
    /// Set when order parameters are handed to the Android activity; while it is true,
    /// OnApplicationFocus leaves the loading screen open.
    /// </summary>
    public bool bPaying = false;

    protected override void V_Init()
    {
        base.V_Init();

        UIPanel uiPanel = this.GetComponent<UIPanel>();
        // The three scroll panels below are set one depth above the shop so they draw over its
        // background.
        uiPanel.depth = Defines.Def_Panel_Depth.Shop;

        transform.Find("Sprite_CenterBg/Obj_ScrollView/Obj_Coin/Panel").GetComponent<UIPanel>().depth = Defines.Def_Panel_Depth.Shop + 1;
        transform.Find("Sprite_CenterBg/Obj_ScrollView/Obj_Diamond/Panel").GetComponent<UIPanel>().depth = Defines.Def_Panel_Depth.Shop + 1;
        transform.Find("Sprite_CenterBg/Obj_ScrollView/Obj_Gift/Panel").GetComponent<UIPanel>().depth = Defines.Def_Panel_Depth.Shop + 1;
        

        GameObject clickObj = null;
        UILabel label = null;

        clickObj = transform.Find("Sprite_CloseBt").gameObject;
        UIEventListener.Get(clickObj).onClick = new UIEventListener.VoidDelegate(onCloseBtClick);

        // Tapping the background collider closes the shop the same way as the close button.
        clickObj = transform.Find("Sprite_Collider").gameObject;
        UIEventListener.Get(clickObj).onClick = new UIEventListener.VoidDelegate(onCloseBtClick);

        m_tgCoin = transform.Find("Obj_Tabs/Toggle_Coin").GetComponent<UIToggle>();
        m_tgCoin.customSet = true;
        EventDelegate.Add(m_tgCoin.onChange, onCoinTabChange);

        m_tgDiamond = transform.Find("Obj_Tabs/Toggle_Diamond").GetComponent<UIToggle>();
        m_tgDiamond.customSet = true;
        EventDelegate.Add(m_tgDiamond.onChange, onDiamondTabChange);

        m_tgGift = transform.Find("Obj_Tabs/Toggle_Gift").GetComponent<UIToggle>();
        m_tgGift.customSet = true;
        EventDelegate.Add(m_tgGift.onChange, onGiftTabChange);



        m_objCoin = transform.Find("Sprite_CenterBg/Obj_ScrollView/Obj_Coin").gameObject;
        m_objCoinPanel = transform.Find("Sprite_CenterBg/Obj_ScrollView/Obj_Coin/Panel").gameObject;
        m_objCoinTemplate = transform.Find("Sprite_CenterBg/Obj_ScrollView/Obj_Coin/Template").gameObject;
        m_objCoinCreate = transform.Find("Sprite_CenterBg/Obj_ScrollView/Obj_Coin/obj_Create").gameObject;


        m_objDiamond = transform.Find("Sprite_CenterBg/Obj_ScrollView/Obj_Diamond").gameObject;
        m_objDiamondPanel = transform.Find("Sprite_CenterBg/Obj_ScrollView/Obj_Diamond/Panel").gameObject;
        m_objDiamondTemplate = transform.Find("Sprite_CenterBg/Obj_ScrollView/Obj_Diamond/Template").gameObject;
        m_objDiamondCreate = transform.Find("Sprite_CenterBg/Obj_ScrollView/Obj_Diamond/obj_Create").gameObject;

        m_objGift = transform.Find("Sprite_CenterBg/Obj_ScrollView/Obj_Gift").gameObject;
        m_objGiftPanel = transform.Find("Sprite_CenterBg/Obj_ScrollView/Obj_Gift/Panel").gameObject;
        m_objGiftTemplate = transform.Find("Sprite_CenterBg/Obj_ScrollView/Obj_Gift/Template").gameObject;
        m_objGiftCreate = transform.Find("Sprite_CenterBg/Obj_ScrollView/Obj_Gift/obj_Create").gameObject;
		

        //VIP相关
        m_VipObj = transform.Find("Vip").gameObject;
        m_VipBtn = transform.Find("Vip/VipBtn").GetComponent<UIButton>();
        UIEventListener.Get(m_VipBtn.gameObject).onClick += OnVip;

        m_VipSlider = transform.Find("Vip/Slider").GetComponent<UISlider>();
        m_VipSliderValue = transform.Find("Vip/SliderValue").GetComponent<UILabel>();
        m_VipTips = transform.Find("Vip/VipTips").GetComponent<UILabel>();

        m_CurVipLevel = transform.Find("Vip/CurVipLevel").GetComponent<UISprite>();
        m_NextVipLevel = transform.Find("Vip/NextVipLevel").GetComponent<UISprite>();

        // Fills the VIP bar once at init from VipDataMgr; later changes arrive through
        // _itemChanged.
        SetVipInfo(Singleton<VipDataMgr>.Instance.GetVipInfo().viplevel,Singleton<VipDataMgr>.Instance.GetVipInfo().curvipexp,Singleton<VipDataMgr>.Instance.GetVipInfo().upneedvipexp);
    }

    void OnApplicationFocus()
    {
        // Force-closes a lingering loading screen when the focus message arrives, except while a
        // payment is in progress, when the loading screen stays up for passOrderResult to close.
        if (LoadingUI.Instance.IsLoading && !bPaying)
            LoadingUI.Instance.CloseLoading(LoadingTypeE.em_Type_Force);
    }

    public void Show(emShopTab emType = emShopTab.em_Shop_Coin)
    {
        // When ANDROIDUISHOW is set and the client source type is "a53", the shop is kept hidden;
        // UpdateUI applies the same check.
        if (Global.Instance.ANDROIDUISHOW && LocalDataMgr.CLIENT_SRC_TYPE == "a53")
        {
            this.SetVisible(false);
            return;
        }
        this.SetVisible(true);

        // Only the requested tab toggle is switched on; any other emType leaves the toggles as
        // they were.
        if (emType == emShopTab.em_Shop_Coin)
        {
            m_tgCoin.value = true;
            m_tgDiamond.value = false;
            m_tgGift.value = false;
        }
        else if (emType == emShopTab.em_Shop_Diamond)
        {
            m_tgCoin.value = false;
            m_tgDiamond.value = true;
            m_tgGift.value = false;
        }
        else if (emType == emShopTab.em_Shop_Gift)
        {
            m_tgCoin.value = false;
            m_tgDiamond.value = false;
            m_tgGift.value = true;
        }

        // A tag ID of -1 means none is known for this tab yet, so the layout is requested first;
        // otherwise the goods for the known tag are requested directly.
        int iTagID = Singleton<ShopDataMgr>.Instance.GetShopTag(emType);
        if (iTagID == -1)
        {
            SendQueryShopLayout((int)emType);
        }
        else
        {
            this.sendQueryGoodData(iTagID);
        }   
    }

    public void Hide()
    {
        // Resets the selection to the coin tab so the next open starts there, and sets
        // Global.RealNameType back to 0 before hiding.
        m_tgCoin.value = true;

        Global.Instance.RealNameType = 0;
		this.SetVisible(false);
    }

    public void Reset()
    {
        m_tgCoin.value = true;
    }

    private void showCoinPanel()
    {
        // Resetting the scroll view, the local position and the clip offset together returns the
        // list to its first page. Each show method activates its own tab root and deactivates the
        // other two, so only one tab root stays active.
        m_objCoinPanel.GetComponent<UIScrollView>().ResetPosition();
        m_objCoinPanel.transform.localPosition = new Vector3(0f, 0f, 0f);
        m_objCoinPanel.GetComponent<UIPanel>().clipOffset = new Vector2(0f, 0f);

        m_objCoin.SetActive(true);

        this.hideDiamondPanel();
        this.hideGiftPanel();
    }

    private void hideCoinPanel()
    {
        m_objCoin.SetActive(false);
    }

    private void showDiamondPanel()
    {
        // Same reset as the coin tab, applied to the diamond list.
        m_objDiamondPanel.GetComponent<UIScrollView>().ResetPosition();
        m_objDiamondPanel.transform.localPosition = new Vector3(0f, 0f, 0f);
        m_objDiamondPanel.GetComponent<UIPanel>().clipOffset = new Vector2(0f, 0f);

        m_objDiamond.SetActive(true);

        this.hideCoinPanel();
        this.hideGiftPanel();
    }

    private void hideDiamondPanel()
    {
        m_objDiamond.SetActive(false);
    }

    private void showGiftPanel()
    {
        m_objGiftPanel.GetComponent<UIScrollView>().ResetPosition();
        m_objGiftPanel.transform.localPosition = new Vector3(0f, 0f, 0f);
        m_objGiftPanel.GetComponent<UIPanel>().clipOffset = new Vector2(0f, 0f);

        m_objGift.SetActive(true);

        this.hideCoinPanel();
        this.hideDiamondPanel();
    }

    private void hideGiftPanel()
    {
        m_objGift.SetActive(false);
    }

    public void onCloseBtClick(GameObject obj)
    {
        MonoSingleton<soundManager>.Instance.playNormalSound(soundEffectType.NormalButton, 1.0f);

        this.Hide();
    }

    public void onCoinTabChange()
    {
        // Coin and gift changes play the button sound before the value check, so it plays for the
        // tab switched off as well as the one switched on; the diamond handler plays none.
        MonoSingleton<soundManager>.Instance.playNormalSound(soundEffectType.NormalButton, 1.0f);

        // A toggle switching off returns here, so only the newly selected tab sends a query.
        if (!m_tgCoin.value)
            return;

        // m_iTagsID holds tag IDs in tab order: index 0 for coin, 1 for diamond, 2 for gift.
        sendQueryGoodData(Singleton<ShopDataMgr>.Instance.m_iTagsID[0]);
    }

    public void onDiamondTabChange()
    {
        if (!m_tgDiamond.value)
            return;

        sendQueryGoodData(Singleton<ShopDataMgr>.Instance.m_iTagsID[1]);
    }

    public void onGiftTabChange()
    {
        MonoSingleton<soundManager>.Instance.playNormalSound(soundEffectType.NormalButton, 1.0f);

        if (!m_tgGift.value)
            return;

        sendQueryGoodData(Singleton<ShopDataMgr>.Instance.m_iTagsID[2]);
    }

    void OnVip(GameObject go)
    {
        // Opens the VIP panel and hides the shop, which also resets the shop to its coin tab.
        VipPanel.Instance.Show();
        this.Hide();
    }

    public void SetVipInfo(int vipLevel,int curExp,int upNeedExp)
    {
        // The condition reduces to vipLevel != 10, so level 0 takes this branch too; level 10 is
        // treated as the top level, with a full bar.
        if (vipLevel != 10 || vipLevel == 0)
        {
            m_VipSliderValue.text = curExp +"/" + upNeedExp;
            // Float division, so an upNeedExp of zero gives Infinity or NaN rather than an
            // exception. Example: curExp 300 and upNeedExp 1200 give a slider of 0.25, the label
            // "300/1200" and 900 in tip text 6651.
            m_VipSlider.value = (float)curExp / (float)upNeedExp;
            int exp = (upNeedExp - curExp);
            m_VipTips.text = string.Format(Singleton<CSVLoadMgr>.Instance.m_stringCSV.GetString(6651), exp);
            // Sprite names run one ahead of the level and are padded to two digits: level 3 shows
            // "vip_font_vip1_04" as current and "vip_font_vip1_05" as next.
            m_CurVipLevel.spriteName = "vip_font_vip1_" + (vipLevel + 1).ToString("00");
            m_NextVipLevel.spriteName = "vip_font_vip1_" + (vipLevel + 2).ToString("00");
            m_CurVipLevel.transform.localPosition = new Vector3(51, 0, 0);
            m_NextVipLevel.transform.localPosition = new Vector3(581, 0, 0);

            m_CurVipLevel.MakePixelPerfect();
            m_NextVipLevel.MakePixelPerfect();

        }
        else
        {
            // At level 10 both sprites show "_11", the bar is full, and the label shows the
            // level-10 VipPrice as both current and needed exp; the sprites sit at x 58 and 588
            // instead of 51 and 581.
            m_CurVipLevel.spriteName = "vip_font_vip1_11";
            m_NextVipLevel.spriteName = "vip_font_vip1_11";
            m_VipTips.text = string.Format(Singleton<CSVLoadMgr>.Instance.m_stringCSV.GetString(6650), 0);
            int maxExp = Singleton<CSVLoadMgr>.Instance.m_VipCsv.VipPrice(10);
            m_VipSlider.value = 1f;
            m_VipSliderValue.text = maxExp + "/" + maxExp;
            

            m_CurVipLevel.MakePixelPerfect();
            m_NextVipLevel.MakePixelPerfect();
            m_CurVipLevel.transform.localPosition = new Vector3(58, 0, 0);
            m_NextVipLevel.transform.localPosition = new Vector3(588, 0, 0);

        }
        
    }
    //Delegate
    void OnEnable()
    {
        // The subscription lasts only while the panel is enabled, so item changes raised while it
        // is disabled do not refresh the bar.
        GameEvent.Instance.Subscribe(ItemCountChangedEventArgs.EventId, _itemChanged);
    }

    void OnDisable()
    {
        GameEvent.Instance.Unsubscribe(ItemCountChangedEventArgs.EventId, _itemChanged);
    }

    private void _itemChanged(object sender, GameEventArgs e)
    {
        ItemCountChangedEventArgs args = e as ItemCountChangedEventArgs;
        // The level and exp values are re-read from VipDataMgr rather than taken from the event.
        if (args.ItemId == 10) //vip指数改变
        {
            SetVipInfo(Singleton<VipDataMgr>.Instance.GetVipInfo().viplevel,Singleton<VipDataMgr>.Instance.GetVipInfo().curvipexp,Singleton<VipDataMgr>.Instance.GetVipInfo().upneedvipexp);
        }
    }

    private void setPanelData(emShopTab emType)
    {
        
        // Values outside the open range between em_Shop_Normal and em_Shop_Max are ignored.
        if (emType <= emShopTab.em_Shop_Normal || emType >= emShopTab.em_Shop_Max)
        {
            return;
        }

        GameObject objPanel = null;
        GameObject objCreate = null;
        GameObject objTemplate = null;

        int iCount = 0;

        float fPageGoodNum = 0f;
        float fStartX = 0f;
        float fOffsetX = 0f;

        switch (emType)
        {
            case emShopTab.em_Shop_Coin:
                objPanel = m_objCoinPanel;
                objCreate = m_objCoinCreate;
                objTemplate = m_objCoinTemplate;
                iCount = Singleton<ShopDataMgr>.Instance.CoinList.Count;
                // Coin and diamond pages hold six goods and gift pages two; this number also sets
                // how many ImgN slots each page template must contain.
                fPageGoodNum = 6f;
                fStartX = m_fCoinStartX;
                fOffsetX = m_fCoinOffsetX;
                break;
            case emShopTab.em_Shop_Diamond:
                objPanel = m_objDiamondPanel;
                objCreate = m_objDiamondCreate;
                objTemplate = m_objDiamondTemplate;
                fPageGoodNum = 6f;
                fStartX = m_fDiamondStartX;
                fOffsetX = m_fDiamondOffsetX;
                iCount = Singleton<ShopDataMgr>.Instance.DiamondList.Count;
                break;
            case emShopTab.em_Shop_Gift:
                objPanel = m_objGiftPanel;
                objCreate = m_objGiftCreate;
                objTemplate = m_objGiftTemplate;
                iCount = Singleton<ShopDataMgr>.Instance.GiftList.Count;
                fPageGoodNum = 2f;
                fStartX = m_fGiftStartX;
                fOffsetX = m_fGiftOffsetX;
                break;
            default:
                break;
        }

        this.updatePanelData(emType, objPanel, objCreate, objTemplate, iCount, fPageGoodNum, fStartX, fOffsetX);
    }

    private void updatePanelData(emShopTab emType, GameObject objPanel, GameObject objCreate, GameObject objTemplate, int iCount, float fPageGoodNum, 
                                 float fStartX, float fOffsetX)
    {
        // With no goods, an active panel is hidden and the method returns. An already inactive
        // panel falls through with zero pages, so the fill loop does nothing and every existing
        // page is moved into the pool.
        if (iCount <= 0)
        {
            if (objPanel.activeSelf)
            {
                objPanel.SetActive(false);
                return;
            }
        }
        else
        {
            if (!objPanel.activeSelf)
                objPanel.SetActive(true);
        }

        // Pages are the goods count divided by goods per page, rounded up: 13 coin goods over 6
        // give 3 pages. Scrolling is enabled only when there is more than one page.
        int iDivCount = Mathf.CeilToInt(iCount / fPageGoodNum);
        int iPanelChildCount = objPanel.transform.childCount;
        int iCreateChildCount = objCreate.transform.childCount;
        int iAllChildCount = iPanelChildCount + iCreateChildCount;

        StringBuilder sb = new StringBuilder();

        if (iDivCount <= 1)
            objPanel.GetComponent<UIScrollView>().enabled = false;
        else
            objPanel.GetComponent<UIScrollView>().enabled = true;
        
        // iDivCheck is declared outside the loop because its final value, the page count plus one,
        // is where the trimming loop below starts.
        int iDivCheck = 1;
        for (; iDivCheck <= iDivCount; ++iDivCheck)
        {
            //Template
            sb.Length = 0;
            sb.Append("Template");
            sb.Append(iDivCheck.ToString());
            string szTemplateName = sb.ToString();

            GameObject objTemplateChild = null;
            
            bool bUseTemplate = false;

            // Pages are named Template1, Template2 and so on, and kept in order. A page number
            // within the panel's live child count is reused in place, one within the starting
            // panel-plus-pool count is taken from obj_Create, and anything beyond is cloned from
            // the template. Example: panel 2, pool 1, 4 pages needed gives pages 1 and 2 reused,
            // page 3 moved from the pool, and page 4 cloned.
            if (iDivCheck <= objPanel.transform.childCount)
            {
                objTemplateChild = objPanel.transform.Find(szTemplateName).gameObject;
            }
            else if (iDivCheck <= iAllChildCount)
            {
                objTemplateChild = objCreate.transform.Find(szTemplateName).gameObject;
            }
            else
            {
                // Marks a fresh clone, the only case where the per-slot info component is added;
                // reused pages already carry it.
                bUseTemplate = true;
                //复制
                objTemplateChild = GameObject.Instantiate(objTemplate);
            }

            if (objTemplateChild == null)
            {
                Debug.Log("Instantiate Template error");
                return;
            }

            // Pages line up horizontally: with a start of 0 and an offset of 780, page 3 sits at x
            // = 1560.
            float fTemplatePosX = fStartX + fOffsetX * (iDivCheck - 1);
            objTemplateChild.name = szTemplateName.ToString();
            // Reparenting into the panel raises its child count, which the reuse test for the next
            // page reads.
            objTemplateChild.transform.parent = objPanel.transform;
            objTemplateChild.transform.localScale = Vector3.one;
            objTemplateChild.transform.localPosition = new Vector3(fTemplatePosX, 0f, 0f);
            objTemplateChild.SetActive(true);

            //Img
            int iLayoutGoodNum = (int)fPageGoodNum;
            for (int iImgIndex = 1; iImgIndex <= iLayoutGoodNum; ++iImgIndex)
            {
                sb.Length = 0;
                sb.Append("Img");
                sb.Append(iImgIndex.ToString());
                string szImgName = sb.ToString();
                GameObject objImg = objTemplateChild.transform.Find(szImgName).gameObject;

                // Flat index of the good in this slot: page 2, slot 3 with six per page gives
                // (2−1)×6+3−1 = 8.
                int iGoodIndex = (iDivCheck - 1) * iLayoutGoodNum + iImgIndex - 1;

                if (emType == emShopTab.em_Shop_Coin)
                {
                    if (bUseTemplate)
                        objImg.AddComponent<CoinInfoUI>();

                    // The good is fetched before the range check, so the getter also sees indexes
                    // past the count on the last page. Those slots, and any slot whose getter
                    // returns null, are hidden.
                    CoinGoodInfo coinGood = Singleton<ShopDataMgr>.Instance.GetCoinGood(iGoodIndex);
                    if (iGoodIndex >= iCount || coinGood == null) {
                        objImg.SetActive(false);
                    } else {
                        objImg.SetActive(true);
                        objImg.GetComponent<CoinInfoUI>().SetGoodUI(coinGood.m_iTagID, iGoodIndex, coinGood.m_iGoodID, objImg, this);
                    }
                }
                else if (emType == emShopTab.em_Shop_Diamond)
                {
                    if (bUseTemplate)
                        objImg.AddComponent<DiamondInfoUI>();

                    DiamondGoodInfo diamondGood = Singleton<ShopDataMgr>.Instance.GetDiamondGood(iGoodIndex);
                    if (iGoodIndex >= iCount || diamondGood == null) {
                        objImg.SetActive(false);
                    } else {
                        objImg.SetActive(true);
                        objImg.GetComponent<DiamondInfoUI>().SetGoodUI(diamondGood.m_iTagID, iGoodIndex, diamondGood.m_iGoodID, objImg, this);
                    }
                }
                else if (emType == emShopTab.em_Shop_Gift)
                {
                    if (bUseTemplate)
                        objImg.AddComponent<GiftInfoUI>();

                    GiftGoodInfo giftGood = Singleton<ShopDataMgr>.Instance.GetGiftGood(iGoodIndex);
                    if (iGoodIndex >= iCount || giftGood == null)
                    {
                        objImg.SetActive(false);
                    }
                    else
                    {
                        objImg.SetActive(true);
                        objImg.GetComponent<GiftInfoUI>().SetGoodUI(giftGood.m_iTagID, iGoodIndex, giftGood.m_iGoodID, objImg, this);
                    }
                }
            }
        }

        // The child count is read once, and every page numbered from the page count plus one up to
        // it is hidden and moved into obj_Create for reuse. Example: the panel holds 5 pages and 3
        // are needed, so Template4 and Template5 move to the pool.
        int iUsedTemplateCount = objPanel.transform.childCount;
        for (; iUsedTemplateCount >= iDivCheck; ++iDivCheck)
        {
            //Template
            sb.Length = 0;
            sb.Append("Template");
            sb.Append(iDivCheck.ToString());
            string szTemplateName = sb.ToString();

            GameObject objTemplateChild = objPanel.transform.Find(szTemplateName).gameObject;
            objTemplateChild.SetActive(false);
            objTemplateChild.transform.parent = objCreate.transform;
        }
    }

    public void UpdateUI(emShopTab emType)
    {
        if (Global.Instance.ANDROIDUISHOW && LocalDataMgr.CLIENT_SRC_TYPE == "a53")
        {
            this.SetVisible(false);
            return;
        }

        // Returns while the shop object is inactive, so data arriving after Hide is not laid out.
        if (false == gameObject.activeSelf)
            return;

        // Activates only the matching tab root and resets its scroll to the start, then refills
        // that tab's pages.
        if (emType == emShopTab.em_Shop_Coin)
            showCoinPanel();
        else if (emType == emShopTab.em_Shop_Diamond)
            showDiamondPanel();
        else if (emType == emShopTab.em_Shop_Gift)
            showGiftPanel();

        this.setPanelData(emType);
    }

    //发协议相关
    private void SendQueryShopLayout(int iLayout)
    {
        Singleton<ShopDataMgr>.Instance.SendQueryShopLayout(iLayout);
    }

    private void sendQueryGoodData(int iTagID)
    {
        Singleton<ShopDataMgr>.Instance.SendQueryGoodData(iTagID);
    }

    public void SendShopTestMaxBuy(int iGoodID, int iPrice)
    {
        // With IOSUISHOW off, the request goes out only when OpenIosPay is StoreKit, on the iOS
        // channel; with it on, it goes out on the unknown channel. In both cases only the good ID
        // is sent.
        if (false == Global.Instance.IOSUISHOW)
        {
            if (gameInfo.getInstance().OpenIosPay == Defines.IosPayTypeE.StoreKit)
                Singleton<ShopDataMgr>.Instance.SendShopTestMaxBuy(iGoodID, Defines.PayChannelE.Pay_Channel_IOS, string.Empty);
        }
        else
        {
            Singleton<ShopDataMgr>.Instance.SendShopTestMaxBuy(iGoodID, Defines.PayChannelE.Pay_Channel_Unknown, string.Empty);
        }
    }

    public void SubmitBuy(int shopID, int goodID, string goodsName, float goodsPrice, string strPayCtrl, int iPayDiscount)
    {
        // Calls acceptOrderGoods on the current Unity Android activity through JNI. It passes the
        // string "Panel_Shop" first, then the shop, good, name, price, pay-control string and
        // discount. This needs an Android player.
        AndroidJavaClass jc = new AndroidJavaClass("com.unity3d.player.UnityPlayer");
        AndroidJavaObject jo = jc.GetStatic<AndroidJavaObject>("currentActivity");
        jo.Call("acceptOrderGoods", "Panel_Shop", shopID, goodID, goodsName, goodsPrice, strPayCtrl, iPayDiscount);
    }

    public void applyOrderParams(string msg)
    {

        // msg must be a JSON object with integer values. A missing payPlat, payType, shopId or
        // goodsId key throws KeyNotFoundException before any request is sent.
        Dictionary<string, int> paylist = LitJson.JsonMapper.ToObject<Dictionary<string, int>>(msg);
        int iPayPlat = paylist["payPlat"];
        int iPayType = paylist["payType"];
        int iShopId = paylist["shopId"];
        int iGoodsId = paylist["goodsId"];
        NetMgr.GetSingletonPtr().SendGetPayInfo(iShopId, iGoodsId, iPayPlat, iPayType, string.Empty);
    }

    public void acceptOrderParams(string orderId, string orderParams)
    {
        // Set before the hand-off so that the focus change when the payment screen opens does not
        // force-close the loading screen.
        bPaying = true;
        AndroidJavaClass jc = new AndroidJavaClass("com.unity3d.player.UnityPlayer");
        AndroidJavaObject jo = jc.GetStatic<AndroidJavaObject>("currentActivity");
        jo.Call("acceptOrderParams",orderId,orderParams);
    }

    public void passOrderResult(string msg)
    {
        // The activity's result, paid or not, ends the payment that handlePayInfo began: the room takes new fish again.
        gameInfo.getInstance().IsInPaying = false;
        // Only a result of "0" force-closes the loading screen here; other results leave it open.
        if (msg == "0")
        {
            LoadingUI.Instance.CloseLoading(LoadingTypeE.em_Type_Force);
        }
    }

    public void OpenUri(string strParam)
    {
        // Whatever strParam holds, this sends the Vovi_Shop channel request with an empty string.
        NetMgr.GetSingletonPtr().SendVoviChannel(Defines.VoviChannelE.Vovi_Shop,string.Empty);
    }

}
