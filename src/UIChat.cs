/*
 * Runs a one-to-one chat panel. ShowDialog picks a partner and either redraws that partner's
 * cached lines or clears state and asks the server for the first page of history. GameEvent
 * handlers receive history pages, live messages and confirmations of the player's own sends.
 * UpdateChatInfo turns each message into one or more NGUI-colored lines in _chatContentList.
 * ShowContent redraws those lines, snapshots them into _saveList and caches a copy per partner id.
 * Scrolling to the far end requests older pages, using the id stored in _minChatIdByCustId as the
 * cursor.
 */
using System.Collections.Generic;
using net;
using UnityEngine;

public class UIChat : UIBase
{
    private UIInput _inputContent;
    private UISprite _spriteHeadIcon;
    private UILabel _labelName;
    private UILabel _labelMail;
    private localTextList _chatContentText;
    private BoxCollider _btnSendBoxCollider;
    /// <summary>
    /// Formatted display lines for the current partner, rebuilt into the text list by ShowContent.
    /// </summary>
    private readonly List<string> _chatContentList = new List<string>();
    /// <summary>
    /// Seconds the send button's collider stays disabled after a send; passed to Invoke.
    /// </summary>
    private readonly float _chickInterval = 2.0f;
    private int _playerCustId;
    private string _playerName;
    /// <summary>
    /// Date of the current line group. A date line is added only when a non-empty chatDateStr
    /// differs from it.
    /// </summary>
    private string _currentChatTime = string.Empty;
    private long _minChatId;
    private gameConfig.ChatOpenType _openType;
    /// <summary>
    /// Per-partner copy of the display lines, so reopening a partner skips the server request.
    /// </summary>
    private Dictionary<int, List<string>> _chatRecordByCustId = new Dictionary<int, List<string>>();
    /// <summary>
    /// Per-partner paging cursor. A stored 0 tells _playerChatRecord that the incoming page is the
    /// first one.
    /// </summary>
    private Dictionary<int, long> _minChatIdByCustId = new Dictionary<int, long>();
    /// <summary>
    /// Cleared when the server returns an empty page, which stops TextListOnDrag from requesting
    /// more.
    /// </summary>
    private bool isCanRequestRecord = true;
    /// <summary>
    /// Snapshot of the lines shown before the latest redraw. AddNewChatRecond appends it after an
    /// older page, and ShowContent uses its size to keep the scroll position.
    /// </summary>
    private List<string> _saveList = new List<string>();
    private static UIChat _instance = null;
    /// <summary>
    /// Resolved lazily through UIMgr, which may instantiate the panel prefab and runs its Init.
    /// </summary>
    public static UIChat Instance
    {
        get
        {
            if (_instance == null)
            {
                _instance = Singleton<UIMgr>.Instance.GetPanelComponent("UIChat") as UIChat;
            }
            return _instance;
        }
    }

    protected override void V_Init()
    {
        base.V_Init();
        _inputContent = Util.Get<UIInput>(transform, "InputContent");
        _spriteHeadIcon = Util.Get<UISprite>(transform, "PlayerInfo/Sprite_circle/headIcon");
        _labelName = Util.Get<UILabel>(transform, "PlayerInfo/Sprite_name/Label_name");
        _labelMail = Util.Get<UILabel>(transform, "PlayerInfo/Label_mail");
        _chatContentText = Util.Get<localTextList>(transform, "ChatLabel");
        _btnSendBoxCollider = Util.Get<BoxCollider>(transform, "BtnSend");

        GameObject go = transform.Find("BtnClose").gameObject;
        UIEventListener.Get(go).onClick = CloseButtonClick;

        go = transform.Find("BtnSend").gameObject;
        UIEventListener.Get(go).onClick = SendButtonClick;
        _chatContentText.onDrag = TextListOnDrag;
    }

    /// <summary>
    /// The header shows the id with an m prefix, so custId 1001 gives m1001. A cached partner is
    /// redrawn locally. Otherwise state is reset and a 0 cursor is stored, so the reply is handled
    /// as the first page. The loading overlay opened here is closed by _playerChatRecord.
    /// </summary>
    public void ShowDialog(int custId, string icon, string name, gameConfig.ChatOpenType openType)
    {
        SetVisible(true);
        Singleton<AtlasMaster>.Instance.AssignSprite(_spriteHeadIcon, "avatar" + icon);
        _labelName.text = name;
        _labelMail.text = string.Format("邮箱ID:m{0}", custId);
        _playerCustId = custId;
        _playerName = name;
        _openType = openType;
        // Re-enables paging for the new partner, since a previous partner may have reached the end
        // of its history.
        isCanRequestRecord = true;
        if (!_chatRecordByCustId.ContainsKey(custId))
        {
            Reset();
            if (!_minChatIdByCustId.ContainsKey(custId))
            {
                _minChatIdByCustId.Add(custId, _minChatId);
            }
            MileZa.Net.NetMgr.GetSingletonPtr().GetChatRecordByPlayer(custId, _minChatId);
            LoadingUI.Instance.ShowLoading(10.0f, LoadingTypeE.em_Type_Chat);
        }
        else
        {
            ShowChatRecords(_chatRecordByCustId[custId]);
        }
    }

    private void Reset()
    {
        _chatContentList.Clear();
        _chatContentText.Clear();
        _currentChatTime = string.Empty;
        _minChatId = 0;
    }

    void Start()
    {
        // This is subscribed in Start and removed only in OnDestroy, so live messages are handled
        // even while the panel is hidden. The record and self-send events are tied to OnEnable and
        // OnDisable instead.
        GameEvent.Instance.Subscribe(PlayerChatContentEventArgs.EventId, _playerChatContent);
    }

    void OnEnable()
    {
        GameEvent.Instance.Subscribe(PlayerChatRecordEventArgs.EventId, _playerChatRecord);
        GameEvent.Instance.Subscribe(SelfChatContentEventArgs.EventId, _selfChatContent);
    }

    /// <summary>
    /// Handles a history page. An empty page marks the end of history. A stored cursor of 0 means a
    /// first page, which is drawn and scrolled to the newest line; any other page is older and goes
    /// above the existing lines. The id of the page's last entry becomes the cursor for the next
    /// request.
    /// </summary>
    private void _playerChatRecord(object sender, GameEventArgs e)
    {
        LoadingUI.Instance.CloseLoading(LoadingTypeE.em_Type_Chat);
        PlayerChatRecordEventArgs ne = (PlayerChatRecordEventArgs)e;
        CRankChatInfo[] rankChatInfos = ne.RankChatInfos;
        if (rankChatInfos == null || rankChatInfos.Length < 1)
        {
            isCanRequestRecord = false;
            return;
        }
        isCanRequestRecord = true;
        if (_minChatIdByCustId[_playerCustId] == 0)
        {
            ShowChatRecords(rankChatInfos);
        }
        else
        {
            AddNewChatRecond(rankChatInfos);
        }
        _minChatId = GetMinChatId(rankChatInfos);
        if (_minChatIdByCustId.ContainsKey(_playerCustId))
        {
            _minChatIdByCustId.Remove(_playerCustId);
        }
        _minChatIdByCustId.Add(_playerCustId, _minChatId);
    }

    /// <summary>
    /// Result 1 confirms the player's own send, and the line is added here rather than in
    /// SendButtonClick; any other result adds nothing. Passing _playerName makes the line read TO
    /// partner.
    /// </summary>
    private void _selfChatContent(object sender, GameEventArgs e)
    {
        SelfChatContentEventArgs ne = (SelfChatContentEventArgs)e;
        if (ne.Result == 1)
        {
            UpdateChatInfo(gameInfo.getInstance().UserId, _playerName, string.Empty, ne.Content);
            ShowContent();
        }
    }

    /// <summary>
    /// Handles a live message. A message from neither the player nor the current partner only drops
    /// that sender's cache and cursor, so the next ShowDialog for them reloads from the server.
    /// </summary>
    private void _playerChatContent(object sender, GameEventArgs e)
    {
        PlayerChatContentEventArgs ne = (PlayerChatContentEventArgs)e;
        int senderId = ne.RankChatInfo.sendCustId;
        if (senderId != gameInfo.getInstance().UserId && senderId != _playerCustId)
        {
            _chatRecordByCustId.Remove(senderId);
            _minChatIdByCustId.Remove(senderId);
            return;
        }
        // For the player's own messages the recipient's nickname is passed, so the line reads TO
        // partner. The empty time skips date insertion.
        if (ne.RankChatInfo.sendCustId == gameInfo.getInstance().UserId)
        {
            UpdateChatInfo(ne.RankChatInfo.sendCustId, ne.RankChatInfo.toCustNickName, string.Empty, ne.RankChatInfo.content);
        }
        else
        {
            UpdateChatInfo(ne.RankChatInfo.sendCustId, ne.RankChatInfo.sendCustNickName, string.Empty, ne.RankChatInfo.content);
        }
        ShowContent();
        // The message is treated as read only while the panel is showing: the server is told, and
        // the new-message flag and rank-chat red point are cleared.
        if (gameObject.activeSelf)
        {
            MileZa.Net.NetMgr.GetSingletonPtr().SendCurrentState(ne.RankChatInfo.sendCustId);
            gameConfig.ChatData.IsNewRankChatInfo = false;
            Singleton<RedPointMgr>.Instance.updateRedPoint(emRedPointModel.em_RED_POINT_RANKCHAT, false);
        }
    }

    void OnDisable()
    {
        GameEvent.Instance.Unsubscribe(PlayerChatRecordEventArgs.EventId, _playerChatRecord);
        GameEvent.Instance.Unsubscribe(SelfChatContentEventArgs.EventId, _selfChatContent);
    }
    void OnDestroy()
    {
        GameEvent.Instance.Unsubscribe(PlayerChatContentEventArgs.EventId, _playerChatContent);
    }
    /// <summary>
    /// A scroll value of 0 is the end opposite the value 1 that ShowContent uses for the newest
    /// lines. Reaching it asks for the page older than the stored cursor.
    /// </summary>
    private void TextListOnDrag(float scrollValue)
    {
        if (scrollValue == 0)
        {
            if (!isCanRequestRecord)
            {
                return;
            }
            MileZa.Net.NetMgr.GetSingletonPtr().GetChatRecordByPlayer(_playerCustId, _minChatIdByCustId[_playerCustId]);
            LoadingUI.Instance.ShowLoading(10.0f, LoadingTypeE.em_Type_Chat);
        }
    }

    /// <summary>
    /// Walks the array from last to first, so index 0 is appended last. Own messages are labelled
    /// with the recipient's name.
    /// </summary>
    private void ShowChatRecords(CRankChatInfo[] rankChatInfos)
    {
        for (int i = rankChatInfos.Length - 1; i >= 0; i--)
        {
            if (rankChatInfos[i].sendCustId == gameInfo.getInstance().UserId)
            {
                UpdateChatInfo(rankChatInfos[i].sendCustId, rankChatInfos[i].toCustNickName, rankChatInfos[i].chatDateStr, rankChatInfos[i].content);
            }
            else
            {
                UpdateChatInfo(rankChatInfos[i].sendCustId, rankChatInfos[i].sendCustNickName, rankChatInfos[i].chatDateStr, rankChatInfos[i].content);
            }
        }
        ShowContent();
    }

    /// <summary>
    /// Redraws a cached list and copies it into _chatContentList and _saveList, so later live
    /// messages and older pages continue from it.
    /// </summary>
    private void ShowChatRecords(List<string> chatContentList)
    {
        _chatContentText.Clear();
        for (int i = 0; i < chatContentList.Count; i++)
        {
            _chatContentText.Add(chatContentList[i]);
        }
        _chatContentText.scrollValue = 1;
        _chatContentList.Clear();
        _chatContentList.AddRange(chatContentList);
        SaveList(_chatContentList);
    }

    /// <summary>
    /// Returns the id of the array's last element, or 0 for an empty array. The result is used as
    /// the paging cursor.
    /// </summary>
    private long GetMinChatId(CRankChatInfo[] rankChatInfos)
    {
        long id = 0;
        for (int i = 0; i < rankChatInfos.Length; i++)
        {
            id = rankChatInfos[i].id;
        }
        return id;
    }

    /// <summary>
    /// Rebuilds _chatContentList as the older page's lines followed by the _saveList snapshot of
    /// what was shown, then redraws without jumping to the newest line. _currentChatTime is cleared
    /// so the page's first date only starts a group and adds no line.
    /// </summary>
    private void AddNewChatRecond(CRankChatInfo[] rankChatInfos)
    {
        _chatContentList.Clear();
        _currentChatTime = string.Empty;
        for (int i = rankChatInfos.Length - 1; i >= 0; i--)
        {
            if (rankChatInfos[i].sendCustId == gameInfo.getInstance().UserId)
            {
                UpdateChatInfo(rankChatInfos[i].sendCustId, rankChatInfos[i].toCustNickName, rankChatInfos[i].chatDateStr, rankChatInfos[i].content);
            }
            else
            {
                UpdateChatInfo(rankChatInfos[i].sendCustId, rankChatInfos[i].sendCustNickName, rankChatInfos[i].chatDateStr, rankChatInfos[i].content);
            }
        }
        for (int i = 0; i < _saveList.Count; i++)
        {
            _chatContentList.Add(_saveList[i]);
        }
        ShowContent(false);
    }

    /// <summary>
    /// Counts characters in the printable ASCII range from space to tilde, so "ab中" gives 2. The
    /// count feeds the line-width estimate.
    /// </summary>
    private int GetASCIICount(string msg)
    {
        int asciiCount = 0;
        for (int i = 0; i < msg.Length; i++)
        {
            bool isASCII = System.Text.RegularExpressions.Regex.IsMatch(msg[i].ToString(), @"[ -~]");
            if (isASCII)
            {
                asciiCount++;
            }
        }
        return asciiCount;
    }

    /// <summary>
    /// The width estimate counts each printable ASCII character of name plus message as half, with
    /// integer division, and every other character, including the TO prefix, as one. Example: Bob
    /// with hello gives asciiCount 8 and formatted length 13, so allLength is 4 + 5 = 9 and fits
    /// one line. Bob with 30 non-ASCII characters gives 1 + 35 = 36, which is over 25, so the text
    /// is split.
    /// </summary>
    private void AddSendToMsg(string chatMessage, string name)
    {
        string chatStr = string.Format("{0}{1}",name, chatMessage);
        int asciiCount = GetASCIICount(chatStr);
        chatStr = string.Format("TO {0}: {1}", name, chatMessage);
        float allLength = asciiCount / 2 + (chatStr.Length - asciiCount);
        if (allLength > 25)
        {
            // Long text is cut into 25-character pieces of the formatted string. The first piece
            // has its TO prefix stripped with Replace and re-added in its own color. Later pieces
            // become continuation lines in the content color only.
            string subStr = chatStr.Substring(0, 25);
            string remainigStr = chatStr.Replace(subStr, string.Empty);
            string note = subStr.Replace(string.Format("TO {0}: ", name), string.Empty);
            _chatContentList.Add(string.Format("[E2DEC9]TO {0}:[-] [002e35]{1}[-]", name, note));
            while (true)
            {
                if (remainigStr.Length > 25)
                {
                    subStr = remainigStr.Substring(0, 25);
                    remainigStr = remainigStr.Replace(subStr, string.Empty);
                    _chatContentList.Add(string.Format("[002e35]{0}[-]", subStr));
                }
                else
                {
                    _chatContentList.Add(string.Format("[002e35]{0}[-]", remainigStr));
                    break;
                }
            }
        }
        else
        {
            chatStr = string.Format("[E2DEC9]TO {0}:[-] [002e35]{1}[-]", name, chatMessage);
            _chatContentList.Add(chatStr);
        }
    }

    /// <summary>
    /// Uses the same width estimate and 25-character split as AddSendToMsg, but for received
    /// messages, with a name: prefix in a different color.
    /// </summary>
    private void AddReceiveMsg(string chatMessage, string name)
    {
        string chatStr = string.Format("{0}{1}", name, chatMessage);
        int asciiCount = GetASCIICount(chatStr);
        chatStr = string.Format("{0}: {1}", name, chatMessage);

        float allLength = asciiCount / 2 + (chatStr.Length - asciiCount);
        if (allLength > 25)
        {
            string subStr = chatStr.Substring(0, 25);
            string remainigStr = chatStr.Replace(subStr, string.Empty);
            string note = subStr.Replace(string.Format("{0}: ", name), string.Empty);
            _chatContentList.Add(string.Format("[F0D542]{0}:[-] [002e35]{1}[-]", name, note));
            while (true)
            {
                if (remainigStr.Length > 25)
                {
                    subStr = remainigStr.Substring(0, 25);
                    remainigStr = remainigStr.Replace(subStr, string.Empty);
                    _chatContentList.Add(string.Format("[002e35]{0}[-]", subStr));
                }
                else
                {
                    _chatContentList.Add(string.Format("[002e35]{0}[-]", remainigStr));
                    break;
                }
            }
        }
        else
        {
            chatStr = string.Format("[F0D542]{0}:[-] [002e35]{1}[-]", name, chatMessage);
            _chatContentList.Add(chatStr);
        }
    }

    /// <summary>
    /// Handles one message: an optional date line first, then the message lines, chosen by whether
    /// the sender is the logged-in user.
    /// </summary>
    public void UpdateChatInfo(int custId, string name, string chatTime, string chatMessage)
    {
        InsertDateTime(chatTime);
        if (custId == gameInfo.getInstance().UserId)
        {
            AddSendToMsg(chatMessage, name);
        }
        else
        {
            AddReceiveMsg(chatMessage, name);
        }
    }

    /// <summary>
    /// An empty time, as with live and self-sent messages, changes nothing. The first non-empty
    /// time only sets the group and adds no line. Each later change appends the date as its own
    /// line, padded with leading spaces.
    /// </summary>
    private void InsertDateTime(string chatTime)
    {
        if (chatTime != string.Empty)
        {
            if (_currentChatTime == string.Empty)
            {
                _currentChatTime = chatTime;
            }
            else if (_currentChatTime != chatTime)
            {
                string time = "                                 " + chatTime;
                _chatContentList.Add(time);
                _currentChatTime = chatTime;
            }
        }
    }

    /// <summary>
    /// Redraws every line. With isScroll false, the scroll value keeps the previously shown lines
    /// in view: 30 saved lines of 50 total gives 1 - 0.6 = 0.4. _saveList must still hold the old
    /// snapshot at that point, so SaveList runs after it. The cache gets its own copy because
    /// _chatContentList is cleared and reused.
    /// </summary>
    private void ShowContent(bool isScroll = true)
    {
        _chatContentText.Clear();
        for (int i = 0; i < _chatContentList.Count; i++)
        {
            _chatContentText.Add(_chatContentList[i]);
        }
        if (isScroll)
        {
            _chatContentText.scrollValue = 1;
        }
        else
        {
            float scroll = 1 - (_saveList.Count / (float)_chatContentList.Count);
            _chatContentText.scrollValue = scroll;
        }
        SaveList(_chatContentList);
        List<string> r = new List<string>();
        r.AddRange(_chatContentList);
        if (_chatRecordByCustId.ContainsKey(_playerCustId))
        {
            _chatRecordByCustId.Remove(_playerCustId);
        }
        _chatRecordByCustId.Add(_playerCustId, r);
    }

    private void SaveList(List<string> strList)
    {
        _saveList.Clear();
        for (int i = 0; i < strList.Count; i++)
        {
            _saveList.Add(strList[i]);
        }
    }

    #region Button Click Event
    /// <summary>
    /// Returns to the panel the chat was opened from, as recorded in _openType by ShowDialog.
    /// </summary>
    private void CloseButtonClick(GameObject go)
    {
        soundManager.Instance.playNormalSound(soundEffectType.NormalButton);
        if (_openType == gameConfig.ChatOpenType.RankList)
        {
            RankDialogUI.Instance.ShowDlg();
        }
        else
        {
            UIMessage.Instance.ShowDialog();
        }
        SetVisible(false);
    }

    /// <summary>
    /// The send button's collider is disabled for _chickInterval seconds to throttle sends. Invoke
    /// finds EnableCollider by name, so renaming that method stops the re-enable. The input is
    /// cleared at once, and the line appears only when _selfChatContent receives the confirmation.
    /// </summary>
    private void SendButtonClick(GameObject go)
    {
        soundManager.Instance.playNormalSound(soundEffectType.NormalButton);
        if(!CheckChatCondition())
        {
            return;
        }
        if (_btnSendBoxCollider != null)
        {
            _btnSendBoxCollider.enabled = false;
            Invoke("EnableCollider", _chickInterval);
        }
        else
        {
            Debug.LogError("没有找到BoxCollider");
        }
        MileZa.Net.NetMgr.GetSingletonPtr().SendChatContent(_playerCustId, _inputContent.value);
        _inputContent.value = string.Empty;
    }

    /// <summary>
    /// Blocks empty input silently, and blocks players below VIP level 1 with a tip loaded from the
    /// string table by id.
    /// </summary>
    private bool CheckChatCondition()
    {
        if(string.IsNullOrEmpty(_inputContent.value))
        {
            return false;
        }
        if(gameInfo.getInstance().UserSelf.VipLevel < 1)
        {
            string info = Util.LoadStringCsvFromDict(6648);
            TipDialogUI.Instance.ShowTip(info, false);
            return false;
        }
        return true;
    }

    private void EnableCollider()
    {
        _btnSendBoxCollider.enabled = true;
    }
    #endregion
}
