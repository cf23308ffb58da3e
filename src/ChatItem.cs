/*
 * Shows one row of a chat list in one of two forms: a clickable player name with a message, or a
 * lone time stamp, switched by SetState. Clicking the name asks the network layer for that
 * player's info, and only players with VipLevel 1 or higher can do this. The reply arrives as a
 * ChatPlayerInfoEventArgs game event. Each enabled row is subscribed to it, and any row whose
 * stored customer ID matches opens the private chat dialog and hides the message dialog.
 */
using System;

using UnityEngine;
/// <summary>
/// Chat item.
/// </summary>
public class ChatItem : MonoBehaviour
{
    private UILabel _labelName;
    private UILabel _labelMessage;
    private UILabel _labelTime;
    private int _custId;
    private String _playerName;
    #region monobehavior
    private void Awake()
    {
        _labelName = Util.Get<UILabel>(transform, "name");
        _labelMessage = Util.Get<UILabel>(transform, "message");
        _labelTime = Util.Get<UILabel>(transform, "time");
        UIEventListener.Get(_labelName.gameObject).onClick = NameButtonClick;
    }

    private void OnEnable()
    {
        // The subscription exists only while the row is enabled; OnDisable removes it, so hidden
        // rows ignore replies.
        GameEvent.Instance.Subscribe(ChatPlayerInfoEventArgs.EventId, _chatPlayerInfo);
    }

    private void _chatPlayerInfo(object sender, GameEventArgs e)
    {
        ChatPlayerInfoEventArgs args = e as ChatPlayerInfoEventArgs;
        // Every enabled row receives each reply, so this ID check is what picks the row that
        // should react.
        if (args.CustId == _custId)
        {
            UIChat.Instance.ShowDialog(args.CustId, args.Icon.ToString(), args.Name, gameConfig.ChatOpenType.OpenFromMessageDialog);
            UIMessage.Instance.HideDialog();
        }
    }

    private void OnDisable()
    {
        GameEvent.Instance.Unsubscribe(ChatPlayerInfoEventArgs.EventId, _chatPlayerInfo);
    }
    #endregion

    #region public methods
    public void SetChatInfo(int custId, String name, String message)
    {
        SetState(false);
        this._custId = custId;
        this._playerName = name;
        this._labelMessage.text = "[002e35]" + message + "[-]";
        // The name is wrapped in NGUI underline and colour tags so it reads as a clickable link.
        this._labelName.text = "[u][F0D542]" + name + "[-][/u]: ";
    }

    public void SetTimeInfo(String time)
    {
        SetState(true);
        this._labelTime.text = time;
    }
    #endregion

    #region private methods
    private void NameButtonClick(GameObject go)
    {
        if (gameInfo.getInstance().UserSelf.VipLevel < 1)
        {
            string message = Util.LoadStringCsvFromDict(6648);
            TipDialogUI.Instance.ShowTip(message, false);
            return;
        }
        MileZa.Net.NetMgr.GetSingletonPtr().GetPlayerInfoByCustId(_custId);
    }

    /// <summary>
    /// Shows the name and message labels or the time label, never both.
    /// </summary>
    private void SetState(bool isTime)
    {
        _labelName.gameObject.SetActive(!isTime);
        _labelMessage.gameObject.SetActive(!isTime);
        _labelTime.gameObject.SetActive(isTime);
    }
    #endregion
}
