/*
 * Shared modal message box. Callers pass a NetTipTypeE and text, and the type decides the OK and
 * Cancel layout and what each button does. ShowTip and the ShowTips overloads colour the text, set
 * the toggle and pass on to ShowTipDialog. ShowTipDialog stores the type, button count and style,
 * and it re-lays the buttons through RefreshUI when needed. ShowTipDialogTimes instead runs a
 * countdown that Update writes into the label. onOKBtClick closes the box, then acts on the stored
 * type.
 */
using UnityEngine;
using MileZa.Net;
public class TipDialogUI : UIBase
{
    #region member
    private GameObject _okBtn;
    private UISprite _okUI;
    private UIButton _okUIButton;
    private UISprite _spriteUI;

    private GameObject _cancelBtn;
    private UISprite _cancelUI;
    private UIButton _cancelButton;
    private UILabel _uiLabel;
    /// <summary>
    /// Type of the box on screen. It survives CloseTipDialog, so the button handlers can still read
    /// it.
    /// </summary>
    private NetTipTypeE _selectType;
    /// <summary>
    /// Set only by the style overloads, and passed as an int to SendUnlockDouble and SendUseDouble.
    /// </summary>
    private Defines.DoubleStyle _style;
    /// <summary>
    /// Whether Cancel is shown. Each new request compares against it to decide whether RefreshUI
    /// must run.
    /// </summary>
    private bool _isShowDoubleBtn;

    /// <summary>
    /// The three button positions are captured once in V_Init.
    /// </summary>
    private Vector3 _onePos;
    private Vector3 _twoPos;
    private Vector3 _cancelPos;

    private UIToggle dialogToggle;
    #endregion

    static TipDialogUI _instance = null;

    public static TipDialogUI Instance
    {
        get
        {
            if (null == _instance)
            {
                _instance = UIMgr.Instance.GetPanelComponent("TipDialogUI") as TipDialogUI;
            }

            return _instance;
        }
    }

    protected override void V_Init()
    {
        base.V_Init();
        transform.localPosition = new Vector3(0,0,-400);
        _uiLabel = transform.Find("Label").GetComponent<UILabel>();
        transform.GetComponent<UIPanel>().depth = Defines.Def_Panel_Depth.Panel_Tip;

        dialogToggle = Util.Get<UIToggle>(transform, "Dialog_Toggle");
        _okBtn = transform.Find("ok").gameObject;
        UIEventListener.Get(_okBtn).onClick = onOKBtClick;
        _okUI = _okBtn.GetComponent<UISprite>();
        _okUIButton = _okBtn.GetComponent<UIButton>();
        _spriteUI = _okBtn.transform.Find("Sprite").GetComponent<UISprite>();

        _cancelBtn = transform.Find("cancel").gameObject;
        _cancelUI = _cancelBtn.GetComponent<UISprite>();
        _cancelButton = _cancelBtn.GetComponent<UIButton>();
        UIEventListener.Get(_cancelBtn).onClick = onCancelBtClick;


        // The single-button position keeps the prefab's height but centres x at 0. The two-button
        // positions are the prefab layout as built.
        _onePos = new Vector3(0,_okBtn.transform.localPosition.y,0);
        _twoPos = _okBtn.transform.localPosition;
        _cancelPos = _cancelBtn.transform.localPosition;
        // _isShowDoubleBtn is still false here, so the first layout has no Cancel button unless
        // _selectType's default value is unlockDouble.
        RefreshUI();
    }

    private string SetUILabel
    {
        get
        {
            return _uiLabel.text;
        }
        set
        {
            _uiLabel.text = value;
        }
    }

    private bool CountDown
    {
        get
        {
            return _countdown;
        }
        set
        {
            _countdown = value;
        }
    }

    private float CountdownTimes
    {
        get
        {
            return _countdownTimes;
        }
        set
        {
            _countdownTimes = value;
        }
    }

    private bool _countdown;
    private float _countdownTimes;

    /// <summary>
    /// Uses activeSelf, so it ignores whether parent objects are active.
    /// </summary>
    public bool isActive
    {
        get { return gameObject.activeSelf; }
    }

    /// <summary>
    /// False whenever the box is hidden, whatever type was last shown.
    /// </summary>
    public bool isActiveByType(NetTipTypeE type)
    {
        if (isActive == false)
            return false;

        return _selectType == type;
    }

    public void ShowTip(string str,bool isColor=false)
    {
        // Plain tips never show the toggle and always ask for one button.
        dialogToggle.gameObject.SetActive(false);
        string _value = str;
        if(isColor)
        {
            // NGUI colour markup: [404040] tints the text, and [-] ends the tint.
            _value = "[404040]" + str + "[-]";
        }
        ShowTipDialog(NetTipTypeE.tip, _value);
    }

    public void ShowTips(NetTipTypeE type,string str,bool isColor=false,bool isShowDoubleBtn=false)
    {
        dialogToggle.gameObject.SetActive(false);
        string _value = str;
        if (isColor)
        {
            _value = "[404040]" + str + "[-]";
        }

        // Only dialog-type boxes show the toggle, and onOKBtClick reads it for that type.
        if (type == NetTipTypeE.dialog)
        {
            dialogToggle.gameObject.SetActive(true);
        }

		// The prefix test uses the raw str, so it still matches when isColor has wrapped _value. A
		// match turns the type into GoToFly, whose OK opens an external page.
		if (str.StartsWith("微信充值已达上限，请使用支付宝或在主界面打开王"))
		{
			type = NetTipTypeE.GoToFly;
		}
        ShowTipDialog(type, _value,isShowDoubleBtn);

    }

	///style 0：百分比解锁
	/// style 1：双倍金币
    public void ShowTips(NetTipTypeE type, string str, bool isColor, bool isShowDoubleBtn,Defines.DoubleStyle style)
    {
        // Same as the overload above, but it carries a style and skips the prefix check.
        dialogToggle.gameObject.SetActive(false);
        string _value = str;
        if (isColor)
        {
            _value = "[404040]" + str + "[-]";
        }

        if(type == NetTipTypeE.dialog)
        {
            dialogToggle.gameObject.SetActive(true);
        }
        ShowTipDialog(type, _value, isShowDoubleBtn,style);

    }

    /// <summary>
    /// Shows a one-button tip whose label Update rewrites each frame. No text is set here, and the
    /// box stays open when the countdown ends.
    /// </summary>
    public void ShowTipDialogTimes(float times)
    {
        dialogToggle.gameObject.SetActive(false);
        _selectType = NetTipTypeE.tip;
        _isShowDoubleBtn = false;
        this.gameObject.SetActive(true);
        _countdownTimes = times;
        _countdown = true;
        // RefreshUI runs unconditionally here, unlike in ShowTipDialog.
        RefreshUI();
    }

    void Update()
    {
        // Format "00" rounds to whole seconds with two digits, e.g. 9.6 shows 10 and 4.2 shows 04.
        // Once the time reaches zero, counting stops and the last text stays.
        if (isActive&& _countdown)
        {
            if (_countdownTimes>0)
            {
                _countdownTimes-= Time.deltaTime;
                string var = Util.LoadStringCsvFromDict(6605);
                string result = string.Format(var, _countdownTimes.ToString("00"));
                SetUILabel = result;
            }
            else
            {
                _countdown = false;
            }
        }
    }

    private void ShowTipDialog(NetTipTypeE type, string str,bool isShowDoubleBtn=false)
    {
        // RefreshUI costs sprite and layout work, so it runs only when the button count changes or
        // the current or new type needs its own layout. Any other type keeps the current layout.
        if (isShowDoubleBtn != _isShowDoubleBtn|| _selectType == NetTipTypeE.unlockDouble || type==NetTipTypeE.unlockDouble || type == NetTipTypeE.openDouble|| type == NetTipTypeE.diamod || type == NetTipTypeE.buyWeapon|| type == NetTipTypeE.dialog)
        {
            _selectType = type;
            _isShowDoubleBtn = isShowDoubleBtn;
            RefreshUI();
        }
        else
        {
            _selectType = type;
        }
        this.gameObject.SetActive(true);
        SetUILabel = str;

    }

    /// style 0：百分比解锁
    /// style 1：双倍金币
    private void ShowTipDialog(NetTipTypeE type, string str, bool isShowDoubleBtn, Defines.DoubleStyle style)
    {
        // Same rule as the overload above, but _style is stored on both branches, so the handlers
        // read the new style even when no refresh runs.
        if (isShowDoubleBtn != _isShowDoubleBtn || _selectType == NetTipTypeE.unlockDouble || type == NetTipTypeE.unlockDouble || type == NetTipTypeE.openDouble || type == NetTipTypeE.diamod || type == NetTipTypeE.buyWeapon || type == NetTipTypeE.dialog)
        {
            _selectType = type;
            _style = style;
            _isShowDoubleBtn = isShowDoubleBtn;
            RefreshUI();
        }
        else
        {
            _selectType = type;
            _style = style;
        }
        // Activated before the text is set, as in the other overload.
        this.gameObject.SetActive(true);
        SetUILabel = str;

    }

    public void CloseTipDialog()
    {
        // Resetting the countdown stops Update from overwriting the next message's label.
        // _selectType is kept.
        _countdownTimes = 0;
        _countdown = false;
        gameObject.SetActive(false);
    }

    private void RefreshUI()
    {
        // unlockDouble always gets two buttons and a left-pivoted label, regardless of
        // _isShowDoubleBtn, and returns before the default layout.
        if (_selectType == NetTipTypeE.unlockDouble)
        {
            _uiLabel.pivot = UIWidget.Pivot.Left;
            AtlasMaster.Instance.AssignSprite(_spriteUI, "double-btn-font-mashangjiesuo1");
            _okUIButton.txtNormalSprite= "double-btn-font-mashangjiesuo1";
            _okUIButton.txtHoverSprite= "double-btn-font-mashangjiesuo2";
            _okUIButton.txtPressedSprite = "double-btn-font-mashangjiesuo2";
            _okUIButton.txtDisabledSprite = "double-btn-font-mashangjiesuo2";
            _okBtn.transform.localPosition = _twoPos;
            _cancelBtn.transform.localPosition = _cancelPos;
            _cancelBtn.SetActive(true);
            return;
        }
        // Every other type shares the default sprites. OK placement and Cancel visibility follow
        // _isShowDoubleBtn only.
        _uiLabel.pivot = UIWidget.Pivot.Center;
        AtlasMaster.Instance.AssignSprite(_spriteUI, "draw-btn-font-queding");
        _okUIButton.txtNormalSprite = "draw-btn-font-queding";
        _okUIButton.txtHoverSprite = "draw-btn-font-queding2";
        _okUIButton.txtPressedSprite = "draw-btn-font-queding2";
        _okUIButton.txtDisabledSprite = "draw-btn-font-queding2";
        _okBtn.transform.localPosition = _isShowDoubleBtn?_twoPos:_onePos;
        _cancelBtn.SetActive(_isShowDoubleBtn);
        _cancelBtn.transform.localPosition = _cancelPos;
    }

    private void onOKBtClick(GameObject obj)
    {
        // Closing first lets a case reopen the box, as the diamond check below does. The switch
        // still reads the kept _selectType.
        CloseTipDialog();
        switch (_selectType)
        {
            // load restarts networking behind a loading screen. login, middle and game return to
            // the load scene, and the last two reset Global first.
            case NetTipTypeE.load:
                LoadingUI.Instance.ShowLoading(0, LoadingTypeE.em_Type_Common);
                NetMgr.GetSingletonPtr().StartNet(netManager.Instance.getUDID());
                break;
            case NetTipTypeE.login:
                SceneMgr.Instance.EnterToLoadSceneAsync();
                break;
            case NetTipTypeE.middle:
            case NetTipTypeE.game:
                Global.Instance.Reset();
                SceneMgr.Instance.EnterToLoadSceneAsync();
                break;
            case NetTipTypeE.tip:
                break;
            case NetTipTypeE.unlockDouble:
                // The discounted price replaces the original when the discount flag is set. With
                // original 50, discount 30 and 40 diamonds, the unlock goes ahead. Without the
                // discount, the box reopens as a two-button diamod tip and returns before the
                // button sound.
                if(_style== Defines.DoubleStyle.ExplodeRate)
                {
                    int _price = DoubleDataMgr.Instance.ExplodeRateOriginalPrice;
                    if (DoubleDataMgr.Instance.HasExplodeRateDiscount)
                    {
                        _price = DoubleDataMgr.Instance.ExplodeRateDiscountPrice;
                    }
                    if(gameInfo.getInstance().UserSelf.DiamondCount< _price)
                    {
                        ShowTipDialog(NetTipTypeE.diamod, Util.LoadStringCsvFromDict(1038),true);
                        return;
                    }
                }

                if (_style == Defines.DoubleStyle.Coin)
                {
                    int _price = DoubleDataMgr.Instance.DoubleCoinOriginalPrice;
                    if (DoubleDataMgr.Instance.HasExplodeRateDiscount)
                    {
                        _price = DoubleDataMgr.Instance.DoubleCoinDiscountPrice;
                    }
                    if (gameInfo.getInstance().UserSelf.DiamondCount < _price)
                    {
                        ShowTipDialog(NetTipTypeE.diamod, Util.LoadStringCsvFromDict(1038), true);
                        return;
                    }
                }
                // Reached only when the diamond check passes or the style is neither ExplodeRate
                // nor Coin.
                NetMgr.GetSingletonPtr().SendUnlockDouble((int)_style,2);
                break;
            case NetTipTypeE.openDouble:
                NetMgr.GetSingletonPtr().SendUseDouble((int)_style, 2);
                break;
            case NetTipTypeE.diamod:
                // The two shop cases differ only in the tab stored in Global before
                // SendReamNameQuenry(3).
                Global.Instance.RealNameType = 3;
                Global.Instance.GlobalEmShopTab = emShopTab.em_Shop_Diamond;//打开商店的钻石界面
                NetMgr.GetSingletonPtr().SendReamNameQuenry(3);
                break;
            case NetTipTypeE.coin:
                Global.Instance.RealNameType = 3;
                Global.Instance.GlobalEmShopTab = emShopTab.em_Shop_Coin;
                NetMgr.GetSingletonPtr().SendReamNameQuenry(3);
                break;
            case NetTipTypeE.buyWeapon:
                break;
            // bindOK resets Global and loads the login scene, passing the loading UI object along.
            case NetTipTypeE.bindOK:
                LoadingUI.Instance.ShowLoading(0, LoadingTypeE.em_Type_Common);
                Global.Instance.Reset();
                SceneMgr.Instance.EnterToLoginSceneAsync(LoadingUI.Instance.gameObject);
                break;
            case NetTipTypeE.dialog:
                // A checked toggle sets IsShowTips, and an unchecked one leaves it unchanged. The
                // chat dialog is sent either way.
                if (dialogToggle.value)
                {
                    Global.Instance.IsShowTips = true;
                }
                ChatDialog.Instance.SendDialog();
                break;
            case NetTipTypeE.VisitorOK:
                MainMenuUI.Instance.ShowNotice();
                break;
            case NetTipTypeE.DelFriend:
                NetMgr.GetSingletonPtr().SendFriendDelete(Global.Instance.mDelFriendId);
                break;
            case NetTipTypeE.ExitGame:
                Application.Quit();
                break;
            case NetTipTypeE.OpenToWeiXin:
                Application.OpenURL("weixin://");
                break;
            case NetTipTypeE.BindNORDETIAGame:
                Panel_BindNORDETIA.Instance.Show();
                break;
            case NetTipTypeE.GoToFly:
                Application.OpenURL("https://pay.example");
                break;

        }
        // Played for every type except the early return on too few diamonds.
        soundManager.Instance.playNormalSound(soundEffectType.NormalButton);
    }

    private void onCancelBtClick(GameObject obj)
    {
        // Cancel only closes the box for these types. Any other type quits the application, e.g. a
        // load tip shown with two buttons.
        if (_selectType == NetTipTypeE.unlockDouble || _selectType == NetTipTypeE.openDouble || _selectType == NetTipTypeE.diamod || _selectType == NetTipTypeE.coin || _selectType == NetTipTypeE.buyWeapon || _selectType == NetTipTypeE.dialog || _selectType ==NetTipTypeE.ExitGame|| _selectType == NetTipTypeE.DelFriend || _selectType == NetTipTypeE.BindNORDETIAGame)
        {
            CloseTipDialog();
        }
        else
        {
            Application.Quit();
        }
    }
}
