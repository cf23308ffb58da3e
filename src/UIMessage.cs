/*
 * Shows the combined chat log in a recycling scroll view, paged from the server. ShowDialog resets
 * and requests the newest page with cursor 0. _allChatRecord appends each page to one accumulated
 * list of date and message entries. OnItemChange fills recycled items by index, and when the last
 * entry shows it arms a request that OnDragFinished sends with the stored cursor. A toggle sends
 * the quick-reply state, and a button opens the quick-reply panel for VIP players.
 */
using System.Collections.Generic;
using net;
using UnityEngine;

public class UIMessage : UIBase
{
    private UIToggle _toggleChoose;
    private LoopScrollView _loopScrollView;
    private UIScrollView _scrollView;
    /// <summary>
    /// Paging cursor. A value of 0 means no page has been shown since Reset.
    /// </summary>
    private long _minChatId;
    /// <summary>
    /// Set by OnItemChange when the last entry becomes visible. OnDragFinished consumes it to
    /// request one more page.
    /// </summary>
    private bool _isUpdateRecord;
    /// <summary>
    /// Set when the server returns an empty page, which stops OnItemChange from arming another
    /// request.
    /// </summary>
    private bool _isUpdateComplete;
    /// <summary>
    /// Receives the list returned by GetNewRankChatBillList, which is _currentRankChatBills itself,
    /// so both fields name the same accumulated list.
    /// </summary>
    private List<string> _newRankChatBills = new List<string>();
    /// <summary>
    /// Accumulated across pages. Each entry is either a date string or custId, name and content
    /// joined by the '\u001F' unit separator.
    /// </summary>
    private List<string> _currentRankChatBills = new List<string>();

    private static UIMessage _instance = null;
    public static UIMessage Instance
    {
        get
        {
            if (_instance == null)
            {
                _instance = Singleton<UIMgr>.Instance.GetPanelComponent("UIMessage") as UIMessage;
            }
            return _instance;
        }
    }

    /// <summary>
    /// LoopScrollView recycles item objects and calls OnItemChange to fill each one.
    /// </summary>
    protected override void V_Init()
    {
        base.V_Init();
        _loopScrollView = Util.Get<LoopScrollView>(transform, "Scroll View/Grid");
        _loopScrollView.Init(false);
        _loopScrollView.SetDelegate(OnItemChange);
        _scrollView = Util.Get<UIScrollView>(transform, "Scroll View");

        GameObject go = transform.Find("BtnClose").gameObject;
        UIEventListener.Get(go).onClick = CloseButtonClick;

        go = transform.Find("Sprite_QuickReply/BtnQuickReply").gameObject;
        UIEventListener.Get(go).onClick = QucikReplyButtonClick;

        _toggleChoose = Util.Get<UIToggle>(transform, "Sprite_QuickReply/ToggleChoose");
        EventDelegate.Add(_toggleChoose.onChange, ToggleChooseClick);
    }

    void Start()
    {
        _toggleChoose.value = gameConfig.ChatData.IsQuickReplyState;
    }

    void OnEnable()
    {
        GameEvent.Instance.Subscribe(AllChatRecordEventArgs.EventId, _allChatRecord);
        GameEvent.Instance.Subscribe(QuickReplyStateEventArgs.EventId, _quickReplyState);
        _scrollView.onDragFinished += OnDragFinished;
    }

    private void OnDragFinished()
    {
        if (_isUpdateRecord)
        {
            _isUpdateRecord = false;
            MileZa.Net.NetMgr.GetSingletonPtr().GetChatRecordByAll(_minChatId);
            LoadingUI.Instance.ShowLoading(10.0f, LoadingTypeE.em_Type_Chat);
        }
    }

    /// <summary>
    /// A first page (cursor 0) fills the items directly. Later pages only give the loop view the
    /// new total, and items are filled as they scroll in through OnItemChange. The last bill's id
    /// becomes the next cursor.
    /// </summary>
    private void _allChatRecord(object sender, GameEventArgs e)
    {
        LoadingUI.Instance.CloseLoading(LoadingTypeE.em_Type_Chat);
        AllChatRecordEventArgs ne = (AllChatRecordEventArgs)e;
        CRankChatBill[] bills = ne.Bills;
        if (bills == null || bills.Length < 1)
        {
            _isUpdateComplete = true;
            return;
        }
        _isUpdateComplete = false;
        _newRankChatBills = GetNewRankChatBillList(bills);
        if (_minChatId == 0)
        {
            ShowChatRecord(_newRankChatBills);
        }
        else
        {
            _loopScrollView.UpdateListItem(_newRankChatBills.Count);
        }
        _minChatId = GetMinChatId(bills);
    }

    /// <summary>
    /// The item's name is its list index and must parse as an int. Split is limited to 3 parts so
    /// content containing the separator stays whole in temp[2]. Showing the last entry arms a page
    /// request unless history is complete.
    /// </summary>
    private void OnItemChange(GameObject go)
    {
        ChatItem item = go.GetComponent<ChatItem>();
        int index = int.Parse(go.name);
        for (int i = 0; i < _newRankChatBills.Count; i++)
        {
            if (i == index)
            {
                string[] temp = _newRankChatBills[i].Split(new char[] { '\u001F' }, 3);
                // Entries with separators are chat lines. The rest are dates.
                if (temp.Length > 1)
                {
                    int custId = int.Parse(temp[0]);
                    string name = temp[1];
                    string content = temp[2];
                    item.SetChatInfo(custId, name, content);
                }
                else
                {
                    item.SetTimeInfo(temp[0]);
                }
            }
        }
        if (index >= _newRankChatBills.Count - 1)
        {
            if (!_isUpdateComplete)
            {
                _isUpdateRecord = true;
            }
        }
    }

    /// <summary>
    /// Fills only as many items as the loop view created. Dragging is disabled when all lines fit.
    /// </summary>
    private void ShowChatRecord(List<string> chatStrList)
    {
        _loopScrollView.UpdateListItem(chatStrList.Count, true);
        List<ChatItem> chatItems = _loopScrollView.GetItemList<ChatItem>();
        int itemCount = 0;
        if (chatStrList.Count < chatItems.Count)
        {
            itemCount = chatStrList.Count;
            _scrollView.disableDragIfFits = true;
        }
        else
        {
            itemCount = chatItems.Count;
            _scrollView.disableDragIfFits = false;
        }
        for (int i = 0; i < itemCount; i++)
        {
            string[] temp = chatStrList[i].Split(new char[] { '\u001F' }, 3);
            if (temp.Length > 1)
            {
                int custId = int.Parse(temp[0]);
                string name = temp[1];
                string content = temp[2];
                chatItems[i].SetChatInfo(custId, name, content);
            }
            else
            {
                chatItems[i].SetTimeInfo(temp[0]);
            }
        }
    }

    /// <summary>
    /// Each bill group adds its date once, then one entry per message. Example: custId 1001, name
    /// Ann and content hi become 1001, Ann and hi joined by the separator.
    /// </summary>
    private List<string> GetNewRankChatBillList(CRankChatBill[] bills)
    {
        for (int i = 0; i < bills.Length; i++)
        {
            if (!_currentRankChatBills.Contains(bills[i].dateStr))
            {
                _currentRankChatBills.Add(bills[i].dateStr);
            }
            CBill[] cbill = bills[i].bill;
            for (int n = 0; n < cbill.Length;n ++ )
            {
                string info = cbill[n].wCustId + "\u001F" + cbill[n].wCustNickName + "\u001F" + cbill[n].content;
                _currentRankChatBills.Add(info);
            } 
        }
        return _currentRankChatBills;
    }

    private long GetMinChatId(CRankChatBill[] bills)
    {
        long id = 0;
        for (int i = 0; i < bills.Length; i++)
        {
            CBill[] cBill = bills[i].bill;
            for (int n = 0; n < cBill.Length; n++)
            {
                id = cBill[n].id;
            }
        }
        return id;
    }

    /// <summary>
    /// Status 2 shows a tip and turns the toggle back off.
    /// </summary>
    private void _quickReplyState(object sender, GameEventArgs e)
    {
        QuickReplyStateEventArgs ne = (QuickReplyStateEventArgs)e;
        if (ne.Status == 2)
        {
            TipDialogUI.Instance.ShowTip("没有正确的自动回复内容");
            _toggleChoose.value = false;
        }
    }

    void OnDisable()
    {
        GameEvent.Instance.Unsubscribe(AllChatRecordEventArgs.EventId, _allChatRecord);
        GameEvent.Instance.Unsubscribe(QuickReplyStateEventArgs.EventId, _quickReplyState);
        _scrollView.onDragFinished -= OnDragFinished;
    }

    public void ShowDialog()
    {
        SetVisible(true);
        Reset();
    }

    /// <summary>
    /// Drops accumulated entries, requests the newest page with cursor 0 and clears the rank-chat
    /// red point.
    /// </summary>
    private void Reset()
    {
        _minChatId = 0;
        _currentRankChatBills.Clear();
        MileZa.Net.NetMgr.GetSingletonPtr().GetChatRecordByAll(_minChatId);
        LoadingUI.Instance.ShowLoading(10.0f, LoadingTypeE.em_Type_Chat);
        Singleton<RedPointMgr>.Instance.updateRedPoint(emRedPointModel.em_RED_POINT_RANKCHAT, false);
    }

    public void HideDialog()
    {
        SetVisible(false);
    }

    #region Button Click Event
    /// <summary>
    /// Sends 1 when the toggle is on and 0 when it is off.
    /// </summary>
    private void ToggleChooseClick()
    {
        soundManager.Instance.playNormalSound(soundEffectType.NormalButton);
        int result = 0;
        if (_toggleChoose.value)
        {
            result = 1;
        }
        MileZa.Net.NetMgr.GetSingletonPtr().SendQuickReplyState(result);
    }

    /// <summary>
    /// Uses the same VIP level 1 gate and tip as sending in UIChat.
    /// </summary>
    private void QucikReplyButtonClick(GameObject go)
    {
        soundManager.Instance.playNormalSound(soundEffectType.NormalButton);
        if (gameInfo.getInstance().UserSelf.VipLevel < 1)
        {
            string info = Util.LoadStringCsvFromDict(6648);
            TipDialogUI.Instance.ShowTip(info, false);
            return;
        }
        UIQuickReply.Instance.ShowDialog();
        HideDialog();
    }

    /// <summary>
    /// Always returns to the rank dialog, whatever opened this panel.
    /// </summary>
    private void CloseButtonClick(GameObject go)
    {
        soundManager.Instance.playNormalSound(soundEffectType.NormalButton);
        RankDialogUI.Instance.ShowDlg();
        HideDialog();
    }
    #endregion
}
