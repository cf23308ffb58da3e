/*
 * Runs the bank panel: a coin tab for deposit and withdrawal, a charm-exchange tab, a password
 * registration view and a warning layer. Buttons read the input fields and hand the text to
 * BankDataMgr, which checks it and sends requests. BankDataMgr then calls back into UpdateUI,
 * ShowWarning, ShowMainContent and the registration methods. The warning layer acts as a gate:
 * while it is active, UpdateUI and ShowMainContent return at once, so nothing reveals the main
 * content until Hide clears the warning. V_Init must run first, since most methods use the objects
 * it looks up.
 */
using System.Collections.Generic;
using MileZa;
using UnityEngine;

public class FortuneCenterUI : UIBase
{
    private UnityEngine.GameObject mainContent;
    private UnityEngine.GameObject TipDialog;
    private UnityEngine.GameObject Warning;
    private UnityEngine.GameObject m_SpriteContentFortune;
    private UnityEngine.GameObject m_speriteContentCharm;
    private UnityEngine.GameObject m_nordetiaBind;
    private UIToggle m_tgCharm;
    private UIToggle m_tgCoin;
    private UILabel WarningLabel;
    private UILabel m_tips;
    private UILabel TipsLabel;
    private UILabel LabelCharmLittleTips;
    private int userLevel;
    private static FortuneCenterUI m_Instance;
    /// <summary>
    /// Resolved from UIMgr by panel name on first access and cached; BankDataMgr reaches the panel
    /// through this property.
    /// </summary>
    public static FortuneCenterUI Instance
    {
        get
        {
            if (m_Instance == null)
            {
                m_Instance = UIMgr.Instance.GetPanelComponent("FortuneCenterUI") as FortuneCenterUI;
            }
            return m_Instance;
        }
    }

    /// <summary>
    /// 财富界面相关的UI
    /// </summary>
    private UILabel m_LabPocketGoldCoinNum;
    private UILabel m_LabBankGoldCoinNum;
    private UIInput m_InpAccessGoldCoinNum;
    private UIInput m_InpBankPwd;
    private UILabel m_LabInputCoinTips;
    private UILabel m_LabInputPwdTips;

    /// <summary>
    /// 魅力转换界面相关UI
    /// </summary>
    private UILabel m_LabCharmNum;
    private UILabel m_LabConversionNum;
    private UIInput m_InpAccessCharmNum;
    private UIInput m_InpBankPwdCharm;
    private UILabel m_InpAccessCharmNumTips;
    private UILabel m_InpBankPwdCharmTips;

    /// <summary>
    /// 设置密码界面
    /// </summary>
    private UnityEngine.GameObject registerbank;
    private UILabel labTitle;
    private UILabel labBankPwd;
    private UILabel labConfirmPwd;
    private UIInput Input_BankPwd;
    private UILabel Input_BankPwd_lab;
    private UIInput Input_ConfirmPwd;
    private UILabel Input_ConfirmPwd_lab;

    /// <summary>
    /// 绑定按钮回调
    /// </summary>
    /// <param name="go"></param>
    private void BindingAccount(UnityEngine.GameObject go)
    {
        Hide();
        Panel_BindNORDETIA.Instance.Show();
    }

    /// <summary>
    /// Registered on the coin toggle's onChange, so it runs on both check and uncheck. It requests
    /// the coin count only when the panel is active and the coin tab is now on.
    /// </summary>
    public void OnFortuneSelect()
    {
        if (!this.gameObject.activeSelf) { return; }
        if (!m_tgCoin.value) { return; }

        BankDataMgr.Instance.clientQueryGold();
        m_tips.text = Util.LoadStringCsvFromDict(2068);
    }

    /// <summary>
    /// Charm counterpart, without the active-panel check. The charm tab is deactivated in V_Init
    /// and HideWithBankUseState, and when Hide sets this toggle false the handler returns.
    /// </summary>
    public void OnCharmSelect()
    {
        if (!m_tgCharm.value) { return; }

        BankDataMgr.Instance.clientQueryCharm();
        m_tips.text = Util.LoadStringCsvFromDict(2069);
    }

    /// <summary>
    /// 兑换Button回调
    /// </summary>
    /// <param name="go"></param>
    private void OnExchangeBtClick(UnityEngine.GameObject go)
    {
        // Both fields are trimmed, so an amount typed with spaces around 12 reaches ExchangeCharm
        // as 12.
        string strAccessCharmNum = m_InpAccessCharmNum.value.Trim();
        string strBankPwd = m_InpBankPwdCharm.value.Trim();
        BankDataMgr.Instance.ExchangeCharm(strAccessCharmNum, strBankPwd);
    }

    /// <summary>
    /// 取出Button回调
    /// </summary>
    /// <param name="go"></param>
    private void OnFetchBtClick(UnityEngine.GameObject go)
    {
        // Trimmed like the charm inputs before BankDataMgr.FetchGold checks them.
        string strAccessGoldNum = m_InpAccessGoldCoinNum.value.Trim();
        string strBankPwd = m_InpBankPwd.value.Trim();
        BankDataMgr.Instance.FetchGold(strAccessGoldNum, strBankPwd);
    }

    /// <summary>
    /// 存入Button回调
    /// </summary>
    /// <param name="go"></param>
    private void OnStorageBtClick(UnityEngine.GameObject go)
    {
        // Not trimmed, unlike the fetch path, so surrounding spaces reach long.TryParse in
        // StorageGold.
        string strAccessGoldNum = m_InpAccessGoldCoinNum.value;
        BankDataMgr.Instance.StorageGold(strAccessGoldNum);
    }

    /// <summary>
    /// 确认按钮回调
    /// </summary>
    /// <param name="go"></param>
    private void OnSetBankPwkClick(UnityEngine.GameObject go)
    {
        // The password and its confirmation, which SetBankPwk compares.
        var bankPwd = Input_BankPwd.value;
        var confirmPwd = Input_ConfirmPwd.value;
        BankDataMgr.Instance.SetBankPwk(bankPwd, confirmPwd);
    }

    public void onCloseBtClick(UnityEngine.GameObject obj)
    {
        Hide();
    }

    /// <summary>
    /// Unbound players (UserIsBind 0) get the binding prompt and the text of string 2071, and no
    /// bank request is sent. Otherwise the main content stays hidden while the bank-state layout is
    /// applied and the coin count is requested. It becomes visible when the new BankNum reaches
    /// UpdateUI.
    /// </summary>
    public void Show()
    {
        SetVisible(true);
        if (gameInfo.getInstance().UserIsBind == 0)
        {
            //玩家未绑定竞技号
            mainContent.SetActive(false);
            m_nordetiaBind.SetActive(true);
            ShowWarning(string.Empty, 2071);
            return;
        }
        mainContent.SetActive(false);
        m_nordetiaBind.SetActive(false);
        HideWithBankUseState(BankDataMgr.Instance.BankState);

        BankDataMgr.Instance.clientQueryGold();
        // The pocket label takes the local coin count at once; the bank label waits for UpdateUI.
        m_LabPocketGoldCoinNum.text = gameInfo.getInstance().UserSelf.CoinCount.ToString();
    }
    /// <summary>
    /// 根据银行使用状态隐藏不可用的控件
    /// </summary>
    private void HideWithBankUseState(int state = 1)
    {
        //可用
        bool tempIsRight = (state == 1);

        // 银行魅力隐藏
        var tempPanelCharm = Util.Child(this.transform, "MainContent/Sprite_Tabscharm");
        tempPanelCharm.SetActive(false);

        var tempObj = Util.Child(this.transform, "MainContent/Sprite_ContentFortune/BankIcon");
        tempObj.SetActive(tempIsRight);
        tempObj = Util.Child(this.transform, "MainContent/Sprite_ContentFortune/Sprite_ShowBankNumber");
        tempObj.SetActive(tempIsRight);
        tempObj = Util.Child(this.transform, "MainContent/Sprite_ContentFortune/BankText");
        tempObj.SetActive(tempIsRight);
        tempObj = Util.Child(this.transform, "MainContent/Sprite_ContentFortune/Button_Storage");
        tempObj.SetActive(tempIsRight);

        tempObj = Util.Child(this.transform, "MainContent/Sprite_ContentFortune/Button_Fetch");
        tempObj.transform.localPosition = tempIsRight? new Vector3(103, -160, 0) : new Vector3(-51, -160, 0);
        tempObj = Util.Child(this.transform, "MainContent/Sprite_ContentFortune/Label_tip");
        tempObj.SetActive(false);
    }

    /// <summary>
    /// Puts the panel back to its opening layout: coin tab on, charm tab off, and main content,
    /// binding prompt and warning hidden. This lifts the warning gate before the next Show. Setting
    /// the toggles can raise their onChange handlers, but OnFortuneSelect sends nothing unless the
    /// panel's gameObject is still active.
    /// </summary>
    private void Hide()
    {
        //界面关闭时将实名认证的状态回复调原始
        Global.Instance.RealNameType = 0;

        MonoSingleton<soundManager>.Instance.playNormalSound(soundEffectType.NormalButton);

        SetVisible(false);
        m_tgCoin.value = true;
        m_tgCharm.value = false;
        mainContent.SetActive(false);
        m_nordetiaBind.SetActive(false);
        Warning.SetActive(false);
    }

    /// <summary>
    /// Shows msg, or the string for stringID when msg is the empty string, and leaves MainContent
    /// as it is. Show calls it with an empty msg to display string 2071 next to the binding prompt.
    /// </summary>
    public void ShowWarning(string msg = "", int stringID = 2071)
    {
        Warning.SetActive(true);
        WarningLabel.text = msg != string.Empty ? msg : Util.LoadStringCsvFromDict(stringID);
    }

    /// <summary>
    /// Unlike the other overload, this also hides MainContent; BankDataMgr.handleException uses it.
    /// </summary>
    public void ShowWarning(int stringId)
    {
        Warning.SetActive(true);
        WarningLabel.text = Util.LoadStringCsvFromDict(stringId);
        Util.Child(this.transform, "MainContent").SetActive(false);
    }

    /// <summary>
    /// Ignored while the warning layer is active, so a later bank-state answer cannot cover a
    /// warning.
    /// </summary>
    public void ShowMainContent(bool isShow)
    {
        if (Warning.activeSelf)
        {
            return;
        }
        mainContent.SetActive(isShow);
    }

    /// <summary>
    /// Opened when BankDataMgr.HandleSetBankPwd gets result 0. It hides the main content and puts
    /// string 2041 in the tip line.
    /// </summary>
    public void ShowRegisterBankPwd()
    {
        registerbank.SetActive(true);
        //隐藏当前界面
        mainContent.SetActive(false);
        //设置说明
        m_tips.text = Util.LoadStringCsvFromDict(2041);
    }

    public void HideRegisterBankPwd()
    {
        registerbank.SetActive(false);
    }

    /// <summary>
    /// Entry point for fresh bank data. It returns at once while a warning is up or the panel is
    /// inactive; otherwise it closes the loading indicator and reveals the main content. For coins
    /// it refreshes the pocket and bank labels, and for charm the charm and remaining-exchange
    /// labels. Any other type only reveals the content.
    /// </summary>
    public void UpdateUI(emBankDataType emType = emBankDataType.em_Bank_Coin)
    {
        if (Warning.activeSelf) { return; }
        if (!this.gameObject.activeSelf) { return; }

        LoadingUI.Instance.CloseLoading(LoadingTypeE.em_Type_Fortune);
        mainContent.SetActive(true);
        Warning.SetActive(false);

        if (emType == emBankDataType.em_Bank_Coin)
        {
            // The condition holds whenever the stored password is empty or differs, so afterwards
            // PassWord always equals the coin password field. For example, stored abc123 and a
            // field holding abc124 leave abc124.
            if (string.IsNullOrEmpty(BankDataMgr.Instance.PassWord) || string.CompareOrdinal(BankDataMgr.Instance.PassWord, m_InpBankPwd.value) != 0)
            {
                BankDataMgr.Instance.PassWord = m_InpBankPwd.value;
            }

            m_tips.text = Util.LoadStringCsvFromDict(2068);
            m_LabPocketGoldCoinNum.text = gameInfo.getInstance().UserSelf.CoinCount.ToString();
            m_LabBankGoldCoinNum.text = BankDataMgr.Instance.BankNum.ToString();

            return;
        }

        if (emType == emBankDataType.em_Bank_Charm)
        {
            // Same rule, using the charm tab's password field.
            if (string.IsNullOrEmpty(BankDataMgr.Instance.PassWord) || string.CompareOrdinal(BankDataMgr.Instance.PassWord, m_InpBankPwdCharm.value) != 0)
            {
                BankDataMgr.Instance.PassWord = m_InpBankPwdCharm.value;
            }

            m_tips.text = Util.LoadStringCsvFromDict(2069);
            m_LabCharmNum.text = BankDataMgr.Instance.CharmNum.ToString();
            m_LabConversionNum.text = BankDataMgr.Instance.CharmTimes.ToString();
            return;
        }
    }

    /// <summary>
    /// Looks up the child objects by path and wires the click handlers and toggle callbacks, then
    /// fills the static label text. The registration view is deactivated here, and only
    /// ShowRegisterBankPwd opens it again.
    /// </summary>
    protected override void V_Init()
    {
        base.V_Init();

        mainContent = Util.Child(this.transform, "MainContent");
        m_SpriteContentFortune = Util.Child(this.transform, "MainContent/Sprite_ContentFortune");
        m_speriteContentCharm = Util.Child(this.transform, "MainContent/Sprite_ContentCharm");

        GameObject tempObj = null;
        // The background collider and the close button share onCloseBtClick, which runs Hide.
        tempObj = this.transform.Find("Sprite_Collider").gameObject;
        UIEventListener.Get(tempObj).onClick = onCloseBtClick;

        tempObj = this.transform.Find("Button_Close").gameObject;
        UIEventListener.Get(tempObj).onClick = onCloseBtClick;

        tempObj = this.transform.Find("MainContent/Sprite_ContentFortune/Button_Storage").gameObject;
        UIEventListener.Get(tempObj).onClick = OnStorageBtClick;

        tempObj = this.transform.Find("MainContent/Sprite_ContentFortune/Button_Fetch").gameObject;
        UIEventListener.Get(tempObj).onClick = OnFetchBtClick;

        tempObj = this.transform.Find("MainContent/Sprite_ContentCharm/Button_exchange").gameObject;
        UIEventListener.Get(tempObj).onClick = OnExchangeBtClick;

        tempObj = Util.Child(this.transform, "Registerbank/Btn_ConfirmPwd");
        UIEventListener.Get(tempObj).onClick = OnSetBankPwkClick;

        m_tgCoin = this.transform.Find("MainContent/Sprite_TabsFortune").GetComponent<UIToggle>();
        EventDelegate.Add(m_tgCoin.onChange, OnFortuneSelect);
        m_tgCoin.customSet = true;

        m_tgCharm = this.transform.Find("MainContent/Sprite_Tabscharm").GetComponent<UIToggle>();
        EventDelegate.Add(m_tgCharm.onChange, OnCharmSelect);
        m_tgCharm.customSet = true;
        // The charm tab starts deactivated, and HideWithBankUseState keeps it that way on each
        // Show for bound players.
        Util.Child(this.transform, "MainContent/Sprite_Tabscharm").SetActive(false);

        // The binding sprite sits inside the warning layer, so it can only be seen or clicked
        // while the warning is active.
        m_nordetiaBind = this.transform.Find("Warning/Sprite_binding").gameObject;
        UIEventListener.Get(m_nordetiaBind).onClick = BindingAccount;

        //魅力值输入界面
        m_InpBankPwdCharm = Util.Get<UIInput>(m_speriteContentCharm, "Input_BankPwd");
        m_LabCharmNum = Util.Get<UILabel>(m_speriteContentCharm, "Sprite_showCharmNumber/Label_CharmNumber");
        m_LabConversionNum = Util.Get<UILabel>(m_speriteContentCharm, "Sprite_ConvertNumber/Label_ConvertNumber");

        //设置密码界面
        registerbank = Util.Child(this.transform, "Registerbank");
        Input_BankPwd = Util.Get<UIInput>(registerbank, "Input_BankPwd");
        Input_ConfirmPwd = Util.Get<UIInput>(registerbank, "Input_ConfirmPwd");
        registerbank.SetActive(false);
        m_InpAccessCharmNum = Util.Get<UIInput>(m_speriteContentCharm, "Input_ConvertCharm");

        //金币界面
        m_LabPocketGoldCoinNum = Util.Get<UILabel>(m_SpriteContentFortune, "Sprite_ShowCoinNumber/Label_ConvertNumber");
        // Filled from the local coin count now; SetAllUilabelContent below writes the same value
        // to every label named Label_ConvertNumber.
        m_LabPocketGoldCoinNum.text = gameInfo.getInstance().UserSelf.CoinCount.ToString();
        m_LabBankGoldCoinNum = Util.Get<UILabel>(m_SpriteContentFortune, "Sprite_ShowBankNumber/Label_ShowBankNumber");
        m_InpAccessGoldCoinNum = Util.Get<UIInput>(m_SpriteContentFortune, "Input_AccessCoinInput");
        m_InpBankPwd = Util.Get<UIInput>(m_SpriteContentFortune, "Input_BankPassword");

        m_tips = this.transform.Find("Label_Tips/UnderLabel").GetComponent<UILabel>();

        Warning = this.transform.Find("Warning").gameObject;
        WarningLabel = Warning.transform.Find("Warning_Label").GetComponent<UILabel>();

        // Runs after the lookups. It resets the bank and charm amount labels to 0 and the tip line
        // to string 2068.
        SetAllUilabelContent();
    }

    static Dictionary<string, int> mky;

    /// <summary>
    /// Sets localized text by object name alone, so labels that share a name get the same text.
    /// Every Label_ConvertNumber, under both the coin and the charm content, gets the coin count
    /// until UpdateUI rewrites the charm one. GetComponentsInChildren with no argument skips labels
    /// on inactive objects, and those keep their text.
    /// </summary>
    public void SetAllUilabelContent()
    {
        UILabel[] mUILabelArray = this.GetComponentsInChildren<UILabel>();
        for (int i = 0; i < mUILabelArray.Length; i++)
        {
            switch (mUILabelArray[i].name)
            {
                case "labTitle":
                    mUILabelArray[i].text = Util.LoadStringCsvFromDict(2037);
                    break;
                case "UnderLabel":
                    mUILabelArray[i].text = Util.LoadStringCsvFromDict(2068);
                    break;
                case "labBankPwd":
                    mUILabelArray[i].text = Util.LoadStringCsvFromDict(2029);
                    break;
                case "labConfirmPwd":
                    mUILabelArray[i].text = Util.LoadStringCsvFromDict(2038);
                    break;
                case "Warning_Label":
                    mUILabelArray[i].text = Util.LoadStringCsvFromDict(2037);
                    break;
                case "Reg_labTitle":
                    mUILabelArray[i].text = Util.LoadStringCsvFromDict(2037);
                    break;
                case "Reg_labBankPwd":
                    mUILabelArray[i].text = Util.LoadStringCsvFromDict(2029);
                    break;
                case "Reg_labConfirmPwd":
                    mUILabelArray[i].text = Util.LoadStringCsvFromDict(2038);
                    break;
                case "Reg_BankPwdLabel":
                    mUILabelArray[i].text = Util.LoadStringCsvFromDict(2039);
                    break;
                case "Reg_ConfirmPwdLabel":
                    mUILabelArray[i].text = Util.LoadStringCsvFromDict(2040);
                    break;
                case "CoinText":
                    mUILabelArray[i].text = Util.LoadStringCsvFromDict(2026);
                    break;
                case "BankText":
                    mUILabelArray[i].text = Util.LoadStringCsvFromDict(2027);
                    break;
                case "AccessCoinText":
                    mUILabelArray[i].text = Util.LoadStringCsvFromDict(2028);
                    break;
                case "BankPwdText":
                    mUILabelArray[i].text = Util.LoadStringCsvFromDict(2029);
                    break;
                case "Label_ShowBankNumber":
                    mUILabelArray[i].text = "0";
                    break;
                case "Label_ConvertNumber":
                    mUILabelArray[i].text = gameInfo.getInstance().UserSelf.CoinCount.ToString();
                    break;
                case "AccessCoin_Label":
                    mUILabelArray[i].text = Util.LoadStringCsvFromDict(2034);
                    break;
                case "BankPassword_Label":
                    mUILabelArray[i].text = Util.LoadStringCsvFromDict(2035);
                    break;
                case "Label_Title_MyCharm":
                    mUILabelArray[i].text = Util.LoadStringCsvFromDict(2030);
                    break;
                case "Label_Title_surplusNumber":
                    mUILabelArray[i].text = Util.LoadStringCsvFromDict(2031);
                    break;
                case "Label_ConvertCharmText":
                    mUILabelArray[i].text = Util.LoadStringCsvFromDict(2032);
                    break;
                case "Label_BankPwdText":
                    mUILabelArray[i].text = Util.LoadStringCsvFromDict(2033);
                    break;
                case "ConvertCharm_Label":
                    mUILabelArray[i].text = Util.LoadStringCsvFromDict(2034);
                    break;
                case "BankPwd_Label":
                    mUILabelArray[i].text = Util.LoadStringCsvFromDict(2034);
                    break;
                case "Label_CharmNumber":
                    mUILabelArray[i].text = "0";
                    break;
                default:
                    break;
            }
        }
    }
}
