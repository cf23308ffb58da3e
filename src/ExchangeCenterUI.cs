/*
 * Runs an exchange-center panel with three tabs: real goods, virtual goods and exchange records.
 * It also runs a confirm sub-panel that takes a phone number twice and, for bound users, a
 * password. V_Init finds every child object once and wires the handlers. Show resets state and
 * opens the virtual tab, and each tab change shows its own view and may ask ExchangeDataMgr to
 * query the server. When data arrives, OnExchangeDataUpdate or OnSynPearlNum calls UpdateUI, which
 * rebuilds the one active list by reusing, recycling or cloning row templates. ExchangeRealID and
 * ExchangeVirtualID hold the pending good, and the submit handler reads them to pick which
 * exchange message to send.
 */
using UnityEngine;
using System.Text;

public class ExchangeCenterUI : UIBase
{	
	/// <summary>
	/// Tab toggles. Reset sets m_tgVirtual to true, so the virtual tab is the default each time the
	/// panel opens.
	/// </summary>
	private UIToggle			            m_tgReal = null;
	private UIToggle			            m_tgVirtual = null;
	private UIToggle			            m_tgRecord = null;			
	/// <summary>
	/// Each view has four parts: a root object, a Panel that holds the visible rows and carries a
	/// UIScrollView, a Template that new rows are cloned from, and a Create object that parks rows
	/// not currently needed so they can be reused.
	/// </summary>
	private GameObject			            m_objReal = null;
	private GameObject                      m_objRealPanel = null;
	private GameObject                      m_objRealTemplate = null;
	private GameObject                      m_objRealCreate = null;
	private GameObject			            m_objVirtual = null;
	private GameObject                      m_objVirtualPanel = null;
    private GameObject                      m_objVirtualTemplate = null;
    private GameObject                      m_objVirtualCreate = null;
    private GameObject			            m_objRecord = null;
	private GameObject                      m_objRecordPanel = null;
	private GameObject                      m_objRecordTemplate = null;
	private GameObject                      m_objRecordCreate = null;
    private GameObject                      m_objRecordTips = null;
    

    /// <summary>
    /// Confirm dialog root, and the phone-entry group inside it that holds the inputs and the
    /// exchange button.
    /// </summary>
    private GameObject			            m_objSubmitPanel = null;
	private GameObject			            m_objSubmitPhone = null;
	private UIInput							m_ipPhone = null;
	private UIInput                         m_ipPhoneConfirm = null;
    private UIInput                         m_ipPassword = null;
    private UILabel                         m_labPhoneTitle = null;
    private UILabel                         m_labPhoneConfirmTitle = null;
    private UILabel                         m_labPasswordTitle = null;

    /// <summary>
    /// Password input and its title. ShowSubmitPhonePanel shows them only for bound users.
    /// </summary>
    private GameObject                      m_objPassword = null;
    private GameObject                      m_objPasswordPre = null;


	private UILabel							m_lbPearlNum = null;

    private UILabel                         m_lbTips = null;


    
	/// <summary>
	/// Last-query markers, one per tab. Zero means no query since the last Reset or
	/// ResetRecordTime, so the next activation of that tab always sends a query.
	/// </summary>
	private float                           m_fLastRealTime = 0;
	private float                           m_fLastVirtualTime = 0;
	private float                           m_fLastRecordTime = 0;

    /// <summary>
    /// ID of the good waiting in the confirm dialog. The public setters keep at most one of the two
    /// nonzero.
    /// </summary>
    private int                             m_iExchangeRealID = 0;
    private int                             m_iExchangeVirtualID = 0;

    // 话费兑换
    private float                           m_fRealStartY = 10;
    private float                           m_fRealOffsetY = -380f;

    // 游戏兑换
    private float                           m_fVirtualStartY = 10;
    private float                           m_fVirtualOffsetY = -380;

    // 记录
    private float                           m_fRecordStartY = 110;
    private float                           m_fRecordOffsetY = -70f;

    /// <summary>
    /// Cached by the Instance getter.
    /// </summary>
    public static ExchangeCenterUI			m_Instance = null;
    public ExchangeCenterUI() 
	{

	}

    /// <summary>
    /// Setting this clears the virtual ID. onSubmitPhoneBtClick checks the real ID before the
    /// virtual one, so only the most recently set good is exchanged.
    /// </summary>
    public int ExchangeRealID
    {
        get { return m_iExchangeRealID; }
        set
        {
            m_iExchangeRealID = value;
            m_iExchangeVirtualID = 0;
        }
    }

    /// <summary>
    /// Setting this clears the real ID, so a later submit sends a virtual exchange unless a real ID
    /// is set again.
    /// </summary>
    public int ExchangeVirtualID
    {
        get { return m_iExchangeVirtualID; }
        set
        {
            m_iExchangeVirtualID = value;
            m_iExchangeRealID = 0;
        }
    }

    /// <summary>
    /// Fetched from UIMgr by panel name on first use. If the lookup or the 'as' cast gives null,
    /// nothing is cached and the lookup is retried on the next access.
    /// </summary>
    public static ExchangeCenterUI Instance
	{
		get
		{
			if( null == m_Instance )
			{
				m_Instance = Singleton<UIMgr>.Instance.GetPanelComponent("ExchangeCenterUI") as ExchangeCenterUI;
			}

			return m_Instance;
		}
	}
	
	/// <summary>
	/// Every other method dereferences the fields found here, so this must run before Show or any
	/// handler. The three list panels are set one depth above the root and the confirm panel two
	/// above, so the dialog draws over the lists.
	/// </summary>
	protected override void V_Init()
    {
        base.V_Init();

        base.transform.GetComponent<UIPanel>().depth = Defines.Def_Panel_Depth.ExchangeCenter;
        base.transform.Find("Obj_ScrollView/obj_Real/Panel").GetComponent<UIPanel>().depth = Defines.Def_Panel_Depth.ExchangeCenter + 1;
        base.transform.Find("Obj_ScrollView/obj_Virtual/Panel").GetComponent<UIPanel>().depth = Defines.Def_Panel_Depth.ExchangeCenter + 1;
        base.transform.Find("Obj_ScrollView/obj_Record/Panel").GetComponent<UIPanel>().depth = Defines.Def_Panel_Depth.ExchangeCenter + 1;
        base.transform.Find("Panel_Confirm").GetComponent<UIPanel>().depth = Defines.Def_Panel_Depth.ExchangeCenter + 2;

        GameObject btn = null;

        // 关闭按钮
        btn = base.transform.Find("Sprite_CloseBt").gameObject;            
		// The close button and the full-screen background collider share one handler, so a tap
		// outside the window also hides the panel.
		UIEventListener.Get( btn ).onClick = this.onCloseBtClick;

        // 关闭的背景按钮
        btn = base.transform.Find("Sprite_Collider").gameObject;
        UIEventListener.Get(btn).onClick = this.onCloseBtClick;

        // 兑换页签
        m_tgReal = base.transform.Find("obj_Tabs/Toggle_Real").GetComponent<UIToggle>();
        // onChange fires when a toggle turns off as well as on. Each tab handler returns early
        // when its toggle's value is false.
        EventDelegate.Add(m_tgReal.onChange, onRealTabChange);

        m_tgVirtual = base.transform.Find("obj_Tabs/Toggle_Virtual").GetComponent<UIToggle>();
        EventDelegate.Add(m_tgVirtual.onChange, onVirtualTabChange);

        m_tgRecord = base.transform.Find("obj_Tabs/Toggle_Record").GetComponent<UIToggle>();
        EventDelegate.Add(m_tgRecord.onChange, onRecordTabChange);

        // 孔雀币数值
        m_lbPearlNum = base.transform.Find("Sprite_DiamondBg/Label").GetComponent<UILabel>();
        m_lbPearlNum.color = Defines.UIColor.colExPearNum;

        m_lbTips = base.transform.Find("Sprite_TipsBg/Label").GetComponent<UILabel>();
        m_lbTips.color = Defines.UIColor.colDeepBack;

        // 话费兑换界面
        m_objReal = base.transform.Find("Obj_ScrollView/obj_Real").gameObject;
        m_objRealPanel = base.transform.Find("Obj_ScrollView/obj_Real/Panel").gameObject;
        m_objRealCreate = base.transform.Find("Obj_ScrollView/obj_Real/obj_Create").gameObject;
        m_objRealTemplate = base.transform.Find("Obj_ScrollView/obj_Real/Template").gameObject;

        // 游戏兑换界面
        m_objVirtual = base.transform.Find("Obj_ScrollView/obj_Virtual").gameObject;
        m_objVirtualPanel = base.transform.Find("Obj_ScrollView/obj_Virtual/Panel").gameObject;
        m_objVirtualCreate = base.transform.Find("Obj_ScrollView/obj_Virtual/obj_Create").gameObject;
        m_objVirtualTemplate = base.transform.Find("Obj_ScrollView/obj_Virtual/Template").gameObject;

        // 记录界面
        m_objRecord = base.transform.Find("Obj_ScrollView/obj_Record").gameObject;
        m_objRecordPanel = base.transform.Find("Obj_ScrollView/obj_Record/Panel").gameObject;
        m_objRecordCreate = base.transform.Find("Obj_ScrollView/obj_Record/obj_Create").gameObject;
        m_objRecordTemplate = base.transform.Find("Obj_ScrollView/obj_Record/Template").gameObject;

        // The record header and empty-list tip take their texts from the string table and share
        // one header colour.
        UILabel lb = base.transform.Find("Obj_ScrollView/obj_Record/Sprite_TopBg/Label_Name").GetComponent<UILabel>();
        lb.text = Singleton<CSVLoadMgr>.Instance.m_stringCSV.GetString(4803);
        lb.color = Defines.UIColor.colExRecordNew;

        lb = base.transform.Find("Obj_ScrollView/obj_Record/Sprite_TopBg/Label_Cost").GetComponent<UILabel>();
        lb.text = Singleton<CSVLoadMgr>.Instance.m_stringCSV.GetString(4804);
        lb.color = Defines.UIColor.colExRecordNew;

        lb = base.transform.Find("Obj_ScrollView/obj_Record/Sprite_TopBg/Label_Time").GetComponent<UILabel>();
        lb.text = Singleton<CSVLoadMgr>.Instance.m_stringCSV.GetString(4805);
        lb.color = Defines.UIColor.colExRecordNew;

        lb = base.transform.Find("Obj_ScrollView/obj_Record/Sprite_TopBg/Label_State").GetComponent<UILabel>();
        lb.text = Singleton<CSVLoadMgr>.Instance.m_stringCSV.GetString(4806);
        lb.color = Defines.UIColor.colExRecordNew;

        lb = base.transform.Find("Obj_ScrollView/obj_Record/Label_Tips").GetComponent<UILabel>();
        lb.text = Singleton<CSVLoadMgr>.Instance.m_stringCSV.GetString(4807);
        lb.color = Defines.UIColor.colDeepBack;
        // Kept so updateRecordPanel can show the tip when there are no records.
        m_objRecordTips = lb.gameObject;


        // 手机确认界面
        m_objSubmitPanel = base.transform.Find("Panel_Confirm").gameObject;

        // 关闭按钮
        btn = m_objSubmitPanel.transform.Find("Button_CloseBt").gameObject;
        UIEventListener.Get(btn).onClick = this.onSubmitCloseBtClick;

        // 手机输入界面
        m_objSubmitPhone = base.transform.Find("Panel_Confirm/obj_Phone").gameObject;

        // Titles in front of the two phone inputs and the password input.
        m_labPhoneTitle = Util.Get<UILabel>(m_objSubmitPhone, "Input_Phone/Sprite_Pre");
        m_labPhoneTitle.text = Util.LoadStringCsvFromDict(4824);

        m_labPhoneConfirmTitle = Util.Get<UILabel>(m_objSubmitPhone, "Input_Phone2/Sprite_Pre");
        m_labPhoneConfirmTitle.text = Util.LoadStringCsvFromDict(4826);

        m_labPasswordTitle = Util.Get<UILabel>(m_objSubmitPhone, "Input_Password/Sprite_Pre");
        m_labPasswordTitle.text = Util.LoadStringCsvFromDict(6445);

        lb = m_objSubmitPhone.transform.Find("Input_Phone/Label").GetComponent<UILabel>();
        lb.text = Singleton<CSVLoadMgr>.Instance.m_stringCSV.GetString(4825);
        lb.color = Defines.UIColor.colLightBack;

        lb = m_objSubmitPhone.transform.Find("Input_Phone2/Label").GetComponent<UILabel>();
        lb.text = Singleton<CSVLoadMgr>.Instance.m_stringCSV.GetString(4825);
        lb.color = Defines.UIColor.colLightBack;

        lb = m_objSubmitPhone.transform.Find("Input_Password/Label").GetComponent<UILabel>();
        lb.text = Singleton<CSVLoadMgr>.Instance.m_stringCSV.GetString(4828);
        lb.color = Defines.UIColor.colLightBack;

        // This first holds the password label's object. A few lines later it is replaced by the
        // whole password input object, which is what ShowSubmitPhonePanel toggles.
        m_objPassword = lb.gameObject;
        m_objPasswordPre = m_objSubmitPhone.transform.Find("Input_Password/Sprite_Pre").gameObject;

        // 输入框 
        m_ipPhone = m_objSubmitPhone.transform.Find("Input_Phone").GetComponent<UIInput>();
        m_ipPhoneConfirm = m_objSubmitPhone.transform.Find("Input_Phone2").GetComponent<UIInput>();
        m_ipPassword = m_objSubmitPhone.transform.Find("Input_Password").GetComponent<UIInput>();
        m_objPassword = m_ipPassword.gameObject;

        // 兑换
        btn = m_objSubmitPhone.transform.Find("Button_Exchange").gameObject;
        // The exchange button runs the validation and send in onSubmitPhoneBtClick.
        UIEventListener.Get(btn).onClick = this.onSubmitPhoneBtClick;
    }

    private void Start()
	{
		
	}

    /// <summary>
    /// Reset runs first. It zeroes m_fLastVirtualTime, so the explicit onVirtualTabChange call
    /// always sends a fresh virtual query and shows the virtual view. The pearl label is filled
    /// from ExchangeDataMgr before any query returns.
    /// </summary>
    public void Show()
	{
		SetVisible( true );

		// 更新孔雀币显示
		m_lbPearlNum.text = "" + Singleton<ExchangeDataMgr>.Instance.CurPearlNum;

		// 数据初始化
		Reset();

		onVirtualTabChange();


        // For the four listed client source types, the real tab is hidden and the record tab moves
        // into its slot at x = -26. Otherwise the real tab sits at -26 and the record tab at 250.
        if (LocalDataMgr.CLIENT_SRC_TYPE == "a76" || LocalDataMgr.CLIENT_SRC_TYPE == "a77" || LocalDataMgr.CLIENT_SRC_TYPE == "a78" || LocalDataMgr.CLIENT_SRC_TYPE == "a79")
        {
            m_tgReal.gameObject.SetActive(false);
			m_tgRecord.transform.localPosition = new Vector3(-26, 255, 0);
        }
        else
        {
            m_tgReal.gameObject.SetActive(true);
			m_tgReal.transform.localPosition = new Vector3(-26, 255, 0);
			m_tgRecord.transform.localPosition = new Vector3(250, 255, 0);
        }

	}
	
	/// <summary>
	/// Reset runs before hiding, so the next Show starts with cleared IDs and markers and the
	/// virtual tab selected.
	/// </summary>
	public void Hide()
	{   
		// 数据复位
		Reset();

		SetVisible( false );
	}

    // 重置界面
    private void Reset()
    {
        // Selecting the virtual toggle here puts the tab strip back to its default.
        m_tgVirtual.value = true;
        m_iExchangeRealID = 0;
        m_iExchangeVirtualID = 0;

        m_fLastRealTime = 0;
        m_fLastVirtualTime = 0;
        m_fLastRecordTime = 0;
    }

    // 话费兑换界面
    private void showRealGoodUI()
    {
        // Resetting the scroll view, the panel position and the clip offset together puts the list
        // back at its top. Each show method hides the other two views, and UpdateUI depends on
        // that to know which single list to rebuild.
        m_objRealPanel.GetComponent<UIScrollView>().ResetPosition();
        m_objRealPanel.transform.localPosition = new Vector3(0f, 0f, 0f);
        m_objRealPanel.GetComponent<UIPanel>().clipOffset = new Vector2(0f, 0f);

        m_objReal.SetActive(true);
        hideVirtualGoodUI();
        hideRecordUI();

        // 设置说明
        m_lbTips.text = Singleton<CSVLoadMgr>.Instance.m_stringCSV.GetString(4810);
    }
    private void hideRealGoodUI()
    {
        m_objReal.SetActive(false);
    }

    // 游戏兑换界面
    private void showVirtualGoodUI()
    {
        m_objVirtualPanel.GetComponent<UIScrollView>().ResetPosition();
        m_objVirtualPanel.transform.localPosition = new Vector3(0f, 0f, 0f);
        m_objVirtualPanel.GetComponent<UIPanel>().clipOffset = new Vector2(0f, 0f);

        m_objVirtual.SetActive(true);
        hideRealGoodUI();
        hideRecordUI();

        // 设置说明
        m_lbTips.text = Singleton<CSVLoadMgr>.Instance.m_stringCSV.GetString(4810);
    }
    private void hideVirtualGoodUI()
    {
        m_objVirtual.SetActive(false);
    }

    // 记录界面
    private void showRecordUI()
    {
        m_objRecordPanel.GetComponent<UIScrollView>().ResetPosition();
        // Unlike the goods lists, the record panel rests 40 units lower, below the record header
        // row.
        m_objRecordPanel.transform.localPosition = new Vector3(0f, -40, 0f);
        m_objRecordPanel.GetComponent<UIPanel>().clipOffset = new Vector2(0f, 0);

        m_objRecord.SetActive(true);
        hideRealGoodUI();
        hideVirtualGoodUI();

        // 设置说明
        m_lbTips.text = Singleton<CSVLoadMgr>.Instance.m_stringCSV.GetString(4811);
    }
    private void hideRecordUI()
    {
        m_objRecord.SetActive(false);
    }

    // 打开手机号界面
    public void ShowSubmitPhonePanel()
    {
        // The phone inputs are always shown. The password input and its title appear only when
        // UserIsBind equals 1, which matches the password check in onSubmitPhoneBtClick.
        showSubmitPanel();

        if (gameInfo.getInstance().UserIsBind == 1)
        {
            m_objPassword.SetActive(true);
            m_objPasswordPre.SetActive(true);
        }
        else
        {
            m_objPassword.SetActive(false);
            m_objPasswordPre.SetActive(false);
        }
        m_objSubmitPhone.SetActive(true);

    }
    public void hideSubmitPhonePanel()
    {
        // Hides the phone group first, then the dialog root.
        m_objSubmitPhone.SetActive(false);

        hideSubmitPanel();
    }

    // 打开兑换界面
    private void showSubmitPanel()
    {
        // Only the dialog root is toggled here. The phone group's visibility is set by
        // ShowSubmitPhonePanel.
        m_objSubmitPanel.SetActive(true);

    }
    private void hideSubmitPanel()
    {
        m_objSubmitPanel.SetActive(false);
    }


    // 事件处理
    public void onCloseBtClick(GameObject obj)
    {
		// The sound plays before hiding. Hide also resets the tab and pending IDs.
		MonoSingleton<soundManager>.Instance.playNormalSound(soundEffectType.NormalButton, 1f);

        Hide();
    }

    // 话费兑换按钮按下
    public void onRealTabChange()
    {
		// The sound plays on every toggle change, including a toggle being turned off, before the
		// value check.
		MonoSingleton<soundManager>.Instance.playNormalSound(soundEffectType.NormalButton, 1f);

		if (!m_tgReal.value)
        {
            return;
        }

        showRealGoodUI();

        // 最近刷新的时间间隔小于指定时间间隔，直接显示老数据
        float timeDelta = Time.deltaTime - m_fLastRealTime;
        if (m_fLastRealTime > 0 && timeDelta < Singleton<ExchangeDataMgr>.Instance.MsgIntervalTime)
        {
            return;
        }

        SendQueryRealDataMsg();
    }

    // 游戏兑换按钮按下
    public void onVirtualTabChange()
    {
		MonoSingleton<soundManager>.Instance.playNormalSound(soundEffectType.NormalButton, 1f);
		
		if (!m_tgVirtual.value)
        {
            return;
        }

        showVirtualGoodUI();

        // 最近刷新的时间间隔小于指定时间间隔，直接显示老数据
        float timeDelta = Time.deltaTime - m_fLastVirtualTime;
        if (m_fLastVirtualTime > 0 && timeDelta < Singleton<ExchangeDataMgr>.Instance.MsgIntervalTime)
        {
            return;
        }

        SendQueryVirtualDataMsg();
    }

    // 记录按钮按下
    public void onRecordTabChange()
    {
		MonoSingleton<soundManager>.Instance.playNormalSound(soundEffectType.NormalButton, 1f);
		
		if (!m_tgRecord.value)
        {
            return;
        }

        showRecordUI();

        // 最近刷新的时间间隔小于指定时间间隔，直接显示老数据
        float timeDelta = Time.deltaTime - m_fLastRecordTime;
        if (m_fLastRecordTime > 0 && timeDelta < Singleton<ExchangeDataMgr>.Instance.MsgIntervalTime)
        {
            return;
        }

        SendQueryRecordDataMsg();
    }

    // 兑换手机号界面的关闭按钮按下
    public void onSubmitCloseBtClick(GameObject obj)
    {
		MonoSingleton<soundManager>.Instance.playNormalSound(soundEffectType.NormalButton, 1f);

        // Closes only the dialog. The pending good ID stays until Reset or the next setter call.
        hideSubmitPanel();
    }

    // 兑换按钮按下
    public void onSubmitPhoneBtClick( GameObject obj)
    {
		// The trimmed phone entries must match exactly; two empty entries also count as a match. A
		// bound user's trimmed password must be 6 to 20 characters, so "12345" is rejected and
		// "123456" passes. Either failure shows a tip and leaves the dialog open.
		MonoSingleton<soundManager>.Instance.playNormalSound(soundEffectType.NormalButton, 1f);

        bool bBind = (gameInfo.getInstance().UserIsBind == 1) ? true : false;

        // 两次输入的手机号是否一致
        string strPhoneFirst = m_ipPhone.value.Trim();
        string strPhoneSecond = m_ipPhoneConfirm.value.Trim();

        if (!strPhoneFirst.Equals(strPhoneSecond))
        {
            TipDialogUI.Instance.ShowTip(Singleton<CSVLoadMgr>.Instance.m_stringCSV.GetString(4809), true);
            return;
        }

        // 是否有密码
        string strPass = m_ipPassword.value.Trim();
        if (bBind)
        {
            if (strPass.Length < 6 || strPass.Length > 20)
            {
                TipDialogUI.Instance.ShowTip(Util.LoadStringCsvFromDict(2004), true);
                return;
            }
        }

        // 是否话费兑换 还是游戏兑换
        if (m_iExchangeRealID > 0)
        {
            if (bBind)
            {
                SendExchangeRealMsg(m_iExchangeRealID, strPhoneFirst, strPass);
            }
            else
            {
                SendExchangeRealMsg(m_iExchangeRealID, strPhoneFirst, string.Empty);
            }
           
        }
		else if (m_iExchangeVirtualID > 0)
        {
            SendExchangeVirtualMsg(m_iExchangeVirtualID);
        }

        hideSubmitPhonePanel();
    }

    // 更新处理
    protected void UpdateUI()
    {
        // Skips all work while the panel is inactive. It closes the loading indicator that the
        // send methods open under the same MiddleScene condition.
        if(!this.gameObject.activeSelf)
        {
            return;
        }
        //隐藏loading界面
        if (gameInfo.getInstance().MiddleScene != null)
        {
            LoadingUI.Instance.CloseLoading(LoadingTypeE.em_Type_Exchange);
        }


        // Only the active view is rebuilt. Calling its show method again afterwards scrolls that
        // list back to the top on every data refresh.
        if (m_objReal.activeSelf)
        {
            updateRealPanel();

            showRealGoodUI();
        }
        else if (m_objVirtual.activeSelf)
        {
            updateVirtualPanel();

            showVirtualGoodUI();
        }
        else if (m_objRecord.activeSelf)
        {
            updateRecordPanel();

            showRecordUI();
        }

    }

    // 刷新话费兑换界面
    private void updateRealPanel()
    {
        if (m_objRealPanel == null
            || m_objRealTemplate == null
            || m_objRealCreate == null)
        {
            return;
        }
        
        
        int iCount = Singleton<ExchangeDataMgr>.Instance.RealGoodCount;
        int iRow = Mathf.CeilToInt(iCount / 4.0f);
        // Panel and Create child counts are taken before the loop. Rows beyond this total are
        // cloned from the template.
        int iLength = m_objRealPanel.transform.childCount + m_objRealCreate.transform.childCount;



        {
             if( iRow <=1){
                 m_objRealPanel.GetComponent<UIScrollView>().enabled = false;
             }
             else{
                 m_objRealPanel.GetComponent<UIScrollView>().enabled = true;
             }  
        }

        
        StringBuilder strName = new StringBuilder();

        int i = 1;
        for (; i <= iRow; ++i)
        {
            strName.Length = 0;
            strName.Append("Template");
            strName.Append(i.ToString());

            GameObject objRowTemplate = null;

            bool bFirst = false;
            // Row i is named "Template" + i. Rows 1..k under Panel are reused in place, the next
            // ones are pulled back from Create, and any still missing are cloned and marked bFirst
            // so their image slots get an ExRealGoodUI. This depends on Panel always holding the
            // lowest-numbered rows, which the trailing loop keeps true.
            if (i <= m_objRealPanel.transform.childCount)
            {
                objRowTemplate = m_objRealPanel.transform.Find(strName.ToString()).gameObject;
            }
            else if (i <= iLength)
            {
                objRowTemplate = m_objRealCreate.transform.Find(strName.ToString()).gameObject;
            }
            else
            {
                bFirst = true;
                objRowTemplate = GameObject.Instantiate(m_objRealTemplate) as GameObject;
            }
            if (objRowTemplate == null)
            {
                Debug.Log("Instantiate Template error");
                return;
            }
            
            // Every row, reused or new, is re-parented, re-scaled and re-placed, so moving a row
            // between Panel and Create needs no other fix-up.
            float y = m_fRealStartY + m_fRealOffsetY * (i - 1);
            objRowTemplate.name = strName.ToString();
            objRowTemplate.transform.parent = m_objRealPanel.transform;
            objRowTemplate.transform.localScale = Vector3.one;
            objRowTemplate.transform.localPosition = new Vector3(0f, y);
            objRowTemplate.SetActive(true);

            // 物品信息
            for (int n = 1; n < 5; ++n)
            {
                strName.Length = 0;
                strName.Append("Img");
                strName.Append(n.ToString());
                string strTem = strName.ToString();
                GameObject objImg = objRowTemplate.transform.Find(strTem).gameObject;
                if (bFirst)
                {
                    objImg.AddComponent<ExRealGoodUI>();
                }

                // 是否有物品
                int iGoodNum = (i - 1) * 4 + (n - 1);
                if (iGoodNum >= iCount)
                {
                    objImg.SetActive(false);
                }
                else
                {
                    objImg.SetActive(true);
                    ExchangeGood good = Singleton<ExchangeDataMgr>.Instance.GetRealGoodInfo(iGoodNum);
                    // A null good leaves its slot active with whatever it last displayed.
                    if (good == null)
                    {
                        continue;
                    }
                    // The real list calls SetExGoodUI on every refresh, whether the row is new or
                    // reused.
                    objImg.GetComponent<ExRealGoodUI>().SetExGoodUI(iGoodNum, good.m_iGoodID, objImg, this);
                }
            }
        }

        
        // After the loop, i is iRow + 1. Panel rows from there up to the child count taken at loop
        // start are deactivated and parked under Create. For example, 5 rows shrinking to 3 parks
        // Template4 and Template5. The bound is fixed at the start, so moving children does not
        // cut the loop short.
        for (int iPanelCount = m_objRealPanel.transform.childCount; iPanelCount >= i; ++i)
        {
            strName.Length = 0;
            strName.Append("Template");
            strName.Append(i.ToString());

            GameObject objRowTemplate = m_objRealPanel.transform.Find(strName.ToString()).gameObject;
            objRowTemplate.SetActive(false);
            objRowTemplate.transform.parent = m_objRealCreate.transform;
        }
    }

    // 刷新游戏兑换界面
    private void updateVirtualPanel()
    {
        if (m_objVirtualPanel == null
            || m_objVirtualTemplate == null
            || m_objVirtualCreate == null)
        {
            return;
        }

        // Same four-per-row layout and row reuse as updateRealPanel, with ExVirtualGoodUI on each
        // image slot.
        int iCount = Singleton<ExchangeDataMgr>.Instance.VirtualGoodCount;
        int iRow = Mathf.CeilToInt(iCount / 4.0f);
        int iLength = m_objVirtualPanel.transform.childCount + m_objVirtualCreate.transform.childCount;

        {
            if( iRow <=1){
                m_objVirtualPanel.GetComponent<UIScrollView>().enabled = false;
            }
            else{
                m_objVirtualPanel.GetComponent<UIScrollView>().enabled = true;
            }  
        }
 

        StringBuilder strName = new StringBuilder();

        int i = 1;
        for (; i <= iRow; ++i)
        {
            strName.Length = 0;
            strName.Append("Template");
            strName.Append(i.ToString());

            GameObject objRowTemplate = null;

            bool bFirst = false;
            if (i <= m_objVirtualPanel.transform.childCount)
            {
                objRowTemplate = m_objVirtualPanel.transform.Find(strName.ToString()).gameObject;
            }
            else if (i <= iLength)
            {
                objRowTemplate = m_objVirtualCreate.transform.Find(strName.ToString()).gameObject;
            }
            else
            {
                objRowTemplate = GameObject.Instantiate(m_objVirtualTemplate) as GameObject;
                bFirst = true;
            }
            if (objRowTemplate == null)
            {
                Debug.Log("Instantiate Template error");
                return;
            }

            float y = m_fVirtualStartY + m_fVirtualOffsetY * (i - 1);
            objRowTemplate.name = strName.ToString();
            objRowTemplate.transform.parent = m_objVirtualPanel.transform;
            objRowTemplate.transform.localScale = Vector3.one;
            objRowTemplate.transform.localPosition = new Vector3(0f, y);
            objRowTemplate.SetActive(true);

            // 物品信息
            for (int n = 1; n < 5; ++n)
            {
                strName.Length = 0;
                strName.Append("Img");
                strName.Append(n.ToString());
                string strTem = strName.ToString();
                GameObject objImg = objRowTemplate.transform.Find(strTem).gameObject;
                if (bFirst)
                {
                    objImg.AddComponent<ExVirtualGoodUI>();
                }

                // 是否有物品
                int iGoodNum = (i - 1) * 4 + (n - 1);
                if (iGoodNum >= iCount)
                {
                    objImg.SetActive(false);
                }
                else
                {
                    objImg.SetActive(true);
                    ExchangeGood good = Singleton<ExchangeDataMgr>.Instance.GetVirtualGoodInfo(iGoodNum);
                    if (good == null)
                    {
                        continue;
                    }
                    // Newly cloned rows are set up with SetExGoodUI. Reused rows only get UpdateUI
                    // with the current good ID.
                    if (bFirst)
                    {
                        objImg.GetComponent<ExVirtualGoodUI>().SetExGoodUI(iGoodNum, good.m_iGoodID, objImg, this);
                    }
                    else
                    {
                        objImg.GetComponent<ExVirtualGoodUI>().UpdateUI(good.m_iGoodID);
                    }
                }
            }
        }


        // Parks surplus rows under Create, the same way the real list does.
        for (int iPanelCount = m_objVirtualPanel.transform.childCount; iPanelCount >= i; ++i)
        {
            strName.Length = 0;
            strName.Append("Template");
            strName.Append(i.ToString());

            GameObject objRowTemplate = m_objVirtualPanel.transform.Find(strName.ToString()).gameObject;
            objRowTemplate.SetActive(false);
            objRowTemplate.transform.parent = m_objVirtualCreate.transform;
        }
    }

    // 刷新记录界面
    private void updateRecordPanel()
    {
        if (m_objRecordPanel == null
            || m_objRecordTemplate == null
            || m_objRecordCreate == null)
        {
            return;
        }

        // Each record takes one row. Scrolling is turned off for four records or fewer, and the
        // empty-list tip shows when there are none.
        int iCount = Singleton<ExchangeDataMgr>.Instance.RecordCount;
        int iRow = iCount;
        int iLength = m_objRecordPanel.transform.childCount + m_objRecordCreate.transform.childCount;


        {
            if( iRow <= 4){
                m_objRecordPanel.GetComponent<UIScrollView>().enabled = false;
            }
             else{
                 m_objRecordPanel.GetComponent<UIScrollView>().enabled = true;
           }          
        }

 
        if (iCount <= 0)
        {
            m_objRecordTips.SetActive(true);
        }
        else
        {
            m_objRecordTips.SetActive(false);
        }


        StringBuilder strName = new StringBuilder();

        int i = 1;
        for (; i <= iRow; ++i)
        {
            strName.Length = 0;
            strName.Append("Template");
            strName.Append(i.ToString());

            GameObject objRowTemplate = null;

            bool bFirst = false;
            if (i <= m_objRecordPanel.transform.childCount)
            {
                objRowTemplate = m_objRecordPanel.transform.Find(strName.ToString()).gameObject;
            }
            else if (i <= iLength)
            {
                objRowTemplate = m_objRecordCreate.transform.Find(strName.ToString()).gameObject;
            }
            else
            {
                objRowTemplate = GameObject.Instantiate(m_objRecordTemplate) as GameObject;
                bFirst = true;
            }
            if (objRowTemplate == null)
            {
                Debug.Log("Instantiate Template error");
                return;
            }

            float y = m_fRecordStartY + m_fRecordOffsetY * (i - 1);
            objRowTemplate.name = strName.ToString();
            objRowTemplate.transform.parent = m_objRecordPanel.transform;
            objRowTemplate.transform.localScale = Vector3.one;
            objRowTemplate.transform.localPosition = new Vector3(0f, y);
            objRowTemplate.SetActive(true);

            // The record component sits on the row object itself, not on image slots. It is added
            // only when the row is cloned.
            if (bFirst)
            {
                objRowTemplate.AddComponent<ExRecordDataUI>();
            }

            // A null record leaves the row visible with its previous contents.
            ExchangeRecord record = Singleton<ExchangeDataMgr>.Instance.GetRecordInfo(i - 1);
            if (record == null)
            {
                continue;
            }
            if (bFirst)
            {
                // New rows are set up with SetExRecordUI. Reused rows only get UpdateUI with the
                // record index.
                objRowTemplate.GetComponent<ExRecordDataUI>().SetExRecordUI(objRowTemplate, this, i - 1);
            }
            else
            {
                objRowTemplate.GetComponent<ExRecordDataUI>().UpdateUI(i - 1);
            }
        }


        // Parks surplus record rows under Create for reuse on the next refresh.
        for (int iPanelCount = m_objRecordPanel.transform.childCount; iPanelCount >= i; ++i)
        {
            strName.Length = 0;
            strName.Append("Template");
            strName.Append(i.ToString());

            GameObject objRowTemplate = m_objRecordPanel.transform.Find(strName.ToString()).gameObject;
            objRowTemplate.SetActive(false);
            objRowTemplate.transform.parent = m_objRecordCreate.transform;
        }
    }

    
    // 重置刷新时间
    public void ResetRecordTime()
    {
        // Clearing the marker makes the next record tab change send a query regardless of
        // MsgIntervalTime.
        m_fLastRecordTime = 0;
    }

    private void SendQueryRealDataMsg()
    {
        // The marker is stored before sending. The loading indicator opens only when MiddleScene
        // is non-null, matching the close in UpdateUI.
        m_fLastRealTime = Time.deltaTime;
        Singleton<ExchangeDataMgr>.Instance.SendQueryRealData();
        if (gameInfo.getInstance().MiddleScene != null)
        {
            LoadingUI.Instance.ShowLoading(Global.LoadingTipOutTime, LoadingTypeE.em_Type_Exchange);
        }
    }

    private void SendQueryVirtualDataMsg()
    {
        // Sets the virtual marker read by onVirtualTabChange, then queries and may open the
        // loading indicator.
        m_fLastVirtualTime = Time.deltaTime;
        Singleton<ExchangeDataMgr>.Instance.SendQueryVirtualData();
        if (gameInfo.getInstance().MiddleScene != null)
        {
            LoadingUI.Instance.ShowLoading(Global.LoadingTipOutTime, LoadingTypeE.em_Type_Exchange);
        }
    }

    private void SendQueryRecordDataMsg()
    {
        // Sets the record marker read by onRecordTabChange, then queries and may open the loading
        // indicator.
        m_fLastRecordTime = Time.deltaTime;
        Singleton<ExchangeDataMgr>.Instance.SendQueryRecords();
        if (gameInfo.getInstance().MiddleScene != null)
        {
            LoadingUI.Instance.ShowLoading(Global.LoadingTipOutTime, LoadingTypeE.em_Type_Exchange);
        }
    }

    public void SendExchangeRealMsg(int iGoodID, string strParam1 = "", string strParam2 = "")
    {
        // Sent as the REAL exchange type. onSubmitPhoneBtClick passes the phone number as the
        // first parameter and the password, or an empty string, as the second.
        Singleton<ExchangeDataMgr>.Instance.SendExchangeGood(iGoodID, emExchangeType.em_TYPE_REAL, strParam1, strParam2);
        if (gameInfo.getInstance().MiddleScene != null)
        {
            LoadingUI.Instance.ShowLoading(Global.LoadingTipOutTime, LoadingTypeE.em_Type_Exchange);
        }
    }

    public void SendExchangeVirtualMsg(int iGoodID)
    {
        // Sent as the VIRTUAL exchange type, with both string parameters empty.
        Singleton<ExchangeDataMgr>.Instance.SendExchangeGood(iGoodID, emExchangeType.em_TYPE_VIRTUAL, string.Empty, string.Empty);
        if (gameInfo.getInstance().MiddleScene != null)
        {
            LoadingUI.Instance.ShowLoading(Global.LoadingTipOutTime, LoadingTypeE.em_Type_Exchange);
        }
    }

    // ExchangeDataMgr gathers a burst of sync messages and redraws once in its Update, which
    // nothing else runs.
    protected override void V_Update()
    {
        Singleton<ExchangeDataMgr>.Instance.Update();
    }

    // 兑换数据刷新
    public void OnExchangeDataUpdate()
    {
        // The data-arrival callback. It rebuilds only the visible list, and does nothing while the
        // panel is hidden.
        UpdateUI();
    }

    // 孔雀币数据刷新
    public void OnSynPearlNum()
    {
        // 更新孔雀币显示
        m_lbPearlNum.text = "" + Singleton<ExchangeDataMgr>.Instance.CurPearlNum;

        UpdateUI();
    }

    // 错误代码处理
    public void OnErrorCodeHandle()
    {

    }
}
