/*
 * Shows the player's bag items in a grid and lets the player give them to another user, either one
 * item with a typed count or up to four different items with per-item counts. The grid comes from
 * ItemDataMgr's "bag" list. ShowObj switches the right side between a single-item panel, a
 * multi-item panel and overlays for count entry, confirmation and mobile binding. A give runs in
 * steps: a real-name query, then ShowEx opens the entry panel, then a price query whose reply in
 * HandleQueryGoodsPrice decides whether an SMS code is needed, and finally onConfirmOKClick sends
 * the give. getGoods builds the recipient ID and item/count lists from whichever panel is active,
 * and the two SMS countdowns share _curMsgTime, ticking once per second through Invoke.
 */
using UnityEngine;
using System;
using System.Collections.Generic;
using System.Text;

public class BagDialogUI : UIBase
{
    private static BagDialogUI _instance = null;
    /// <summary>
    /// Looked up by name from UIMgr on first access and then cached. It stays null while UIMgr has
    /// no such panel, so a caller that arrives before the panel exists gets null.
    /// </summary>
    public static BagDialogUI Instance
    {
        get
        {
            if (_instance == null)
                _instance = (Singleton<UIMgr>.Instance.GetPanelComponent("BagDialogUI")) as BagDialogUI;
            return _instance;
        }
    }
    /// <summary>
    /// FirstShow marks a fresh open, and One and More choose the left-hand give panel. OneInfo,
    /// Confirm and Bind are overlays, None is the empty-bag view, and Item hides every overlay
    /// without changing the side panel.
    /// </summary>
    private enum ShowObjType    //显示对象的枚举　方便ShowDia
    {
        FirstShow = 0,
        None,
        Item,
        One,
        OneInfo,  
        More,
        Confirm,
        Bind
    }
    /// <summary>
    /// Pending panel chosen by the give buttons or ShowFormFriend and applied later by ShowEx. It
    /// is separate from _showObjType, which records what ShowObj last displayed.
    /// </summary>
    private ShowObjType m_ShowObjType = ShowObjType.None;
    public BagDialogUI()
    {
    }
    /// <summary>
    /// 背包对话框
    /// </summary>
    private const int ITEM_MAX = 9;
    /// <summary>
    /// Number of grid columns. Slot totals are rounded up to a multiple of it.
    /// </summary>
    private const int ITEM_COUNT = 3;

    private GameObject _itemObj;

    private GameObject _noneObj;
    private GameObject _oneObj;
    private GameObject _moreObj;
    private GameObject _oneInfoObj;
    private GameObject _giveConfirmObj;
    private GameObject _giveMoreBtn;
    private GameObject _giveMoreTip;
    private UISprite mTitleSpr;

    private List<ItemData> _itemShow = null;   //显示物品集合

    private GameObject  _scrollViewObj;       //这一行是滚动的东西  
    private UIScrollView _scrollView;

    private GameObject _scrollViewItem;        //单独的图标   要添加到滚动里面  

    /// <summary>
    /// Index into _itemShow of the item shown on the One panel. It is reset to 0 when it runs past
    /// the list and when the More panel opens.
    /// </summary>
    private int _selectIndex;
    /// <summary>
    /// Four selection slots for the More panel, one for each Item0..Item3 child set up in V_Init. A
    /// null entry is an empty slot, and a slot's array index is also the number in its object name.
    /// </summary>
    private MoreInfo[] _selectDic = new MoreInfo[4];

    private ShowObjType _showObjType;  //显示物体类型

    private StringBuilder _strB;

    private GameObject _bottomTipObj;
    private UILabel _bottomTips;
    private UILabel _confirmDesc;

    private UIInput _oneInputEmail;
    private UIInput _oneInputNum;
    private UIInput _moreInputEmail;
    private GameObject m_checked;
    private UILabel m_lbRegTime;
    private UIButton m_btGetSMS;
    private UILabel m_getMobileLabel;
    private UIInput m_SMSCode;

    private GameObject m_Bind;
    private UILabel m_lbRegTime_Bind;
    private GameObject m_spRegSprite_Bind;
    private UIButton m_btGetSMS_Bind;
    private UIInput m_setMobileInput_Bind;
    private UIInput m_SMSCode_Bind;
    private UILabel m_bindTips;
    private bool m_canSubmit = false;
    /// <summary>
    /// Seconds left on whichever SMS countdown is running. Both countdown methods decrement this
    /// same counter, and the SMS replies reset it to 60 or 0.
    /// </summary>
    public int _curMsgTime = 60;
    /// <summary>
    /// Set when the dialog is opened from the friends screen, so that closing it shows that screen
    /// again.
    /// </summary>
    bool mOpenFormFriend = false;
    /// <summary>
    /// Resolves every child object by fixed hierarchy path, fills static labels from the string
    /// table and wires the click handlers. If a child is renamed in the prefab, Find returns null
    /// and the following .gameObject access throws. The method ends by deactivating the dialog, so
    /// ShowDlg or ShowFormFriend is needed to display it.
    /// </summary>
    protected override void V_Init()
    {
        base.V_Init();
        // FirstShow makes the first ShowObj call pick the One panel.
        _showObjType = ShowObjType.FirstShow;
        _strB = new StringBuilder();

        GameObject clickObj = transform.Find("Sprite_Collision").gameObject;
        UIEventListener.Get(clickObj).onClick = onCloseClick;

        clickObj = transform.Find("Sprite_CloseBtn").gameObject;
        UIEventListener.Get(clickObj).onClick = onCloseClick;

        _bottomTipObj = transform.Find("Sprite_BottomBg").gameObject;
        _bottomTips = transform.Find("Sprite_BottomBg/Label").GetComponent<UILabel>();
        _bottomTips.text = Singleton<CSVLoadMgr>.Instance.m_stringCSV.GetString(6000);

        mTitleSpr = transform.Find("Sprite_Title").GetComponent<UISprite>();

        _itemObj = transform.Find("Sprite_Item").gameObject;
        _itemObj.SetActive(true);

        _giveMoreBtn = _itemObj.transform.Find("Sprite_GiveMoreBtn").gameObject;
        UIEventListener.Get(_giveMoreBtn).onClick = onGiveMoreClick;

        _giveMoreTip = _itemObj.transform.Find("Sprite_GiveMoreTipBg").gameObject;
        GameObject text = _giveMoreTip.transform.Find("Label_Tip").gameObject;
        text.GetComponent<UILabel>().text = Singleton<CSVLoadMgr>.Instance.m_stringCSV.GetString(6002);

        _scrollViewObj = _itemObj.transform.Find("Scroll View").gameObject;
        _scrollView = _scrollViewObj.GetComponent<UIScrollView>();

        _scrollViewItem = _itemObj.transform.Find("Item").gameObject;
        _scrollViewItem.SetActive(false);

        // 无邮件的时候
        _noneObj = transform.Find("Sprite_None").gameObject;
        clickObj = _noneObj.transform.Find("Label_NoMailTips").gameObject;
        clickObj.GetComponent<UILabel>().text = Singleton<CSVLoadMgr>.Instance.m_stringCSV.GetString(6009);

        _oneObj = transform.Find("Sprite_One").gameObject;

        clickObj = _oneObj.transform.Find("Sprite_GiveBtn").gameObject;
        UIEventListener.Get(clickObj).onClick = onGiveClick;
        // When the client source type equals this code, the single-item give button is hidden.
        if (LocalDataMgr.CLIENT_SRC_TYPE == "a166")
        {
            clickObj.SetActive(false);
        }
        _moreObj = transform.Find("Sprite_More").gameObject;

        GameObject subObj = _moreObj.transform.Find("Input_Email/Label_Email").gameObject;
        subObj.GetComponent<UILabel>().text = Singleton<CSVLoadMgr>.Instance.m_stringCSV.GetString(6012);

        text = _moreObj.transform.Find("Item0").gameObject;
        // Ensures the More panel has four slot objects, Item0..Item3, by cloning Item0 for any
        // that are missing. Clones are placed in a 2×2 grid; for example, i=3 gives x=110 and
        // y=140-1*130=10.
        for (int i = 0; i < 4; i++)
        {
            _strB.Length = 0;
            _strB.Append("Item");
            _strB.Append(i.ToString());
            if (_moreObj.transform.Find(_strB.ToString()) != null)
            {
                subObj = _moreObj.transform.Find(_strB.ToString()).gameObject;
            }
            else
            {
                subObj = GameObject.Instantiate(text) as GameObject;
                subObj.name = _strB.ToString();
                subObj.transform.parent = _moreObj.transform;
                subObj.transform.localScale = Vector3.one;
                subObj.transform.localPosition = new Vector3(110 * (i % 2 == 1 ? 1 : -1), 140 - Mathf.Floor(i / 2) * 130, 0);
            }
            subObj.SetActive(true);

            UIEventListener.Get(subObj.transform.Find("Sprite_SubBtn").gameObject).onClick = onSubClick;
            UIEventListener.Get(subObj.transform.Find("Sprite_AddBtn").gameObject).onClick = onAddClick;

        }

        clickObj = _moreObj.transform.Find("Sprite_GiveBtn").gameObject;
        UIEventListener.Get(clickObj).onClick = onMoreGiveClick;
        if (LocalDataMgr.CLIENT_SRC_TYPE == "a166")
        {
            clickObj.SetActive(false);
        }
        clickObj = _moreObj.transform.Find("Sprite_CancleBtn").gameObject;
        UIEventListener.Get(clickObj).onClick = onMoreCancleClick;

        clickObj = _moreObj.transform.Find("Input_Email").gameObject;
        text = clickObj.transform.Find("Label").gameObject;
        text.GetComponent<UILabel>().text = Singleton<CSVLoadMgr>.Instance.m_stringCSV.GetString(6007);
        _moreInputEmail = clickObj.GetComponent<UIInput>();
        _moreInputEmail.validation = UIInput.Validation.Username;
        _moreInputEmail.keyboardType = UIInput.KeyboardType.Default;

        _oneInfoObj = transform.Find("Sprite_OneInfo").gameObject;

        subObj = _oneInfoObj.transform.Find("Input_Email/Label_Email").gameObject;
        subObj.GetComponent<UILabel>().text = Singleton<CSVLoadMgr>.Instance.m_stringCSV.GetString(6012);

        subObj = _oneInfoObj.transform.Find("Input_Num/Label_Num").gameObject;
        subObj.GetComponent<UILabel>().text = Singleton<CSVLoadMgr>.Instance.m_stringCSV.GetString(6013);

        clickObj = _oneInfoObj.transform.Find("Sprite_OkBtn").gameObject;
        UIEventListener.Get(clickObj).onClick = onOneInfoOKClick;

        clickObj = _oneInfoObj.transform.Find("Button_Close").gameObject;
        UIEventListener.Get(clickObj).onClick = onOneInfoCloseClick;

        clickObj = _oneInfoObj.transform.Find("Input_Email").gameObject;
        text = clickObj.transform.Find("Label").gameObject;
        text.GetComponent<UILabel>().text = Singleton<CSVLoadMgr>.Instance.m_stringCSV.GetString(6007);
        _oneInputEmail = clickObj.GetComponent<UIInput>();
        _oneInputEmail.validation = UIInput.Validation.Username;
        _oneInputEmail.keyboardType = UIInput.KeyboardType.Default;

        clickObj = _oneInfoObj.transform.Find("Input_Num").gameObject;
        text = clickObj.transform.Find("Label").gameObject;
        text.GetComponent<UILabel>().text = Singleton<CSVLoadMgr>.Instance.m_stringCSV.GetString(6008);
        _oneInputNum = clickObj.GetComponent<UIInput>();

        _giveConfirmObj = transform.Find("Sprite_GiveConfirm").gameObject;

        clickObj = _giveConfirmObj.transform.Find("Sprite_OkBtn").gameObject;
        UIEventListener.Get(clickObj).onClick = onConfirmOKClick;

        clickObj = _giveConfirmObj.transform.Find("Sprite_CancleBtn").gameObject;
        UIEventListener.Get(clickObj).onClick = onConfirmCancleClick;

        clickObj = _giveConfirmObj.transform.Find("Button_Close").gameObject;
        UIEventListener.Get(clickObj).onClick = onConfirmCancleClick;
        // m_checked is the SMS-verification part of the confirm overlay. HandleQueryGoodsPrice
        // shows or hides it, and onConfirmOKClick only asks for a code while it is active.
        m_checked = Util.Child(_giveConfirmObj, "Checked");
        clickObj = Util.Child(_giveConfirmObj, "Checked/Label_Mobile/Button_tips");
        UIEventListener.Get(clickObj).onClick = onClickTips;

        m_SMSCode = Util.Get<UIInput>(_giveConfirmObj, "Checked/Input_SMS");// 验证码

        // 获取验证码
        m_getMobileLabel = Util.Get<UILabel>(_giveConfirmObj, "Checked/Label_Mobile");
        m_lbRegTime = Util.Get<UILabel>(_giveConfirmObj, "Checked/Sprite_GetSMSBt/Label_Time");
        m_btGetSMS = Util.Get<UIButton>(_giveConfirmObj, "Checked/Sprite_GetSMSBt");
        UIEventListener.Get(m_btGetSMS.gameObject).onClick = OnGetSendMessageClick;


        _confirmDesc = _giveConfirmObj.transform.Find("Label_Desc").GetComponent<UILabel>();
        _confirmDesc.color = Defines.UIColor.colLightBack;
        m_Bind = Util.Child(transform, "Sprite_Bind");
        m_setMobileInput_Bind = Util.Get<UIInput>(m_Bind, "Checked/Input_mobile");// 设置电话
        m_SMSCode_Bind = Util.Get<UIInput>(m_Bind, "Checked/Input_SMS");// 验证码
        m_btGetSMS_Bind = Util.Get<UIButton>(m_Bind, "Checked/Sprite_GetSMSBt");
        UIEventListener.Get(m_btGetSMS_Bind.gameObject).onClick = onGetMessageClick;
        m_lbRegTime_Bind = Util.Get<UILabel>(m_Bind, "Checked/Sprite_GetSMSBt/Label_Time");
        m_spRegSprite_Bind = Util.Child(m_Bind, "Checked/Sprite_GetSMSBt/Sprite");

        m_bindTips = Util.Get<UILabel>(m_Bind, "Checked/Label_Mobile");
        m_bindTips.text = Singleton<CSVLoadMgr>.Instance.m_stringCSV.GetString(6598);


        clickObj = Util.Child(m_Bind, "Sprite_OkBtn");
        UIEventListener.Get(clickObj).onClick = OnBindSubmit;

        clickObj = Util.Child(m_Bind, "Button_Close");
        UIEventListener.Get(clickObj).onClick = OnCloseBind;

        // The dialog starts hidden after setup.
        gameObject.SetActive(false);
    }
    /// <summary>
    ///关闭确认对话框
    /// </summary>
    public void CloseConfirmDialog()
    {
        // Only hides the overlay. _showObjType still reads Confirm until the next ShowObj call.
        _giveConfirmObj.SetActive(false);
    }
    /// <summary>
    /// Clears both inputs so a reopened bind overlay starts empty, then hides the overlay.
    /// _showObjType is left unchanged.
    /// </summary>
    private void OnCloseBind(GameObject go)
    {
        m_SMSCode_Bind.value = string.Empty;
        m_setMobileInput_Bind.value = string.Empty;
        m_Bind.SetActive(false);
    }
    private void OnBindSubmit(GameObject go)
    {
        string sj = m_setMobileInput_Bind.value;// 手机号
        string code = m_SMSCode_Bind.value;

        // Only the code's length is checked. Any code of six or more characters is sent, together
        // with the phone number exactly as typed.
        if (code.Length < 6)
        {
            TipDialogUI.Instance.ShowTip(Singleton<CSVLoadMgr>.Instance.m_stringCSV.GetString(1056), false);
            return;
        }
        SendBindMobile(sj, code);
    }
    private void SendBindMobile(string strPhone, string strCode)
    {
        // The loading indicator stays up until HandleBindMobile closes it.
        LoadingUI.Instance.ShowLoading(0, LoadingTypeE.em_Type_Common);
        Singleton<ItemDataMgr>.Instance.SendBindMobile(strPhone, strCode);
    }
    /// <summary>
    /// Masks the middle four digits: "12345678901" becomes "123" + "****" + "8901". Null or empty
    /// input gives an empty string. Other input needs at least seven characters for Substring(7).
    /// </summary>
    private string encryptMobile(string mobile)
    {
        if (string.IsNullOrEmpty(mobile))
        {
            return string.Empty;
        }
        StringBuilder result = new StringBuilder();
        result.Append(mobile.Substring(0, 3));
        result.Append("****");
        result.Append(mobile.Substring(7));
        return result.ToString();
    }
    private void process_mobile_status(GameObject go, bool state)
    {
        m_setMobileInput_Bind = go.GetComponent<UIInput>();
        if (m_setMobileInput_Bind == null)
        {
            throw new Exception("找错地方了");
        }

        if (!state)
        {
            if (!Util.IsTelephone(m_setMobileInput_Bind.value))
            {
                TipDialogUI.Instance.ShowTip(Singleton<CSVLoadMgr>.Instance.m_stringCSV.GetString(1007), false);
                return;
            }
        }
    }
    private void onClickTips(GameObject go)
    {
        TipDialogUI.Instance.ShowTip(Singleton<CSVLoadMgr>.Instance.m_stringCSV.GetString(6599));
    }
    //获取验证码的方法
    private void OnGetSendMessageClick(GameObject go)
    {
        MonoSingleton<soundManager>.Instance.playNormalSound(soundEffectType.NormalButton);

        string strSJ = string.Empty;
        strSJ = gameInfo.getInstance().UserSelf.SendPhoneNum;

        if (string.IsNullOrEmpty(strSJ))
        {
            TipDialogUI.Instance.ShowTip(Singleton<CSVLoadMgr>.Instance.m_stringCSV.GetString(2014));
            return;
        }
        List<int> ids;
        List<int> nums;
        getGoods(out ids, out nums);
        SendGoodsGetSMS(ids.ToArray(), nums.ToArray());
    }
    //绑定时获取验证码的方法
    private void onGetMessageClick(GameObject go)
    {
        MonoSingleton<soundManager>.Instance.playNormalSound(soundEffectType.NormalButton);

        string strSJ = string.Empty;
        strSJ = m_setMobileInput_Bind.value;
        sendGetSMS(strSJ);
    }
    //隐藏<bind> 弹出的框的验证码按钮
    private void SetGetSMSCodeBtStateForBind()
    {
        _curMsgTime--;
        m_lbRegTime_Bind.text = string.Format("({0}s)", _curMsgTime);
        if (_curMsgTime > 0)
        {
            m_btGetSMS_Bind.isEnabled = false;
            m_spRegSprite_Bind.SetActive(false);
            m_lbRegTime_Bind.gameObject.SetActive(true);
            this.Invoke("SetGetSMSCodeBtStateForBind", 1);
        }
        else
        {
            m_btGetSMS_Bind.isEnabled = true;
            m_spRegSprite_Bind.SetActive(true);
            m_lbRegTime_Bind.gameObject.SetActive(false);
        }
    }
    //隐藏<CONFIRM> 弹出的框的验证码按钮
    private void SetGetSMSCodeBtState()
    {
        _curMsgTime--;
        m_lbRegTime.text = string.Format("({0}s)", _curMsgTime);
        if (_curMsgTime > 0)
        {
            m_btGetSMS.isEnabled = false;
            m_lbRegTime.gameObject.SetActive(true);
            this.Invoke("SetGetSMSCodeBtState", 1);
        }
        else
        {
            m_btGetSMS.isEnabled = true;
            m_lbRegTime.gameObject.SetActive(false);
            m_lbRegTime.text = string.Empty;
        }
    }

    /// <summary>
    /// 目前在背包赠送框这里能用到，已经获取了物品的chipid之后，获取短信验证
    /// </summary>
    private void SendGoodsGetSMS(int[] ids, int[] nums) //发送已经获得了chipid之后的东西去验证物品赠送
    {
        LoadingUI.Instance.ShowLoading(_curMsgTime, LoadingTypeE.em_Type_Common);
        Singleton<ItemDataMgr>.Instance.sendFreeGiveForCheck(ids, nums);

    }
    /// <summary>
    /// The reply arrives in HandleBindMobileGetSMS.
    /// </summary>
    private void sendGetSMS(string strPhone)
    {
        LoadingUI.Instance.ShowLoading(_curMsgTime, LoadingTypeE.em_Type_Common);
        Singleton<ItemDataMgr>.Instance.sendGetSMS(strPhone);
    }
    /// <summary>
    /// 显示对话框
    /// </summary>
    public void ShowDlg()
    {
        gameObject.SetActive(true);
        RefreshInfo();
    }
    /// <summary>
    /// The central panel switch. For example, after a fresh open, type FirstShow goes through the
    /// first block and chooses One. Opening OneInfo while One is showing skips that block, so One
    /// stays visible under the overlay.
    /// </summary>
    private void ShowObj(ShowObjType type)
    {
        // The None path returns early without touching the overlays or _showObjType.
        _noneObj.SetActive(type == ShowObjType.None);
        if (type == ShowObjType.None)
        {
            _oneObj.SetActive(false);
            _moreObj.SetActive(false);
            _giveMoreBtn.SetActive(true);
            _giveMoreTip.SetActive(false);
            RefreshItem();
            return;
        }
        // The side panel only changes on the first show or on an explicit One or More. Overlay
        // types keep the current side panel.
        if (_showObjType == ShowObjType.FirstShow || type == ShowObjType.One || type == ShowObjType.More)
        {
            if (type == ShowObjType.More)
            {
                _bottomTips.text = Singleton<CSVLoadMgr>.Instance.m_stringCSV.GetString(6003);
                _oneObj.SetActive(false);
                _giveMoreBtn.SetActive(false);
                _giveMoreTip.SetActive(true);
                _moreObj.SetActive(true);
                // Multi mode starts from the first grid item. Existing selections in _selectDic
                // are kept.
                _selectIndex = 0;
            }
            else
            {
                _bottomTips.text = Singleton<CSVLoadMgr>.Instance.m_stringCSV.GetString(6000);
                _oneObj.SetActive(true);
                _giveMoreBtn.SetActive(true);
                _giveMoreTip.SetActive(false);
                _moreObj.SetActive(false);
                // Returning to single mode drops all multi selections and the typed recipient.
                Array.Clear(_selectDic, 0, _selectDic.Length);
                _moreInputEmail.value = string.Empty;
            }
        }

        // Each overlay is on only for its own type, so Item or One hides all three.
        m_Bind.SetActive(type == ShowObjType.Bind);
        _oneInfoObj.SetActive(type == ShowObjType.OneInfo);
        _giveConfirmObj.SetActive(type == ShowObjType.Confirm);
        _showObjType = type;

        RefreshItem();
    }

    /// <summary>
    /// 刷新背包物品
    /// </summary>
    public void RefreshInfo()
    {
        _itemShow = Singleton<ItemDataMgr>.Instance.GetItemShow("bag");
        if (_itemShow == null || _itemShow.Count <= 0)
        {
            ShowObj(ShowObjType.None);
        }
        else
        {
            if (_selectIndex >= _itemShow.Count)
            {
                _selectIndex = 0;
            }
            // Passing the current type keeps the same panel; on the first open, FirstShow resolves
            // to One.
            ShowObj(_showObjType);
        }

    }

    /// <summary>
    /// 刷新Item 
    /// </summary>
    private void RefreshItem()
    {
        if (_itemShow == null)
        {
            return;
        }

        float itemCount = (float)_itemShow.Count;
        _scrollView.enabled = (itemCount > ITEM_MAX);
        _scrollView.ResetPosition();
        // For example, 10 items give ceil(10/3)*3=12 slots with scrolling on, while 4 items give
        // 6, which is raised to 9, with scrolling off.
        int showCount = Mathf.Max(Mathf.CeilToInt(itemCount / ITEM_COUNT) * ITEM_COUNT, ITEM_MAX);

        GameObject item = null;
        // The counter is a float, but whole floats print as "0", "1" and so on, so the names match
        // the "ItemN" lookups in SetItemInfo and onItemClick.
        for (float i = 0; i < showCount; i++)
        {
            _strB.Length = 0;
            _strB.Append("Item");
            _strB.Append(i.ToString());
            // Slots that already exist are reused by name. New ones are cloned from the hidden
            // template and placed in three columns; for example, i=4 gives x=110*(1-1)=0 and
            // y=150-1*105=45.
            if (i < _scrollViewObj.transform.childCount)
            {
                item = _scrollViewObj.transform.Find(_strB.ToString()).gameObject;
            }
            else
            {
                item = GameObject.Instantiate(_scrollViewItem.gameObject) as GameObject;//克隆itemobj
                item.name = _strB.ToString();
                item.transform.parent = _scrollViewObj.transform;
                item.transform.localScale = new Vector3(1, 1, 1);
                item.transform.localPosition = new Vector3(110 * (i % 3 - 1), 150 - Mathf.Floor(i / 3) * 105, 0);
                // The click handler is attached only once, when the slot is created.
                UIEventListener.Get(item).onClick = onItemClick;

                item.SetActive(true);
            }
            // Slots beyond the bag count are filler. Their children are hidden, their collider is
            // off and they use a different background, so they can't be clicked.
            bool canClick= (i < itemCount);
            for (int j = 0; j < item.transform.childCount; j++)
            {
                item.transform.GetChild(j).gameObject.SetActive(canClick);
                item.GetComponent<BoxCollider>().enabled = canClick;
                Singleton<AtlasMaster>.Instance.AssignSprite(item.GetComponent<UISprite>(), canClick ? "bag-bg2" : "exchange-di_2");
            }
            if (canClick)
            {
                SetItemInfo((int)i);
            }
        }
        // The same client-type check hides the multi-give button after every redraw, overriding
        // what ShowObj set.
        if (LocalDataMgr.CLIENT_SRC_TYPE == "a166")
        {
            _giveMoreBtn.SetActive(false);
        }
        RefreshRight();
    }

    /// <summary>
    /// Redraws one grid slot. In One mode only the slot equal to _selectIndex gets the checkmark;
    /// in More mode any slot whose index appears in a selection slot does. It then sets the icon
    /// and count from _itemShow, so index must be below _itemShow.Count.
    /// </summary>
    private void SetItemInfo(int index)
    {
        _strB.Length = 0;
        _strB.Append("Item");
        _strB.Append(index.ToString());
        GameObject item = _scrollViewObj.transform.Find(_strB.ToString()).gameObject;
        //Sprite_Choice 打勾图片
        if (_oneObj.activeSelf)
        {
            item.transform.Find("Sprite_Choice").gameObject.SetActive(index == _selectIndex);//只有一个选中
        }
        else if (_moreObj.activeSelf)
        {
            bool isChose = false;
            for (int i = 0; i < _selectDic.Length; i++)
            {

                if (_selectDic[i] != null && _selectDic[i].selectIndex == index)
                {
                    isChose = true;
                    break;
                }
            }
            item.transform.Find("Sprite_Choice").gameObject.SetActive(isChose);
        }
        Singleton<AtlasMaster>.Instance.AssignSprite(item.transform.Find("Sprite_Icon").GetComponent<UISprite>(), Singleton<CSVLoadMgr>.Instance.m_ItemCsv.GetIconName( _itemShow[index].ID));
        item.transform.Find("Label_Num").GetComponent<UILabel>().text = _itemShow[index].Num.ToString();
    }

    /// <summary>
    /// 刷新右侧面板
    /// </summary>
    private void RefreshRight()
    {
        if (_oneObj.activeSelf)
        {
            RefreshOne();
        }
        else if (_moreObj.activeSelf)
        {
            RefreshMore();
        }
    }

    /// <summary>
    /// 刷新One面板
    /// </summary>
    private void RefreshOne()
    {
        if (_itemShow.Count <= 0)
        {
            return;
        }
        ItemInfo tmpInfo = Singleton<CSVLoadMgr>.Instance.m_ItemCsv.m_dicItem[_itemShow[_selectIndex].ID];
        Singleton<AtlasMaster>.Instance.AssignSprite(_oneObj.transform.Find("Sprite_Icon").GetComponent<UISprite>(), tmpInfo.m_strBigIcon);
        string itemDesc = string.Format(Singleton<CSVLoadMgr>.Instance.m_stringCSV.GetString(6001), tmpInfo.m_strItemName, _itemShow[_selectIndex].Num.ToString(), tmpInfo.m_strDesc);
        _oneObj.transform.Find("Label_Desc").GetComponent<UILabel>().text = itemDesc;
    }

    /// <summary>
    /// Clears the entry fields each time ShowEx runs.
    /// </summary>
    private void RefreshOneInfo()
    {
        _oneInputEmail.value = string.Empty;
        _oneInputNum.value = string.Empty;

    }

    /// <summary>
    /// 刷新More面板
    /// </summary>
    private void RefreshMore()
    {
        if (_itemShow.Count <= 0)
        {
            return;
        }
        for(int i=0;i< _selectDic.Length; i++)
        {
            _strB.Length = 0;
            _strB.Append("Item");
            _strB.Append(i.ToString());
            GameObject item = _moreObj.transform.Find(_strB.ToString()).gameObject;

            if (_selectDic[i] == null)
            {
                Singleton<AtlasMaster>.Instance.AssignSprite(item.transform.Find("Sprite_Icon").GetComponent<UISprite>(), "bag-icon-daoju-bg5");
                item.transform.Find("Sprite_NumBg/Label_Num").GetComponent<UILabel>().text = string.Empty;
                continue;
            }
            MoreInfo moreInfo = _selectDic[i];
            Singleton<AtlasMaster>.Instance.AssignSprite(item.transform.Find("Sprite_Icon").GetComponent<UISprite>(), Singleton<CSVLoadMgr>.Instance.m_ItemCsv.GetIconName(moreInfo.id));
            item.transform.Find("Sprite_NumBg/Label_Num").GetComponent<UILabel>().text = moreInfo.num.ToString();
        }
    }
    /// <summary>
    /// 刷新确认面板
    /// </summary>
    private void RefreshConfirm(int iMailID, string strNickName)
    {
        string giveInfo = string.Empty;
        if (_oneObj.activeSelf)
        {
            giveInfo += Singleton<CSVLoadMgr>.Instance.m_ItemCsv.GetItemName(_itemShow[_selectIndex].ID);
            giveInfo += "*";
            giveInfo += _oneInputNum.value;
        }
        else if (_moreObj.activeSelf)
        {
            int index = 0;
            for (int i = 0; i < _selectDic.Length; i++)
            {
                if (_selectDic[i] != null)
                {
                    giveInfo += Singleton<CSVLoadMgr>.Instance.m_ItemCsv.GetItemName(_itemShow[_selectDic[i].selectIndex].ID);
                    giveInfo += "*";
                    giveInfo += _selectDic[i].num;
                    index++;
                }
                // A separator follows the first, second and third item. With all four slots
                // filled, the result is "A*1\nB*2         C*3\nD*4".
                switch (index)
                {
                    case 1: giveInfo += "\n"; break;
                    case 2: giveInfo += "         "; break;
                    case 3: giveInfo += "\n"; break;
                    default: break;
                }
            }

        }
        _confirmDesc.text = string.Format(Singleton<CSVLoadMgr>.Instance.m_stringCSV.GetString(6004), iMailID.ToString(), strNickName, giveInfo);
    }

    /// <summary>
    /// 点击Item
    /// </summary>
    private void onItemClick(GameObject obj)
    {
        MonoSingleton<soundManager>.Instance.playNormalSound(soundEffectType.NormalButton);
        int index = int.Parse(obj.name.Replace("Item", string.Empty));

        if (_oneObj.activeSelf)
        {
            int oldIndex = _selectIndex;
            _selectIndex = index;
            SetItemInfo(oldIndex);
            SetItemInfo(_selectIndex);
        }
        else if (_moreObj.activeSelf)
        {
            int tmp_id = _itemShow[index].ID;

            // The scan remembers the first empty slot. Finding the same item ID clears that slot
            // and cancels the add, so a second click deselects. When all four slots are full and
            // the item is new, nothing is added, so at most four distinct items can be chosen.
            int freeIndex = -1;
            for (int i = 0; i < _selectDic.Length; i++)
            {
                if (_selectDic[i] == null && freeIndex<0)
                {
                    freeIndex = i;
                }
                if(_selectDic[i]!=null && _selectDic[i].id==tmp_id)
                {
                    Array.Clear(_selectDic, i, 1);
                    freeIndex = -1;
                    break;
                }
            }
            if (freeIndex >= 0)
            {
                // A new selection starts with a count of 1.
                _selectDic[freeIndex] = new MoreInfo();
                _selectDic[freeIndex].id = tmp_id;
                _selectDic[freeIndex].num = 1;
                _selectDic[freeIndex].selectIndex = index;
            }

            SetItemInfo(index);
        }
        RefreshRight();
    }

    /// <summary>
    /// 点击多选转赠
    /// </summary>
    private void onGiveMoreClick(GameObject obj)
    {
        m_ShowObjType = ShowObjType.More;
        MonoSingleton<soundManager>.Instance.playNormalSound(soundEffectType.NormalButton);

        // A zero NORDETIAGameId means the account is not linked, so the player is asked to link it.
        // Otherwise a real-name query is sent, and the panel is shown later through ShowEx.
        if (gameInfo.getInstance().NORDETIAGameId == 0)
        {
            string strTip = "请先绑定您的集结号账号！";
            TipDialogUI.Instance.ShowTips(NetTipTypeE.BindNORDETIAGame, strTip);
        }
        else
        {
            // RealNameType records which flow sent the query, and onCloseClick resets it to 0.
            Global.Instance.RealNameType = 2;
            MileZa.Net.NetMgr.GetSingletonPtr().SendReamNameQuenry(2);
        }
    }

    //判断是否绑定了手机
    private bool HasBind()
    {
        return !string.IsNullOrEmpty(gameInfo.getInstance().UserSelf.SendPhoneNum);
    }

    /// <summary>
    /// 点击单选转赠
    /// </summary>
    private void onGiveClick(GameObject obj)
    {

        m_ShowObjType = ShowObjType.OneInfo;
        MonoSingleton<soundManager>.Instance.playNormalSound(soundEffectType.NormalButton);

        if (gameInfo.getInstance().NORDETIAGameId == 0)
        {
            string strTip = "请先绑定您的集结号账号！";
            TipDialogUI.Instance.ShowTips(NetTipTypeE.BindNORDETIAGame, strTip);
        }
        else
        {
            Global.Instance.RealNameType = 2;
            MileZa.Net.NetMgr.GetSingletonPtr().SendReamNameQuenry(2);
        }
    }
    /// <summary>
    /// Applies the pending type: OneInfo opens the overlay over the current panel, More switches
    /// the side panel. The entry fields are then cleared.
    /// </summary>
    public void ShowEx()
    {
        ShowObj(m_ShowObjType);
        RefreshOneInfo();
    }

    /// <summary>
    /// Clears all selections, switches to More, reloads and shows the dialog. A nonzero emailId is
    /// prefilled as "m" followed by the ID, so 123 becomes "m123", the form that getGoods and
    /// onMoreGiveClick parse. The title changes here and onCloseClick restores it.
    /// </summary>
    public void ShowFormFriend(int emailId = 0)
    {
        Array.Clear(_selectDic, 0, _selectDic.Length);
        m_ShowObjType = ShowObjType.More;
        ShowObj(m_ShowObjType);
        RefreshInfo();
        this.gameObject.SetActive(true);
        mOpenFormFriend = true;
        if (emailId != 0)
        {
            _moreInputEmail.value = "m" + emailId;
        }
        else
        {
            _moreInputEmail.value = string.Empty;
        }
        SetTitle("title_zengsong");
    }
    void SetTitle(string titleName)
    {
        mTitleSpr.spriteName = titleName;
    }

    /// <summary>
    /// 点击单选确认
    /// </summary>
    private void onOneInfoOKClick(GameObject obj)
    {
        MonoSingleton<soundManager>.Instance.playNormalSound(soundEffectType.NormalButton);
        List<int> ids;
        List<int> nums;
        if (_oneInputEmail.value.Trim() == string.Empty || _oneInputEmail.value.Trim().Equals(null))
        {
            TipDialogUI.Instance.ShowTip(Util.LoadStringCsvFromDict(5651), false);
            return;
        }

        if (_oneInputNum.value.Trim() == string.Empty || int.Parse(_oneInputNum.value) <= 0)
        {
            TipDialogUI.Instance.ShowTip(Util.LoadStringCsvFromDict(5652), false);
            return;
        }

        if (int.Parse(_oneInputNum.value) > _itemShow[_selectIndex].Num)
        {
            TipDialogUI.Instance.ShowTip(Util.LoadStringCsvFromDict(5656), false);
            return;
        }
        // The lists are collected while the One panel is still active. The returned ID is replaced
        // by the TryParse below.
        int mailID = getGoods(out ids, out nums);
        // The entry overlay closes before the reply arrives.
        ShowObj(ShowObjType.One);
        string tempEmail = _oneInputEmail.value.Substring(0, 1);

        if (tempEmail != "m" || !int.TryParse(_oneInputEmail.value.Substring(1), out mailID))
        {
            Singleton<NetStateHandle>.Instance.handleException(MileZa.Net.LOCAL_ERROR_CODE.EC_NoUser, string.Empty);
        }
        else
        {
            tempEmail = _oneInputEmail.value.Substring(1);
            Singleton<ItemDataMgr>.Instance.SynQueryItemPriceInDays(mailID, ids.ToArray(), nums.ToArray());
        }
    }

    /// <summary>
    /// 点击单选返回
    /// </summary>
    private void onOneInfoCloseClick(GameObject obj)
    {
        MonoSingleton<soundManager>.Instance.playNormalSound(soundEffectType.NormalButton);
        ShowObj(ShowObjType.One);
    }

    /// <summary>
    /// 点击多选转赠
    /// </summary>
    private void onMoreGiveClick(GameObject obj)
    {
        MonoSingleton<soundManager>.Instance.playNormalSound(soundEffectType.NormalButton);
        List<int> ids;
        List<int> nums;
        int mailID = getGoods(out ids, out nums);

        if (_moreInputEmail.value.Trim() == string.Empty || _moreInputEmail.value.Trim().Equals(null))
        {
            TipDialogUI.Instance.ShowTip(Util.LoadStringCsvFromDict(5651), false);
            return;
        }
        bool isEmpty = true;
        for (int i = 0; i < _selectDic.Length; i++)
        {
            if(_selectDic[i]!=null)
            {
                isEmpty = false;
                // Each selected count is checked against the current bag count, which may have
                // changed since the selection was made.
                if (_selectDic[i].num > _itemShow[_selectDic[i].selectIndex].Num)
                {
                    TipDialogUI.Instance.ShowTip(Util.LoadStringCsvFromDict(5656), false);
                    return;
                }
            }
        }
        if (isEmpty)
        {
            TipDialogUI.Instance.ShowTip(Util.LoadStringCsvFromDict(5652), false);
            return;
        }

        string tempEmail = _moreInputEmail.value.Substring(0, 1);

        if (tempEmail != "m" || !int.TryParse(_moreInputEmail.value.Substring(1), out mailID))
        {
            Singleton<NetStateHandle>.Instance.handleException(MileZa.Net.LOCAL_ERROR_CODE.EC_NoUser, string.Empty);
        }
        else
        {
            tempEmail = _moreInputEmail.value.Substring(1);
            Singleton<ItemDataMgr>.Instance.SynQueryItemPriceInDays(mailID, ids.ToArray(), nums.ToArray());
        }
    }

    /// <summary>
    ///  获取背包多个物体
    /// </summary>
    ///   <param name="ids">包含物品id信息的 ids</param>
    ///    <param name="nums">包含物品数量信息的 nums</param>
    private int getGoods(out List<int> ids, out List<int> nums)
    {
        int mailID = 0;
        ids = new List<int>();
        nums = new List<int>();
        string tempEmail = string.Empty;

        if (_oneObj.activeSelf)
        {
            tempEmail = _oneInputEmail.value.Substring(0, 1);

            if (tempEmail != "m")
            {
                int.TryParse(_oneInputEmail.value, out mailID);
            }
            else
            {
                tempEmail = _oneInputEmail.value.Substring(1);
                int.TryParse(tempEmail, out mailID);
            }
            ids.Add(_itemShow[_selectIndex].ID);
            nums.Add(int.Parse(_oneInputNum.value));
        }
        else if (_moreObj.activeSelf)
        {
            if (!string.IsNullOrEmpty(_moreInputEmail.value))
            {
                tempEmail = _moreInputEmail.value.Substring(0, 1);
                if (tempEmail != "m")
                {
                    int.TryParse(_moreInputEmail.value, out mailID);
                }
                else
                {
                    tempEmail = _moreInputEmail.value.Substring(1);
                    int.TryParse(tempEmail, out mailID);
                }
                for (int i = 0; i < _selectDic.Length; i++)
                {
                    if (_selectDic[i] != null)
                    {
                        ids.Add(_selectDic[i].id);
                        nums.Add(_selectDic[i].num);
                    }
                }
            }
            else
            {
                TipDialogUI.Instance.ShowTip("请输入好友邮箱ID", false);
            }
        }
        return mailID;
    }

    /// <summary>
    /// 点击多选返回
    /// </summary>
    private void onMoreCancleClick(GameObject obj)
    {
        MonoSingleton<soundManager>.Instance.playNormalSound(soundEffectType.NormalButton);
        ShowObj(ShowObjType.One);
    }

    /// <summary>
    /// 点击多选中减少数量
    /// </summary>
    /// <param name="obj"></param>
    private void onSubClick(GameObject obj)
    {
        MonoSingleton<soundManager>.Instance.playNormalSound(soundEffectType.NormalButton);
        int index = int.Parse(obj.transform.parent.name.Replace("Item", string.Empty));

        if(_selectDic[index]==null)
        {
            return;
        }
        _selectDic[index].num--;

        int oldIndex = _selectDic[index].selectIndex;


        if (_selectDic[index].num <= 0)
        {
            Array.Clear(_selectDic, index, 1);
        }

        SetItemInfo(oldIndex);
        
        RefreshMore();
    }

    /// <summary>
    /// 点击多选中增加数量
    /// </summary>
    private void onAddClick(GameObject obj)
    {
        MonoSingleton<soundManager>.Instance.playNormalSound(soundEffectType.NormalButton);
        int index = int.Parse(obj.transform.parent.name.Replace("Item", string.Empty));
        if(_selectDic[index]==null || _selectDic[index].num>= _itemShow[_selectDic[index].selectIndex].Num)
        {
            return;
        }

        _selectDic[index].num++;
        SetItemInfo(_selectDic[index].selectIndex);
        RefreshMore();
    }

    /// <summary>
    /// 点击确认OK
    /// </summary>
    private void onConfirmOKClick(GameObject obj)
    {
        MonoSingleton<soundManager>.Instance.playNormalSound(soundEffectType.NormalButton);
        List<int> ids;
        List<int> nums;
        String strCode = string.Empty;
        int mailID = getGoods(out ids, out nums);
        if (m_checked.activeSelf)
        {
            if (string.IsNullOrEmpty(m_SMSCode.value))
            {
                TipDialogUI.Instance.ShowTip(Singleton<CSVLoadMgr>.Instance.m_stringCSV.GetString(5711));
                return;
            }
            if (m_SMSCode.value.Length < 6)
            {
                TipDialogUI.Instance.ShowTip(Singleton<CSVLoadMgr>.Instance.m_stringCSV.GetString(1056));
                return;
            }
            strCode = m_SMSCode.value;
        }
        Singleton<ItemDataMgr>.Instance.SendFreeGive(mailID, ids.ToArray(), nums.ToArray(), strCode);
    }

    /// <summary>
    /// 点击确认CANCLE
    /// </summary>
    private void onConfirmCancleClick(GameObject obj)
    {
        MonoSingleton<soundManager>.Instance.playNormalSound(soundEffectType.NormalButton);
        m_SMSCode.value = string.Empty;
        ShowObj(ShowObjType.Item);
    }

    /// <summary>
    /// 点击关闭
    /// </summary>
    private void onCloseClick(GameObject obj = null)
    {
        MonoSingleton<soundManager>.Instance.playNormalSound(soundEffectType.NormalButton);

        Global.Instance.RealNameType = 0;
        this.gameObject.SetActive(false);
        if (_showObjType == ShowObjType.More)
        {
            _showObjType = ShowObjType.One;
        }
        _showObjType = ShowObjType.FirstShow;
        SetTitle("bag-tittle-font-beibao");
        if (mOpenFormFriend)
        {
            FriendsUI.Instance.Show();
            mOpenFormFriend = false;
        }
    }

    /// <summary>
    /// Opens the confirmation without changing whether the SMS section is visible.
    /// </summary>
    public void HandleQueryMailInfo(int iMailID, int iUserID, string strNickName)
    {
        ShowObj(ShowObjType.Confirm);
        RefreshConfirm(iMailID, strNickName);
        LoadingUI.Instance.CloseLoading(LoadingTypeE.em_Type_Mail);
    }

    /// <summary>
    /// Loading is closed for every state. State 1 restarts the confirm countdown at 60; the other
    /// listed states only show a tip.
    /// </summary>
    public void GiftObjectVerificationCodeCallback(int state)
    {
        LoadingUI.Instance.CloseLoading(LoadingTypeE.em_Type_Common);
        switch (state)
        {
            case 1:
                {
                    _curMsgTime = 60;
                    SetGetSMSCodeBtState();
                    TipDialogUI.Instance.ShowTip(Singleton<CSVLoadMgr>.Instance.m_stringCSV.GetString(6590), false);
                }
                break;
            case 2:
                TipDialogUI.Instance.ShowTip(Singleton<CSVLoadMgr>.Instance.m_stringCSV.GetString(1509), false);
                break;
            case 3:
                TipDialogUI.Instance.ShowTip(@Singleton<CSVLoadMgr>.Instance.m_stringCSV.GetString(6596), false);
                break;
            case 4:
                TipDialogUI.Instance.ShowTip(@Singleton<CSVLoadMgr>.Instance.m_stringCSV.GetString(6593), false);
                break;
            case 5:
                TipDialogUI.Instance.ShowTip(@Singleton<CSVLoadMgr>.Instance.m_stringCSV.GetString(6594), false);
                break;
        }
    }
    /// <summary>
    /// State 1 returns to the One panel, which also clears multi selections. The success tip is
    /// skipped while Global.Instance.Centification is true.
    /// </summary>
    public void HandleBindMobile(int state)
    {
        LoadingUI.Instance.CloseLoading(LoadingTypeE.em_Type_Common);
        switch (state)
        {
            case 1:
                ShowObj(ShowObjType.One);
                if (!Global.Instance.Centification)
                {
                    TipDialogUI.Instance.ShowTip(Singleton<CSVLoadMgr>.Instance.m_stringCSV.GetString(6597), false);//绑定成功
                }
                break;
            case 2:
                TipDialogUI.Instance.ShowTip(Singleton<CSVLoadMgr>.Instance.m_stringCSV.GetString(6589), false);// 验证码错误
                break;
        }
    }
    /// <summary>
    /// State -1 shows an error. State 0 opens the confirmation with no SMS step. State 1 needs an
    /// SMS code: without a bound phone number it opens the bind overlay, otherwise it opens the
    /// confirmation with the SMS section and the masked number. Any other state leaves the loading
    /// indicator open.
    /// </summary>
    public void HandleQueryGoodsPrice(int state, int mailID, int nordetiaID, string NickName)
    {
        switch (state)
        {
            case -1:
                LoadingUI.Instance.CloseLoading(LoadingTypeE.em_Type_Mail);
                TipDialogUI.Instance.ShowTip(Util.LoadStringCsvFromDict(5651), false);
                break;
            case 0:
                m_checked.SetActive(false);
                ShowObj(ShowObjType.Confirm);
                RefreshConfirm(mailID, NickName);
                LoadingUI.Instance.CloseLoading(LoadingTypeE.em_Type_Mail);
                break;
            case 1:
                if (string.IsNullOrEmpty(gameInfo.getInstance().UserSelf.SendPhoneNum))
                {
                    ShowObj(ShowObjType.Bind);
                    LoadingUI.Instance.CloseLoading(LoadingTypeE.em_Type_Mail);
                }
                else
                {
                    m_checked.SetActive(true);
                    m_setMobileInput_Bind.gameObject.SetActive(false);
                    m_getMobileLabel.gameObject.SetActive(true);
                    m_getMobileLabel.text = Singleton<CSVLoadMgr>.Instance.m_stringCSV.GetString(6601) + " " + encryptMobile(gameInfo.getInstance().UserSelf.SendPhoneNum);
                    m_SMSCode.value = m_SMSCode.value;
                    ShowObj(ShowObjType.Confirm);
                    RefreshConfirm(mailID, NickName);
                    LoadingUI.Instance.CloseLoading(LoadingTypeE.em_Type_Mail);
                }
                break;
        }
    }

    public void HandleBindMobileGetSMS(int iResult)
    {
        LoadingUI.Instance.CloseLoading(LoadingTypeE.em_Type_Common);

        // On any failure the shared counter is set to 0, so a countdown that is already running
        // ends at its next tick.
        if (iResult != 1)
        {
            Instance._curMsgTime = 0;
        }
        switch (iResult)
        {
            case 1:
                _curMsgTime = 60;
                SetGetSMSCodeBtStateForBind();
                TipDialogUI.Instance.ShowTip(Singleton<CSVLoadMgr>.Instance.m_stringCSV.GetString(6590), false);  //发送成功
                break;
            case 2:
                TipDialogUI.Instance.ShowTip(Singleton<CSVLoadMgr>.Instance.m_stringCSV.GetString(1013), false);// 绑定号码不正确
                break;
            case 3:
                TipDialogUI.Instance.ShowTip(Singleton<CSVLoadMgr>.Instance.m_stringCSV.GetString(6595), false);// 重复绑定
                break;
            case 4:
                TipDialogUI.Instance.ShowTip(Singleton<CSVLoadMgr>.Instance.m_stringCSV.GetString(6596), false);// 用户信息不存在
                break;
            case 5:
                TipDialogUI.Instance.ShowTip(Singleton<CSVLoadMgr>.Instance.m_stringCSV.GetString(1509), false);// 绑定号码为空
                break;
        }
    }

    public void HandleSendSMSError()
    {
        // Clears the typed code after a send error so a fresh code must be entered.
        m_SMSCode.value = string.Empty;
    }

    /// <summary>
    /// One More-panel selection: selectIndex is the item's index in _itemShow and the grid, id is
    /// its item ID, and num is the count to give, from 1 to the bag count.
    /// </summary>
    class MoreInfo
    {
        public int selectIndex;
        public int id;
        public int num;
    }
}
