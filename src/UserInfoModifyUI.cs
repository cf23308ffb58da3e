/*
 * Edits the local player's profile in a panel with two pages: a form with avatar, nickname, phone
 * and sex, and an avatar picker built from a template grid. V_Init looks up the widgets, wires the
 * click handlers and builds the picker once. Show and UpdateModifyUI clear the picker selection
 * and refill the form from gameInfo.getInstance().UserSelf. Saving or confirming an avatar sends a
 * request through NetMgr and opens a loading overlay of type em_Type_UserInfo. InfoModifyCallback
 * or errorCodeHandle closes that overlay, then either refreshes the visible page or shows an error
 * tip.
 */
using System.Text;
using System.Collections;
using UnityEngine;
using MileZa;
using MileZa.Net;

//	修改用户信息界面
public class UserInfoModifyUI : UIBase 
{
    /// <summary>
    /// Cached panel component, filled lazily by Instance.
    /// </summary>
    public static UserInfoModifyUI m_Instance = null;

    private GameObject m_objModify;                                 //	个人信息界面
    private GameObject m_objHeadImg;                                //	头像设置界面

    private GameObject m_BtnBind;                                   //  绑定按钮
    private GameObject m_objSaveBt;

	private UISprite m_spHeadImg;									//	头像
	private UIInput m_IpNickName;									//	昵称
	private UIInput m_IpPhone;										//	手机号
	private UIToggle m_TgMale;										//	性别男
	private UIToggle m_TgFemale;									//	性别女
	private UILabel m_lbModifyTips;									//	提示label

    private GameObject m_objScrollView;                             //  头像选择scroll view界面
    private GameObject m_objTemplate;                               //  头像item模板
    /// <summary>
    /// Row layout for the picker: row i (counting from 1) is placed at y = m_fStartY + m_fOffsetY *
    /// (i - 1), so the three rows sit at 142, 22 and -98.
    /// </summary>
    private float m_fStartY = 142f;
    private float m_fOffsetY = -120f;
	/// <summary>
	/// Holds one HeadImgInfo per visible avatar slot and is filled once by InitHeadImgUI. Because
	/// it is a non-generic ArrayList, entries are cast back when read.
	/// </summary>
	private System.Collections.ArrayList m_alHeadImgInfo = new ArrayList();	//	头像信息
    /// <summary>
    /// Public. This class only clears it, reads HeadImgIdx from it and calls Reset on it, and a
    /// non-null value is what lets the confirm button send a request.
    /// </summary>
    public HeadImgInfo m_preSelectImg = null;                       //  之前选择的头像

    public UserInfoModifyUI()
    {
    }

    /// <summary>
    /// Looks the component up through UIMgr by panel name on first use. If that lookup yields null
    /// or another type, the cache stays null and the next access tries again.
    /// </summary>
    public static UserInfoModifyUI Instance
    {
        get
        {
            if(m_Instance == null)
            {
                m_Instance = UIMgr.Instance.GetPanelComponent("UserInfoModifyUI") as UserInfoModifyUI;

            }
            return m_Instance;
        }
    }

    /// <summary>
    /// Every other method uses the widget references found here, so this must have run before Show
    /// or any update.
    /// </summary>
    protected override void V_Init()
    {
        base.V_Init();

        // The picker's clipped scroll panel gets a depth one above this panel so NGUI draws the
        // avatar grid over the panel's own widgets.
        transform.GetComponent<UIPanel>().depth = Defines.Def_Panel_Depth.UserInfoModify;
        transform.Find("Obj_Avatar/Obj_ScrollView/Panel").GetComponent<UIPanel>().depth = Defines.Def_Panel_Depth.UserInfoModify + 1;

        GameObject child = null;
        UILabel lb = null;
        m_objModify = transform.Find("Obj_Modify").gameObject;
        m_objHeadImg = transform.Find("Obj_Avatar").gameObject;

        child = transform.Find("Sprite_Collision").gameObject;
        UIEventListener.Get(child).onClick = onCollisionClick;

        child = m_objModify.transform.Find("Button_Close").gameObject;
        UIEventListener.Get(child).onClick = onModifyCloseBtClick;

        m_objSaveBt = m_objModify.transform.Find("Button_Save").gameObject;
        UIEventListener.Get(m_objSaveBt).onClick = onModifySaveBtClick;

        m_BtnBind = Util.Child(m_objModify, "Button_Bind");
        UIEventListener.Get(m_BtnBind).onClick = OnBindAccount;

        // The bind button shows only while UserIsBind is not 1. UpdateModifyUI and UpdataModifyUI
        // repeat this check so the button follows later binding changes.
        m_BtnBind.SetActive(!(gameInfo.getInstance().UserIsBind == 1));

		m_lbModifyTips = m_objModify.transform.Find("Sprite_TipsBg/Label").GetComponent<UILabel>();

		m_spHeadImg = m_objModify.transform.Find("UserImage/UserAvatar").GetComponent<UISprite>();
		UIEventListener.Get(m_spHeadImg.gameObject).onClick = onHeadImgClick;

		m_IpNickName = m_objModify.transform.Find("Sprite_NameBg").GetComponent<UIInput>();
		m_IpNickName.value = string.Empty;

		m_IpPhone = m_objModify.transform.Find("Sprite_PhoneBg").GetComponent<UIInput>();
        m_IpPhone.defaultText = CSVLoadMgr.Instance.m_stringCSV.GetString(5705);
		m_IpPhone.value = string.Empty;
        // The phone input is hidden unless ANDROIDUISHOW is set, but its value is still filled
        // from UserSelf.PhoneNum and sent on save.
        if (!Global.Instance.ANDROIDUISHOW)
        {  
            m_IpPhone.gameObject.SetActive(false);
        }

		m_TgMale = m_objModify.transform.Find("Male").GetComponent<UIToggle>();
        m_TgMale.customSet = true;
		lb = m_objModify.transform.Find("Male/Label").GetComponent<UILabel>();
        lb.text = Util.LoadStringCsvFromDict(1562);

		m_TgFemale = m_objModify.transform.Find("Female").GetComponent<UIToggle>();
        m_TgFemale.customSet = true;
		lb = m_objModify.transform.Find("Female/Label").GetComponent<UILabel>();
        lb.text = Util.LoadStringCsvFromDict(1563);

        SetSexToggleState();

		child = m_objHeadImg.transform.Find("Button_Close").gameObject;
		UIEventListener.Get(child).onClick = onHeadImgReturnBtClick;

		child = m_objHeadImg.transform.Find("Button_Return").gameObject;
		UIEventListener.Get(child).onClick = onHeadImgReturnBtClick;

		child = m_objHeadImg.transform.Find("Button_OK").gameObject;
		UIEventListener.Get(child).onClick = onHeadImgConfirmBtClick;

        m_objScrollView = m_objHeadImg.transform.Find("Obj_ScrollView/Panel").gameObject;
        m_objTemplate = m_objHeadImg.transform.Find("Obj_ScrollView/Template").gameObject;
        // The template stays inactive; InitHeadImgUI clones it and activates each clone, so the
        // template itself never shows in the grid.
        m_objTemplate.SetActive(false);
        StringBuilder sbBuilder = new StringBuilder();
        // Sets the caption of the slots Img1 to Img3 on the template before any cloning, so every
        // row cloned in InitHeadImgUI inherits the same text. Calling InitHeadImgUI earlier would
        // leave the clones without it.
        for (int i = 1; i < 4; ++i)
        {
            sbBuilder.Length = 0;
            sbBuilder.Append("Img");
            sbBuilder.Append(i.ToString());
            sbBuilder.Append("/Sprite_Use/Label");
            lb = m_objTemplate.transform.Find(sbBuilder.ToString()).GetComponent<UILabel>();
            lb.text = Util.LoadStringCsvFromDict(2022);
        }
        InitHeadImgUI();
    }
    void OnBindAccount(GameObject go)
    {
        Panel_BindNORDETIA.Instance.Show();
    }
    /// <summary>
    /// bInit comes from UIBase; V_Init runs here only when it is still false.
    /// </summary>
    void Start()
    {
        if(!bInit)
        {
            V_Init();
        }
    }

    /// <summary>
    /// Opens on the form page: clears any avatar selection, hides the picker, syncs the sex toggles
    /// with UserSelf.Sex and refills the form from current user data.
    /// </summary>
    public void Show()
    {
        SetVisible(true);
        m_preSelectImg = null;
        HideHeadImgSetUI();
        SetSexToggleState();
        ShowModifyUI();
    }
    /// <summary>
    /// Same refresh as Show plus the bind button, but only while the panel's GameObject is active,
    /// so it does nothing for a closed panel.
    /// </summary>
    public void UpdateModifyUI()
    {
        if (this.gameObject.activeSelf)
        {
            SetVisible(true);
            m_preSelectImg = null;
            HideHeadImgSetUI();
            SetSexToggleState();
            ShowModifyUI();
            m_BtnBind.SetActive(!(gameInfo.getInstance().UserIsBind == 1));
        }
    }
    public void Hide()
    {
        SetVisible(false);
    }
    private void ShowModifyUI()
    {
        UpdataModifyUI();
        m_objModify.SetActive(true);
    }
    private void HideModifyUI()
    {
        m_objModify.SetActive(false);
    }
    /// <summary>
    /// Scroll position, panel position and clip offset are zeroed so the grid opens at its first
    /// row each time, and the selection is cleared before every slot redraws.
    /// </summary>
    private void ShowHeadImgSetUI()
    {
        m_objScrollView.GetComponent<UIScrollView>().ResetPosition();
        m_objScrollView.transform.localPosition = new Vector3(0f, 0f, 0f);
        m_objScrollView.GetComponent<UIPanel>().clipOffset = new Vector2(0f, 0f);

        m_preSelectImg = null;
        UpdataHeadImgUI();

        m_objHeadImg.SetActive(true);
    }
    /// <summary>
    /// Resets the selected slot but keeps the reference; onHeadImgConfirmBtClick relies on that,
    /// reading HeadImgIdx after this call.
    /// </summary>
    private void HideHeadImgSetUI()
    {
        if(m_preSelectImg != null)
        {
            m_preSelectImg.Reset();
        }
        m_objHeadImg.SetActive(false);
    }
    /// <summary>
    /// Clicking the backdrop sprite closes the whole panel without the button sound and without
    /// saving.
    /// </summary>
    private void onCollisionClick(GameObject obj)
    {
        Hide();
    }
    private void onModifyCloseBtClick(GameObject obj)
    {
        MonoSingleton<soundManager>.Instance.playNormalSound(soundEffectType.NormalButton);
        HideModifyUI();
        Hide();
    }
    private void onHeadImgClick(GameObject obj)
    {
        HideModifyUI();
        ShowHeadImgSetUI();
    }
    private void onHeadImgCloseBtClick(GameObject obj)
    {
        HideHeadImgSetUI();
    }
    private void onModifySaveBtClick(GameObject obj)
    {
        MonoSingleton<soundManager>.Instance.playNormalSound(soundEffectType.NormalButton);
		string name = m_IpNickName.value;
        // Nickname must be 4 to 12 characters long. A 3- or 13-character name shows the tip from
        // entry 2017 and stops, leaving the panel open.
        if (name.Length < 4 || name.Length > 12)
		{
            TipDialogUI.Instance.ShowTip(Util.LoadStringCsvFromDict(2017));
			return;
		}
       
		Global.Instance.ValidateString(name, Defines.UIDefine.strValidate);

        string strPhone = m_IpPhone.value;
        // Phone may be empty or exactly 11 characters. "12345" is rejected with entry 2014, while
        // an empty value passes and is sent as is.
        if (strPhone.Length != 11 && !string.IsNullOrEmpty(strPhone))
        {
            TipDialogUI.Instance.ShowTip(Util.LoadStringCsvFromDict(2014));
            return;
        }
        

        // Sex is sent as 1 when the female toggle is on and 0 otherwise, matching
        // SetSexToggleState, which treats only Sex == 1 as female.
        int iSex = 0;
        if (m_TgFemale.value)
        {
            iSex = 1;
        }
        // The panel closes right after sending, while the loading overlay, opened with
        // Global.LoadingTipOutTime, waits for InfoModifyCallback or errorCodeHandle to close it.
        SendModifyMsg(iSex, name, strPhone);
        LoadingUI.Instance.ShowLoading(Global.LoadingTipOutTime,LoadingTypeE.em_Type_UserInfo);
        Hide();
    }
    
    /// <summary>
    /// Drops the selection without sending anything and returns to the form, which is refilled from
    /// current user data.
    /// </summary>
    private void onHeadImgReturnBtClick(GameObject obj)
    {
        if(m_preSelectImg != null)
        {
            m_preSelectImg.Reset();
            m_preSelectImg = null;
        }
        HideHeadImgSetUI();
        ShowModifyUI();
    }
    /// <summary>
    /// The form is refilled before the picker hides, so it still shows the old avatar until
    /// InfoModifyCallback refreshes it after the reply. With no slot picked it just returns to the
    /// form; otherwise the index is read, the selection cleared and the request sent.
    /// </summary>
    private void onHeadImgConfirmBtClick(GameObject obj)
    {
        ShowModifyUI();
        HideHeadImgSetUI();
        if(m_preSelectImg == null)
        {
            return;
        }
        int iIdx = m_preSelectImg.HeadImgIdx;
        m_preSelectImg.Reset();
        m_preSelectImg = null;
        SendHeadImgSetMsg(iIdx);
        LoadingUI.Instance.ShowLoading(Global.LoadingTipOutTime, LoadingTypeE.em_Type_UserInfo);
    }
    private void UpdataModifyUI()
    {
        //	设置头像
		string strHeadImg = string.Format("avatar{0}", gameInfo.getInstance().UserSelf.Avator);
		// The sprite name is built from UserSelf.Avator, so an avatar value of 4 selects the
		// sprite "avatar4".
		Singleton<AtlasMaster>.Instance.AssignSprite(m_spHeadImg, strHeadImg);

		//	设置昵称
		m_IpNickName.value = gameInfo.getInstance().UserSelf.NickName;

		//	设置手机号
		m_IpPhone.value = gameInfo.getInstance().UserSelf.PhoneNum;
		
		//	设置提示语句
		if (gameInfo.getInstance().UserIsBind == 1)
		{
			// Tip text depends on binding: entry 2015 when UserIsBind is 1, entry 2024 otherwise.
			m_lbModifyTips.text = Util.LoadStringCsvFromDict(2015);
		}
		else
		{
			m_lbModifyTips.text = Util.LoadStringCsvFromDict(2024);
        }

        m_BtnBind.SetActive (!(gameInfo.getInstance().UserIsBind == 1));
    }
    /// <summary>
    /// Builds the picker grid once. With headImgMax 9, npage = ceil(9 / 3) = 3 rows of three slots,
    /// and because npage is at most 3 the scroll view is disabled so the grid cannot be dragged.
    /// </summary>
    private void InitHeadImgUI()
    {
        if(m_objScrollView == null || m_objTemplate == null)
        {
            return;
        }

        int headImgMax = 9;

        int npage = Mathf.CeilToInt(headImgMax / 3f);
        if(npage <= 3)
        {
            m_objScrollView.GetComponent<UIScrollView>().enabled = false;
        }
        else
        {
            m_objScrollView.GetComponent<UIScrollView>().enabled = true;
        }

        for(int i = 1; i <= npage; ++i)
        {
            GameObject obj = (GameObject)Instantiate(m_objTemplate);
            if(obj == null)
            {
                Debug.Log("Instantiate Head Image error");
                return;
            }

            float offset = m_fStartY + m_fOffsetY * (i - 1);
            obj.name = string.Format("Head{0}",i);
            obj.transform.parent = m_objScrollView.transform;
            obj.transform.localScale = Vector3.one;
            obj.transform.localPosition = new Vector3(0f, offset, 0f);
            obj.SetActive(true);
            for(int j = 1; j < 4; ++j)
            {
                string strTemp = string.Format("Img{0}",j);
                GameObject goImg = obj.transform.Find(strTemp).gameObject;
                goImg.AddComponent<HeadImgInfo>();
                // Slot index runs row by row from 0: row 2, slot 3 gives (2 - 1) * 3 + 3 - 1 = 5.
                // Indexes at or past headImgMax are hidden and left out of m_alHeadImgInfo; with 9
                // slots in 3 rows, none are.
                int iIdx = (i - 1) * 3 + j - 1;
                if(iIdx >= headImgMax)
                {
                    goImg.SetActive(false);
                }
                else
                {
                    goImg.SetActive(true);
                    goImg.GetComponent<HeadImgInfo>().SetHeadImgInfo(iIdx, goImg, this);
                    HeadImgInfo img = goImg.GetComponent<HeadImgInfo>();
                    m_alHeadImgInfo.Add(img);
                }
            }
        }
    }
    /// <summary>
    /// Asks each registered slot to redraw itself. This runs whenever the picker opens, and on a
    /// server reply while the picker is the visible page.
    /// </summary>
    private void UpdataHeadImgUI()
    {
        int iCount = m_alHeadImgInfo.Count;
        for(int i = 0; i < iCount; ++i)
        {
            ((HeadImgInfo)m_alHeadImgInfo[i]).UpdateUI();
        }
    }
    /// <summary>
    /// Refreshes only the page currently shown: the form when it is active, otherwise the picker.
    /// An inactive panel is left alone.
    /// </summary>
    public void UpdataUI()
    {
        if(!this.gameObject.activeSelf)
        {
            return;
        }

        SetSexToggleState();
        if(m_objModify.activeSelf)
        {
            UpdataModifyUI();
        }
        else if(m_objHeadImg.activeSelf)
        {
            UpdataHeadImgUI();
        }
    }

    /// <summary>
    /// Only Sex == 1 turns the female toggle on; any other value, including 0, shows male.
    /// </summary>
    private void SetSexToggleState()
    {
        if(gameInfo.getInstance().UserSelf.Sex == 1)
        {
            m_TgFemale.value = true;
            m_TgMale.value = false;
        }
        else
        {
            m_TgMale.value = true;
            m_TgFemale.value = false;
        }
    }

    #region Network
    /// <summary>
    /// Argument order differs from the NetMgr call, which takes name, sex, phone.
    /// </summary>
    private void SendModifyMsg(int iSex, string strName, string strPhone)
    {
        NetMgr.GetSingletonPtr().SendModifyPersonalInfo(strName, iSex, strPhone);
    }

    private void SendHeadImgSetMsg(int iIdx)
    {
        NetMgr.GetSingletonPtr().SendModifyImageindex(iIdx);
    }

    #endregion

    #region 网络响应函数

    /// <summary>
    /// Server success reply: closes the em_Type_UserInfo overlay, then refreshes whichever page is
    /// visible from the updated user data.
    /// </summary>
    public void InfoModifyCallback()
    {
        LoadingUI.Instance.CloseLoading(LoadingTypeE.em_Type_UserInfo);
        UpdataUI();
    }
  

    /// <summary>
    /// Closes the same overlay and shows the text that Util.FindErrorContentFromErrorType maps from
    /// the error code.
    /// </summary>
    public void errorCodeHandle(MileZa.Net.LOCAL_ERROR_CODE type)
    {
        LoadingUI.Instance.CloseLoading(LoadingTypeE.em_Type_UserInfo);
        TipDialogUI.Instance.ShowTip(Util.FindErrorContentFromErrorType(type));
    }
    #endregion
}
