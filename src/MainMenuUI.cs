/*
 * Builds and runs the main-lobby menu. It has a horizontal column of feature buttons cloned from a
 * template, a slide-out row of system buttons, and the lotto, fly and VIP buttons. V_Init fills
 * parallel name and handler lists, clones one column button per name and starts each one hidden.
 * SetColumeButton calls then give the buttons visible slots in call order, and
 * refreshColumeButtonPos turns the slot map into positions. The row menu opens and closes through
 * staggered TweenPosition animations guarded by _showState, and TwEnd ends each transition. Start
 * runs after initialization to place the VIP button and apply channel checks, and a static flag
 * makes the notice appear once until the out button resets it.
 */
using System;
using System.Collections.Generic;
using System.Text;
using UnityEngine;

public class MainMenuUI : UIBase
{
    /// <summary>
    /// Parent of the cloned feature buttons; it must have a direct child named "Button", which
    /// serves as the clone template.
    /// </summary>
    private GameObject _columnMenu;

    /// <summary>
    /// Holds pre-placed row buttons named "Button_" plus each row name; it starts inactive and is
    /// toggled by the menu button.
    /// </summary>
    private GameObject _rowMenu;

    private GameObject _ButtonLotto;

    private GameObject _ButtonFly;

    /// <summary>
    /// The cloned "Duihuanma" column button, looked up in Start so the VIP button can take its
    /// place on screen.
    /// </summary>
    private GameObject BtnDuihuanMa;

    private UIButton m_VipBtn;

    private GameObject m_MailRedPoint;

    /// <summary>
    /// Exposes the static _isShowNotice flag; because the field is static, every instance sees the
    /// same value and it survives scene reloads.
    /// </summary>
    public bool Get_isShowNotice
    {
        get { return _isShowNotice; }
        set
        {
            if (_isShowNotice != value)
            {
                _isShowNotice = value;
            }
        }
    }

    /// <summary>
    /// X position of slot 0 in the column; each later slot sits 125 units further left, as computed
    /// in refreshColumeButtonPos.
    /// </summary>
    private int _columeX = -200;

    /// <summary>
    /// Y position the first row button tweens to; row button i ends at _rowY + 110 * i.
    /// </summary>
    private int _rowY = 195;

    /// <summary>
    /// Scratch builder shared by every name-building step; each use resets it with Length = 0
    /// before appending.
    /// </summary>
    private StringBuilder _sb = new StringBuilder();

    /// <summary>
    /// Column names in the same order as _columeActions and as the MainMenuColume values that
    /// SetColumeButton uses to index them.
    /// </summary>
    private List<string> _columeNames;

    private List<UIEventListener.VoidDelegate> _columeActions;

    /// <summary>
    /// Maps each column name to its visible slot, where -1 means hidden; slots of visible buttons
    /// run 0, 1, 2… with no gaps when changed only through SetColumnButtonIndex.
    /// </summary>
    private Dictionary<string, int> _showColumeDic;

    private List<string> _rowNames;

    /// <summary>
    /// Row click handlers, matched by position with _rowNames.
    /// </summary>
    private List<UIEventListener.VoidDelegate> _rowActions;

    //current show state of menu row
    private int _showState;

    private static MainMenuUI _Instance;

    public static MainMenuUI Instance
    {
        get
        {
            if (_Instance == null)
            {
                // The object at "Camera/MainMenuUI" under the UI root must exist; when it has no
                // MainMenuUI, the component is added and then read back.
                if (SceneMgr.Instance.UIRoot.transform.Find("Camera/MainMenuUI"))
                {
                    _Instance =
                        SceneMgr.Instance.UIRoot.transform.Find("Camera/MainMenuUI").GetComponent<MainMenuUI>();
                }
                if (_Instance == null)
                {
                    SceneMgr.Instance.UIRoot.transform.Find("Camera/MainMenuUI").gameObject.AddComponent<MainMenuUI>();
                    _Instance =
                        SceneMgr.Instance.UIRoot.transform.Find("Camera/MainMenuUI").GetComponent<MainMenuUI>();
                }
            }
            return _Instance;
        }
    }

    /// <summary>
    /// Order matters here: the name and action lists must be filled before the clone loop indexes
    /// them, and every name gets a -1 slot before SetColumeButton assigns visible slots.
    /// </summary>
    protected override void V_Init()
    {
        base.V_Init();
        //colume button sprite name
        this._columeNames = new List<string>
        {
            "Mail",
            "Task",
            "Top",
            "exchange",
            "bank",
            "Bag",
            "Recharge",
            "Bind",
            "Duihuanma"
        };

        this._showColumeDic = new Dictionary<string, int>();

        //row button sprite name
        this._rowNames = new List<string>
        {
            "Out",
            "Help",
            "Set",
            "Service",
            "Notice"
        };

        // ShowNotice runs from a 0.01 s timer instead of inline, so it fires after V_Init returns;
        // it shows the notice only while the static flag is still true.
        UnityTimer.Start(this, 0.01f, () => { ShowNotice(); });

        // Position i here must match _columeNames[i], since the clone loop pairs them by index.
        this._columeActions = new List<UIEventListener.VoidDelegate>
        {
            this.onMailButtonClick,
            this.onTaskButtonClick,
            this.onTopButtonClick,
            this.onExchangeGoodButtonClick,
            this.onBankButtonClick,
            this.onBagButtonClick, this.onRechargeButtonClick, this.onBindButtonClick, this.onRedeemCodeBtClick
        };
        this._rowActions = new List<UIEventListener.VoidDelegate>
        {
            this.onOutButtonClick,
            this.onHelpButtonClick,
            this.onSetButtonClick,
            this.onServiceButtonClick,
            this.onNoticeButtonClick
        };

        GameObject go = null;
        // Menu_Column, Menu_Row, Button_Lotto, Button, VipBtn and Button_Menu must all be direct
        // children, or the .gameObject access on a null Find result throws.
        this._columnMenu = base.transform.Find("Menu_Column").gameObject;
        this._rowMenu = base.transform.Find("Menu_Row").gameObject;

        _ButtonLotto = base.transform.Find("Button_Lotto").gameObject;
        UIEventListener.Get(_ButtonLotto).onClick = OnLotto;

        _ButtonFly = base.transform.Find("Button").gameObject;
        UIEventListener.Get(_ButtonFly).onClick = OnFly;

        //show column menu default
        this._columnMenu.SetActive(true);
        // The row menu starts hidden, so the first menu click takes the "show" branch in
        // onMeunButtonClick.
        this._rowMenu.SetActive(false);

        this.m_VipBtn = base.transform.Find("VipBtn").GetComponent<UIButton>();
        UIEventListener.Get(this.m_VipBtn.gameObject).onClick = OnVip;

        go = base.transform.Find("Button_Menu").gameObject;
        // On iPhone X the column menu, row menu and menu button are all shifted 34 units left.
        if (Singleton<IosMethdMgr>.Instance.GetIsIPoneX())
        {
            this._columnMenu.transform.localPosition = this._columnMenu.transform.localPosition - new Vector3(34, 0, 0);
            this._rowMenu.transform.localPosition = this._rowMenu.transform.localPosition - new Vector3(34, 0, 0);
            go.transform.localPosition = go.transform.localPosition - new Vector3(34, 0, 0);
        }
        UIEventListener.Get(go).onClick = this.onMeunButtonClick;

        //create colume menu button
        go = this._columnMenu.transform.Find("Button").gameObject;
        // The template itself stays hidden; only its clones are ever shown.
        go.SetActive(false);
        for (int i = 0; i < this._columeNames.Count; ++i)
        {
            GameObject btn = GameObject.Instantiate(go);
            // Clones are parented next to the template, so refreshColumeButtonPos can later find
            // them as "Button_" plus the name under _columnMenu.
            btn.transform.parent = go.transform.parent;
            btn.transform.localPosition = go.transform.localPosition;
            btn.transform.localScale = go.transform.localScale;
            this._sb.Length = 0;
            this._sb.Append("Button_");
            this._sb.Append(this._columeNames[i]);
            btn.name = this._sb.ToString();

            // Only the Mail and Top clones are registered with the red-point manager.
            if (btn.name == "Button_Mail")
            {
                Singleton<RedPointMgr>.Instance.RegisterModel(emRedPointModel.em_RED_POINT_MAIL, btn);
            }
            if (btn.name == "Button_Top")
            {
                Singleton<RedPointMgr>.Instance.RegisterModel(emRedPointModel.em_RED_POINT_RANKCHAT, btn);
            }

            m_MailRedPoint = this.transform.Find("Menu_Column/Button_Mail/Sprite_RedPoint").gameObject;
            this._sb.Length = 0;
            this._sb.Append(this._columeNames[i]);
            this._sb.Append("-01");
            // Normal and hover use "<name>-01" and pressed uses "<name>-02"; for example, Mail
            // gets "Mail-01" and "Mail-02".
            Singleton<AtlasMaster>.Instance.AssignSprite(btn.GetComponent<UISprite>(), this._sb.ToString(), false);
            UIButton b = btn.GetComponent<UIButton>();
            b.normalSprite = this._sb.ToString();
            b.hoverSprite = this._sb.ToString();
            this._sb.Length = 0;
            this._sb.Append(this._columeNames[i]);
            this._sb.Append("-02");
            b.pressedSprite = this._sb.ToString();
            UIEventListener.Get(btn).onClick = this._columeActions[i];
            btn.SetActive(false);
            // Add throws if _columeNames has a duplicate name.
            this._showColumeDic.Add(this._columeNames[i], -1);
        }
        // Every slot is still -1 at this point, so this pass hides every clone.
        this.refreshColumeButtonPos();
        //create row menu button
        for (int i = 0; i < this._rowNames.Count; ++i)
        {
            this._sb.Length = 0;
            this._sb.Append("Button_");
            this._sb.Append(this._rowNames[i]);
            // Row buttons are not cloned: each "Button_" plus row name must already exist under
            // Menu_Row.
            go = this._rowMenu.transform.Find(this._sb.ToString()).gameObject;
            UIEventListener.Get(go).onClick = this._rowActions[i];
            TweenPosition tp = go.GetComponent<TweenPosition>();
            tp.from = new Vector3(go.transform.localPosition.x, 60);
            // Each row button slides from y 60 to its own height: i = 0 ends at 195, i = 1 at 305
            // and i = 4 at 635, with durations 0.05 s, 0.1 s … 0.25 s.
            tp.to = new Vector3(go.transform.localPosition.x, this._rowY + 110 * i);
            tp.duration = 0.05f * (i + 1);
        }
        if (Global.Instance.ANDROIDUISHOW)
        {
            if (LocalDataMgr.CLIENT_SRC_TYPE != "a76" && LocalDataMgr.CLIENT_SRC_TYPE != "a77" &&
                LocalDataMgr.CLIENT_SRC_TYPE != "a78" && LocalDataMgr.CLIENT_SRC_TYPE != "a79")
            {
                // Visible slots follow call order; for example, ExchangeGood, RedeemCode and Bank
                // take slots 0, 1 and 2 in this branch.
                this.SetColumeButton(MainMenuColume.ExchangeGood);
                this.SetColumeButton(MainMenuColume.RedeemCode);
                this.SetColumeButton(MainMenuColume.Bank);

                if (Global.Instance.ShowRank == 1)
                {
                    this.SetColumeButton(MainMenuColume.Top);
                }
            }
            else
            {
                this.SetColumeButton(MainMenuColume.RedeemCode);
            }
            if (Global.Instance.ShowMsg == 1)
                this.SetColumeButton(MainMenuColume.Mail);

            this.SetColumeButton(MainMenuColume.Bag);

            if (gameInfo.getInstance().UserIsBind != 1)
            {
                this.SetColumeButton(MainMenuColume.Bind);
            }
        }
        else
        {
            // Trace for this branch with ShowMsg = 1 and another source type: Top 0, RedeemCode 1,
            // ExchangeGood 2, Mail 3, Bag 4, and Recharge then takes 5 at x = -200 - 125 * 5 =
            // -825.
            this.SetColumeButton(MainMenuColume.Top);
            this.SetColumeButton(MainMenuColume.RedeemCode);
            if (LocalDataMgr.CLIENT_SRC_TYPE != "a106")
            {
                this.SetColumeButton(MainMenuColume.ExchangeGood);
            }
            if (Global.Instance.ShowMsg == 1)
                this.SetColumeButton(MainMenuColume.Mail);

            this.SetColumeButton(MainMenuColume.Bag);
        }
        // Recharge is added last in both branches, so within V_Init it always takes the highest
        // slot, the one farthest left.
        this.SetColumeButton(MainMenuColume.Recharge);
    }

    /// <summary>
    /// V_Init runs here only when the base initialization flag is still unset.
    /// </summary>
    void Start()
    {
        if (!bInit)
        {
            V_Init();
        }
        // ShowLotto is passed as the index, so the fly button starts visible only when ShowLotto
        // equals 1.
        ShowOrHideLotto(Global.Instance.ShowLotto);

        BtnDuihuanMa = _columnMenu.transform.Find("Button_Duihuanma").gameObject;
        // The VIP button takes the Duihuanma button's world position, then moves 7 units down in
        // local space.
        m_VipBtn.transform.position = BtnDuihuanMa.transform.position;
        m_VipBtn.transform.localPosition = m_VipBtn.transform.localPosition - new Vector3(0, 7, 0);
        m_VipBtn.gameObject.SetActive(true);
        // Only hidden here; a later refreshColumeButtonPos shows it again if its slot is not
        // negative.
        BtnDuihuanMa.gameObject.SetActive(false);

        if (Global.Instance.ANDROIDUISHOW)
        {
            if (LocalDataMgr.CLIENT_SRC_TYPE == "a53")
            {
                _columnMenu.transform.Find("Button_Recharge").gameObject.SetActive(false);//53渠道下隐藏充值按钮
                // Reached only for source type "a53" on the Android layout.
                _showIdentity();

            }
        }
    }


    private void OnLotto(GameObject go)
    {
        MileZa.Net.NetMgr.GetSingletonPtr().SendVoviChannel(2,string.Empty);
        soundManager.Instance.playNormalSound(soundEffectType.NormalButton);
    }

    private void OnFly(GameObject go)
    {
        panel_Fly.Instance.Show();
        soundManager.Instance.playNormalSound(soundEffectType.NormalButton);
    }

    private void OnVip(GameObject go)
    {
        soundManager.Instance.playNormalSound(soundEffectType.NormalButton);
        VipPanel.Instance.Show();
    }

    /// <summary>
    /// Escape first closes an open web view; only when none is open, and no load is running, does
    /// it act like the out button.
    /// </summary>
    void Update()
    {
        //escape exit game
        if (Input.GetKeyDown(KeyCode.Escape))
        {
            if (Global.Instance.mNeedCloseUrl)
            {
                Jing.ULiteWebView.ULiteWebView.Ins.Close();
                Global.Instance.mNeedCloseUrl = false;
                // Returning here makes one Escape press close only the web view.
                return;
            }
            if (!LoadingUI.Instance.IsLoading)
            {
                this.onOutButtonClick(null);
            }
        }
    }

    /// <summary>
    /// Starts true so the first ShowNotice call shows the notice; it is static, so it is not reset
    /// when the lobby reloads.
    /// </summary>
    private static bool _isShowNotice = true;

    public void ShowNotice()
    {
        // Shows the notice only while the flag is true, then clears it so later calls hide it.
        UINotice.Instance.gameObject.SetActive(_isShowNotice);
        _isShowNotice = false;
    }

    public void SetColumeButton(MainMenuColume colume, int index = 100)
    {
        // The enum's GetHashCode is used as the position in _columeNames, so each MainMenuColume
        // value must line up with its name's position. The default index 100 means "append after
        // the last visible slot".
        this.SetColumnButtonIndex(this._columeNames[colume.GetHashCode()], index);
    }

    /// <summary>
    /// Moves buttonName to a new slot and shifts the others so slots stay contiguous. Index -1
    /// hides it and closes the gap; showing from -1 opens a gap at index. Moving up shifts [index,
    /// old) by +1, moving down shifts (old, index] by -1. Unknown names and unchanged slots do
    /// nothing.
    /// </summary>
    private void SetColumnButtonIndex(string buttonName, int index)
    {
        // Ends as the largest slot present, including this button's own old slot.
        int lastIndex = -1;
        if (this._showColumeDic.ContainsKey(buttonName) &&
            this._showColumeDic[buttonName] != index)
        {
            int oldIndex = this._showColumeDic[buttonName];
            Dictionary<string, int> otherButtonDic = new Dictionary<string, int>();
            foreach (KeyValuePair<string, int> pair in this._showColumeDic)
            {
                if (index == -1)
                {
                    // Hide: buttons after the removed slot move one step toward slot 0; for
                    // example, hiding slot 1 of 0..3 turns 2 and 3 into 1 and 2.
                    if (pair.Value > oldIndex)
                    {
                        otherButtonDic.Add(pair.Key, pair.Value - 1);
                    }
                }
                else if (oldIndex == -1)
                {
                    // Show from hidden: buttons at or after the target move one step further out
                    // to make room.
                    if (pair.Value >= index)
                    {
                        otherButtonDic.Add(pair.Key, pair.Value + 1);
                    }
                }
                else if (oldIndex > index)
                {
                    if (pair.Value >= index && pair.Value < oldIndex)
                    {
                        otherButtonDic.Add(pair.Key, pair.Value + 1);
                    }
                }
                else if (oldIndex < index)
                {
                    if (pair.Value > oldIndex && pair.Value <= index)
                    {
                        otherButtonDic.Add(pair.Key, pair.Value - 1);
                    }
                }
                if (pair.Value > lastIndex)
                {
                    lastIndex = pair.Value;
                }
            }

            // Shifts are applied after enumeration ends, so the first loop never writes to the
            // dictionary it is reading.
            foreach (KeyValuePair<string, int> pair in otherButtonDic)
            {
                this._showColumeDic[pair.Key] = pair.Value;
            }
            // Out-of-range targets are clamped to the end. With slots 0..2 filled, showing a
            // hidden button at 100 gives 3, while moving a visible one there gives 2, because its
            // own slot was freed.
            if (index > lastIndex)
            {
                if (oldIndex == -1)
                {
                    index = lastIndex + 1;
                }
                else
                {
                    index = lastIndex;
                }
            }
            this._showColumeDic[buttonName] = index;
            this.refreshColumeButtonPos();
        }
    }

    /// <summary>
    /// Applies the whole slot map: a negative slot hides the button, and any other slot activates
    /// it and places it in the row.
    /// </summary>
    private void refreshColumeButtonPos()
    {
        foreach (KeyValuePair<string, int> pair in this._showColumeDic)
        {
            this._sb.Length = 0;
            this._sb.Append("Button_");
            this._sb.Append(pair.Key);
            GameObject btn = this._columnMenu.transform.Find(this._sb.ToString()).gameObject;
            if (pair.Value < 0)
            {
                btn.SetActive(false);
            }
            else
            {
                btn.SetActive(true);
                // x = -200 - 125 * slot at y 65; for example, slot 0 sits at -200 and slot 2 at
                // -450.
                btn.transform.localPosition = new Vector3((this._columeX - 125 * pair.Value), 65f);
            }
        }
    }

    /// <summary>
    /// _showState is 0 when idle, 1 while hiding and 2 while showing; clicks made during a tween
    /// are ignored until TwEnd sets it back to 0.
    /// </summary>
    private void onMeunButtonClick(GameObject obj)
    {
        soundManager.Instance.playNormalSound(soundEffectType.NormalButton);
        if (this._showState > 0)
        {
            return;
        }
        if (this._rowMenu.activeSelf)
        {
            //hide
            this._showState = 1;
        }
        else
        {
            //show
            this._showState = 2;
            // The row menu must be active before the tweens play forward, otherwise they would
            // animate hidden objects.
            this._rowMenu.SetActive(true);
        }
        // Fly and lotto appear while the row closes (state 1) and hide while it opens (state 2).
        this.ShowOrHideLotto(this._showState);
        TweenPosition tp = null;
        for (int i = 0; i < this._rowNames.Count; ++i)
        {
            this._sb.Length = 0;
            this._sb.Append("Button_");
            this._sb.Append(this._rowNames[i]);
            tp = this._rowMenu.transform.Find(this._sb.ToString()).gameObject.GetComponent<TweenPosition>();

            // Only the last button gets the callback; it has the longest duration, so TwEnd runs
            // after every row tween has finished.
            if (i >= this._rowNames.Count - 1)
                tp.SetOnFinished(TwEnd);

            if (this._showState == 1)
            {
                tp.PlayReverse();

            }
            else
            {
                tp.PlayForward();
            }
        }
    }

    private void TwEnd()
    {

        // The row menu is deactivated only after a hide, once the reverse tweens are done.
        this._rowMenu.SetActive(!(this._showState == 1));
        var btn = this.transform.Find("Button_Menu").gameObject.GetComponent<UIButton>();
        if (this._rowMenu.activeSelf)
        {
            // The menu button's resting sprite becomes its pressed look while the row is open and
            // its hover look while closed.
            btn.normalSprite = btn.pressedSprite;
        }
        else
        {
            btn.normalSprite = btn.hoverSprite;
        }
        this._showState = 0;
    }

    //隐藏乐透
    private void ShowOrHideLotto(int index)
    {
        // Lotto shows only when ShowLotto is non-zero and the source type is a76–a79, and then
        // only for index 1; fly follows index alone.
        if (Global.Instance.ShowLotto == 0)
        {
            _ButtonLotto.SetActive(false);
        }
        else if (LocalDataMgr.CLIENT_SRC_TYPE == "a76" || LocalDataMgr.CLIENT_SRC_TYPE == "a77" ||
                 LocalDataMgr.CLIENT_SRC_TYPE == "a78" || LocalDataMgr.CLIENT_SRC_TYPE == "a79")
        {
            _ButtonLotto.SetActive(index == 1);
        }
        else
        {
            _ButtonLotto.SetActive(false);
        }
        _ButtonFly.SetActive(index == 1);
    }

    private void onMailButtonClick(GameObject obj)
    {
        MailUI.Instance.Show();
        soundManager.Instance.playNormalSound(soundEffectType.NormalButton);
    }

    private void onTaskButtonClick(GameObject obj)
    {
        soundManager.Instance.playNormalSound(soundEffectType.NormalButton);
    }

    private void onTopButtonClick(GameObject obj)
    {
        RankDialogUI.Instance.ShowDlg();
        soundManager.Instance.playNormalSound(soundEffectType.NormalButton);
    }

    private void onExchangeGoodButtonClick(GameObject obj)
    {
        ExchangeCenterUI.Instance.Show();
        soundManager.Instance.playNormalSound(soundEffectType.NormalButton);
    }

    private void onBankButtonClick(GameObject obj)
    {
        // A NORDETIAGameId of 0 means no platform account is linked yet, so the tip is shown instead of
        // the bank.
        if (gameInfo.getInstance().NORDETIAGameId == 0)
        {
            string str = "请先绑定您的集结号账号！";

            TipDialogUI.Instance.ShowTips(NetTipTypeE.BindNORDETIAGame, str);

            return;
        }

        // RealNameType is set to the same value sent in the query: 1 for bank here and 3 for
        // recharge below.
        Global.Instance.RealNameType = 1;

        MileZa.Net.NetMgr.GetSingletonPtr().SendReamNameQuenry(1);
        soundManager.Instance.playNormalSound(soundEffectType.NormalButton);
    }

    private void onBagButtonClick(GameObject obj)
    {
        BagDialogUI.Instance.ShowDlg();
        soundManager.Instance.playNormalSound(soundEffectType.NormalButton);
    }

    private void onRechargeButtonClick(GameObject obj)
    {
        // Same unlinked-account tip as the bank button.
        if (gameInfo.getInstance().NORDETIAGameId == 0)
        {
            string str = "请先绑定您的集结号账号！";

            TipDialogUI.Instance.ShowTips(NetTipTypeE.BindNORDETIAGame, str);

            return;
        }

        Global.Instance.RealNameType = 3;
        // Selects the coin shop tab before the query is sent.
        Global.Instance.GlobalEmShopTab = emShopTab.em_Shop_Coin;

        MileZa.Net.NetMgr.GetSingletonPtr().SendReamNameQuenry(3);

        soundManager.Instance.playNormalSound(soundEffectType.NormalButton);
    }

    private void onBindButtonClick(GameObject obj)
    {
        Panel_BindNORDETIA.Instance.Show();

        soundManager.Instance.playNormalSound(soundEffectType.NormalButton);
    }


    private void onRedeemCodeBtClick(GameObject obj)
    {
        Panel_RedeemCode.Instance.Show();

        soundManager.Instance.playNormalSound(soundEffectType.NormalButton);
    }

    private void onOutButtonClick(GameObject obj)
    {
        soundManager.Instance.playNormalSound(soundEffectType.NormalButton);
        // Global state is reset before the login scene loads.
        Global.Instance.Reset();
        // Re-arms the notice so it shows again on the next lobby entry.
        _isShowNotice = true;
        LoadingUI.Instance.ShowLoading(0, LoadingTypeE.em_Type_Common);
        SceneMgr.Instance.EnterToLoginSceneAsync(LoadingUI.Instance.gameObject, 5);
    }

    private void onHelpButtonClick(GameObject obj)
    {
        InstructDialogUI.Instance.ShowDlg();
        soundManager.Instance.playNormalSound(soundEffectType.NormalButton);
    }

    private void onSetButtonClick(GameObject obj)
    {
        SetDialogUI.Instance.ShowDlg();
        soundManager.Instance.playNormalSound(soundEffectType.NormalButton);
    }

    private void onServiceButtonClick(GameObject obj)
    {
        ShowOfficai();
        soundManager.Instance.playNormalSound(soundEffectType.NormalButton);
    }

    private void onNoticeButtonClick(GameObject obj)
    {
        UINotice.Instance.gameObject.SetActive(true);
        soundManager.Instance.playNormalSound(soundEffectType.NormalButton);
    }


    private void _showIdentity()
    {
        // The real-name panel is shown only when no "IdentityCard" key is saved in PlayerPrefs.
        if (!PlayerPrefs.HasKey("IdentityCard"))
        {
            GameObject go = Resources.Load("Res/UIPrefab/Panel_RealName") as GameObject;
            // The panel is added as a sibling of this menu under the same parent.
            go = NGUITools.AddChild(this.transform.parent.gameObject, go);
            go.SetActive(true);
            Panel_RealNameSystem _panel = go.GetComponent<Panel_RealNameSystem>();
            _panel.Show();
        }
    }

    private List<IosPendingOrder> localList = new List<IosPendingOrder>();

    public void handleIosOrder()
    {
        // Replaced on each call with the orders stored locally; if none are stored, nothing is
        // sent and no loading screen appears.
        localList = LocalDataMgr.GetInstance().GetIosPendingOrders();
        if (localList.Count > 0)
        {
            foreach (var model in localList)
            {
                net.CIosPayInfo iosReceipt = new net.CIosPayInfo();
                iosReceipt.uuid = model.uid;
                iosReceipt.userId = model.userId;
                iosReceipt.receipt = model.receipt;
                // Each stored receipt is resent with its uid and user id.
                MileZa.Net.NetMgr.GetSingletonPtr().SendIosPayInfo(iosReceipt, 1);
            }
            // A single loading screen with the standard timeout covers all resent orders.
            LoadingUI.Instance.ShowLoading(Global.LoadingTipOutTime, LoadingTypeE.em_Type_Common);
        }
    }

    private void ShowOfficai()
    {
        // A new panel instance is loaded on every service click.
        GameObject tempPanle =
            Singleton<HawkResource>.Instance.LoadPrefab("Res/UIPrefab/OfficialAccountsPanel", false,
                true);
        // SetParent keeps the world transform, so local position and scale are reset afterward to
        // fit it under the new parent.
        tempPanle.transform.SetParent(transform.parent);
        tempPanle.transform.localPosition = Vector3.zero;
        tempPanle.transform.localScale = Vector3.one;
        OfficialAccountsPanel panel = tempPanle.GetComponent<OfficialAccountsPanel>();
        if (panel == null)
        {
            // The component is added when the prefab lacks it, so Show always has a target.
            panel = tempPanle.AddComponent<OfficialAccountsPanel>();
        }
        panel.Show();
    }

    //红点
    private void OnEnable()
    {
        // The subscription lasts only while enabled; OnDisable removes it, so a disabled menu gets
        // no mail events.
        GameEvent.Instance.Subscribe(MailRedPointEventArgs.EventId, ShowMailPoint); //邮件
    }

    private void OnDisable()
    {
        GameEvent.Instance.Unsubscribe(MailRedPointEventArgs.EventId, ShowMailPoint);
    }

    //显示邮件红点
    private void ShowMailPoint(object sender, GameEventArgs e)
    {
        // A RedPoint of 1 turns the mail red point on; any other value turns it off.
        MailRedPointEventArgs _e = (MailRedPointEventArgs) e;
        if (_e.RedPoint == 1)
        {
            Singleton<RedPointMgr>.Instance.updateRedPoint(emRedPointModel.em_RED_POINT_MAIL, true);
        }
        else
        {
            Singleton<RedPointMgr>.Instance.updateRedPoint(emRedPointModel.em_RED_POINT_MAIL, false);
        }
        
    }

    
#region IOS三方游戏
    //三方游戏WebView
    public void SetWebViewScene(string url)
    {
        // Width / height ratio; for example, 2436 × 1125 gives about 2.17, which takes the -200
        // layout, while 1920 × 1080 gives about 1.78.
        float curScreenBilili = (float)Screen.width / Screen.height;
        // Lets the page close the view through a "CloseWebView" JS call.
        Jing.ULiteWebView.ULiteWebView.Ins.RegistJsInterfaceAction("CloseWebView", CloseWebView);
        if (curScreenBilili > 1.97f)
        {
            Jing.ULiteWebView.ULiteWebView.Ins.Show(0, 0, 0, -200);
        }
        else
        {
            Jing.ULiteWebView.ULiteWebView.Ins.Show(0, 0, 0, 0);
        }
        Jing.ULiteWebView.ULiteWebView.Ins.LoadUrl(url);
        // Marks the view as open so Escape in Update closes it first.
        Global.Instance.mNeedCloseUrl = true;
    }
    public void CloseWebView(string info)
    {
        // Unregisters the same callback added in SetWebViewScene before closing the view.
        Jing.ULiteWebView.ULiteWebView.Ins.UnregistJsInterfaceAction("CloseWebView", CloseWebView);
        Jing.ULiteWebView.ULiteWebView.Ins.Close();
    }

#endregion
}
