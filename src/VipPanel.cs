/*
 * Shows the player's VIP level and progress, and lets the player browse the perks of each level.
 * Show reads level and experience from VipDataMgr and passes them to SetVipLevel, which fills the
 * progress bar and sprites and then calls ShowOrHideBtn. The arrow buttons move mCurLevel within 1
 * to 10 and call ShowOrHideBtn again, which rebuilds the perk list by cloning the mVipTips label
 * under VipTipsEx. The recharge button closes the panel and either asks for account binding or
 * starts a real-name query.
 */
using System;
using System.Text;
using UnityEngine;
using MileZa;
using MileZa.Net;
//VIP面板
public class VipPanel : UIBase
{
    public static VipPanel m_Instance = null;

    #region 私有成员变量

    private Transform myTransform;
    private UIButton mCloseBtn, mLeftBtn, mRightBtn, mRechargeBtn;

    private UISprite mVipSp;
    private UILabel mVipLevel;
    private UILabel mVipTips;	
	//VIP图标
	private UISprite mCurSp;
	private UILabel mVipMoney;
	private UILabel mPlan;
	private UISprite mNextSp;
	private UISlider mVipSlider;
	private UILabel mVipSliderValue;
	private UILabel mVipMoneys;

    /// <summary>
    /// Parent of the generated perk labels; its children are replaced on every ShowOrHideBtn call.
    /// </summary>
    private Transform VipTipsEx;

    /// <summary>
    /// Level currently browsed. SetVipLevel sets it to the player's level, and the arrow buttons
    /// move it within 1 to 10.
    /// </summary>
    private int mCurLevel;
    #endregion

    #region	单例实体

    public VipPanel()
    {
    }

    //保留一个单例
    public static VipPanel Instance
    {
        get
        {
            if (m_Instance == null)
            {
                // Looks the component up through UIMgr by panel name on first use; a null or
                // mismatched result leaves the cache null for the next access to retry.
                m_Instance = UIMgr.Instance.GetPanelComponent("VipPanel") as VipPanel;
            }
            return m_Instance;
        }
    }

    #endregion


    #region	系统函数

    protected override void V_Init()
    {
        base.V_Init();
        myTransform = transform;
        mCloseBtn = myTransform.Find("CloseBtn").GetComponent<UIButton>();
        UIEventListener.Get(mCloseBtn.gameObject).onClick += this.OnClick;

        mLeftBtn = myTransform.Find("LeftButton").GetComponent<UIButton>();
        UIEventListener.Get(mLeftBtn.gameObject).onClick += this.OnClick;

        mRightBtn = myTransform.Find("RightButton").GetComponent<UIButton>();
        UIEventListener.Get(mRightBtn.gameObject).onClick += this.OnClick;

        mRechargeBtn = myTransform.Find("Button").GetComponent<UIButton>();
        UIEventListener.Get(mRechargeBtn.gameObject).onClick += this.OnClick;

        mVipSp = myTransform.Find("CurVipTip").GetComponent<UISprite>();

        mCurSp = myTransform.Find("CurVip").GetComponent<UISprite>();
        mNextSp = myTransform.Find("NextVip").GetComponent<UISprite>();
        mVipLevel = myTransform.Find("VipLevel").GetComponent<UILabel>();
        mVipTips = myTransform.Find("VipTips").GetComponent<UILabel>();
        VipTipsEx = myTransform.Find("VipTipsEx");
        mVipSlider = myTransform.Find("Slider").GetComponent<UISlider>();
        mVipSliderValue = myTransform.Find("SliderLabel").GetComponent<UILabel>();
        mVipMoneys = myTransform.Find("VipMoneys").GetComponent<UILabel>();
    }
    #endregion

    public void Show()
    {
        // The recharge button is hidden only when ANDROIDUISHOW is true and the client source type
        // is "a53".
        if (Global.Instance.ANDROIDUISHOW && LocalDataMgr.CLIENT_SRC_TYPE == "a53")
            mRechargeBtn.gameObject.SetActive(false);
        SetVisible(true);
        //初始化Vip数据
        SetVipLevel(Singleton<VipDataMgr>.Instance.GetVipInfo().viplevel,
                   Singleton<VipDataMgr>.Instance.GetVipInfo().curvipexp,
                   Singleton<VipDataMgr>.Instance.GetVipInfo().upneedvipexp);
    }

    public void Hide()
    {
        SetVisible(false);
    }

    private void OnClick(GameObject go)
    {

        // Dispatches on the clicked object's name, so these cases must match the names looked up
        // in V_Init; clicks from other objects fall through.
        switch (go.name)
        {
            case "CloseBtn":
                Hide();
                break;
            case "LeftButton":
                // From a stored level of 0 the left arrow gives -1, clamped to 1, and the right
                // arrow gives 1. From level 10 the right arrow stays at 10.
                mCurLevel--;
                if (mCurLevel < 1)
                {
                    mCurLevel = 1;
                }
                ShowOrHideBtn(mCurLevel);
                break;
            case "RightButton":
                mCurLevel++;
                if (mCurLevel > 10)
                {
                    mCurLevel = 10;
                }
                ShowOrHideBtn(mCurLevel);
                break;
            case "Button":
                // Closes the panel first. With no linked game account id it shows the bind prompt;
                // otherwise it stores the coin shop tab and sends the real-name query with the
                // same type 3 as RealNameType.
                Hide();
                if (gameInfo.getInstance().NORDETIAGameId == 0)
                {
                    string message = "请先绑定您的集结号账号！";
                    TipDialogUI.Instance.ShowTips(NetTipTypeE.BindNORDETIAGame, message, false, true);
                }
                else
                {
                    Global.Instance.RealNameType = 3; // 3 购买金币
                    Global.Instance.GlobalEmShopTab = emShopTab.em_Shop_Coin;
                    NetMgr.GetSingletonPtr().SendReamNameQuenry(3);
                }
                break;
       }


    }
	/// <summary>
	/// Example: level 2 at 300 of 1000 gives a slider of 0.3, the label "300/1000", the remaining
	/// 700 formatted into entry 6651, and sprites vip2 and vip3. Only level 10 fails the test,
	/// taking the full-bar branch where both sprites show vip10 and the label repeats that level's
	/// price from the VIP table as "p/p".
	/// </summary>
	private void SetVipLevel(int vipLevel, int curExp, int upNeedExp)
    {
        mCurLevel = vipLevel;
        //vip级别达到上限时，判断其是否为第十级
        if (vipLevel != 10 || vipLevel == 0)
        {
            mVipSlider.value = (float)curExp / (float)upNeedExp;
            mVipSliderValue.text = curExp + "/" + upNeedExp;
            int temp = upNeedExp - curExp;
            mVipMoneys.text = string.Format(CSVLoadMgr.Instance.m_stringCSV.GetString(6651), temp);

            mVipSp.spriteName = "img_viptq_vip" + vipLevel;

            mCurSp.spriteName = "img_viptq_vip" + vipLevel;
            mNextSp.spriteName = "img_viptq_vip" + (vipLevel + 1);
        }
        else
        {
            mVipSlider.value = 1;
            mCurSp.spriteName = "img_viptq_vip" + vipLevel;
            mNextSp.spriteName = "img_viptq_vip" + (vipLevel);
            mVipMoneys.text = string.Format(CSVLoadMgr.Instance.m_stringCSV.GetString(6651), 0);
            int temp = CSVLoadMgr.Instance.m_VipCsv.VipPrice(vipLevel);
            mVipSliderValue.text = temp + "/" + temp;
        }
        // Set before ShowOrHideBtn, which rewrites this label and mVipSp with its clamped level,
        // so a player at level 0 sees 1.
        mVipLevel.text = vipLevel.ToString();
        ShowOrHideBtn(vipLevel);
    }

    /// <summary>
    /// Level 0 is treated as 1, and an arrow shows only where a move is possible: no left arrow at
    /// level 1, no right arrow at level 10.
    /// </summary>
    private void ShowOrHideBtn(int vipLevel)
    {
        if (vipLevel == 0)
        {
            vipLevel = 1;
        }

        //判断vipLevel级别，是否显示两边按钮
        if (vipLevel == 1)
        {
            mLeftBtn.gameObject.SetActive(false);
        }
        else
        {
            mLeftBtn.gameObject.SetActive(true);
        }
        if (vipLevel == 10)
        {
            mRightBtn.gameObject.SetActive(false);
        }
        else
        {
            mRightBtn.gameObject.SetActive(true);
        }
        mVipSp.spriteName = "img_viptq_vip" + vipLevel;
        mVipLevel.text = vipLevel.ToString();

        // The level's VIP table entry gives a string-table id, and that string holds the level's
        // perks separated by ';'.
        int tempTip = CSVLoadMgr.Instance.m_VipCsv.VipContent(vipLevel);
        string[] tempArray = CSVLoadMgr.Instance.m_stringCSV.GetString(tempTip).Split(';');
        // This array is sized to the split; entries starting with "微信" are skipped, and ii counts
        // the entries copied, which are the only ones shown.
        string[] tempArray2 = new string[tempArray.Length];
        // Destroy takes effect at the end of the frame, so the children stay in place while this
        // index loop walks them.
        for (int i = 0; i < VipTipsEx.childCount; i++)
        {
            Destroy(VipTipsEx.GetChild(i).gameObject);
        }
        int ii = 0;
        for (int i = 0; i < tempArray.Length; i++)
        {
            if (!tempArray[i].StartsWith("微信"))
            {
                tempArray2[ii] = tempArray[i];
                ii++;
            }
        }
        for (int i = 0; i < ii; i++)
        {
            // Each kept perk becomes a clone of mVipTips, stacked 37 units apart from y = 43 with
            // x fixed at 220, so the third entry (i = 2) lands at y = -31.
            GameObject vipTexts = NGUITools.AddChild(VipTipsEx.gameObject, mVipTips.gameObject);
            vipTexts.transform.localPosition = new Vector3(220, 43 - i * 37, 0);
            vipTexts.transform.GetComponent<UILabel>().text = "*  " + tempArray2[i];
        }
    }
}
