/*
 * Lets a player view and change a quick-reply text. ShowDialog displays the text cached in
 * gameConfig.ChatData, and Modify sends new text to the server. The QuickReplyContentEventArgs
 * reply either shows and caches the text or shows a tip. Closing reopens the message dialog.
 */
using System;
using UnityEngine;
using MileZa.Net;

public class UIQuickReply : UIBase 
{
    private static UIQuickReply _instance = null;
    public static UIQuickReply Instance
    { 
        get 
        {
            if (_instance == null)
            {
                _instance = UIMgr.Instance.GetPanelComponent("UIQuickReply") as UIQuickReply;
            }
            return _instance; 
        } 
    }

    protected override void V_Init()
    {
        base.V_Init();
        _inputContent = Util.Get<UIInput>(this.transform, "InputContent");
        _chatContentText = Util.Get<localTextList>(this.transform, "ChatLabel");

        GameObject go = this.transform.Find("BtnClose").gameObject;
        UIEventListener.Get(go).onClick = this.CloseButtonClick;

        go = this.transform.Find("BtnModify").gameObject;
        UIEventListener.Get(go).onClick = this.ModifyButtonClick;
    }

    public void ShowDialog()
    {
        SetVisible(true);
        AddContent(gameConfig.ChatData.QuickReplyInitContent);
    }

    private UIInput _inputContent;
    private localTextList _chatContentText;

    private void OnEnable()
    {
        GameEvent.Instance.Subscribe(QuickReplyContentEventArgs.EventId, this._quickReplyContent);
    }

    void _quickReplyContent(object sender, GameEventArgs e)
    {
        QuickReplyContentEventArgs arg = e as QuickReplyContentEventArgs;
        // Only a Result of 1 updates the shown text and the cache; any other result leaves the
        // previous text in place.
        if (arg.Result == 1)
        {
            AddContent(arg.Content);
            gameConfig.ChatData.QuickReplyInitContent = arg.Content;
        }
        else
        {
            string str = Util.LoadStringCsvFromDict(6649);
            TipDialogUI.Instance.ShowTip(str, false);
        }
    }

    private void OnDisable()
    {
        GameEvent.Instance.Unsubscribe(QuickReplyContentEventArgs.EventId, this._quickReplyContent);
    }

    private void AddContent(string content)
    {
        // Clearing first means the list only ever holds the current reply.
        _chatContentText.Clear();
        _chatContentText.Add(content);
        _chatContentText.scrollValue = 1;
    }

    private bool CheckChatCondition()
    {
        // Empty input is refused without a tip, while a VIP level below 1 shows tip 6648.
        if (string.IsNullOrEmpty(_inputContent.value))
        {
            return false;
        }

        if (gameInfo.getInstance().UserSelf.VipLevel < 1)
        {
            string str = Util.LoadStringCsvFromDict(6648);
            TipDialogUI.Instance.ShowTip(str, false);
            return false;
        }

        return true;
    }

    private void ModifyButtonClick(GameObject go)
    {
        soundManager.Instance.playNormalSound(soundEffectType.NormalButton, 1.0f);
        if (!this.CheckChatCondition())
        {
            return ;
        }

        NetMgr.GetSingletonPtr().SendModifyQuickReply(_inputContent.value);

        // The field is cleared right after sending, before the server answers, so a refused change
        // is not kept in the input.
        _inputContent.value = string.Empty;
        return;
    }

    private void CloseButtonClick(GameObject go)
    {
        soundManager.Instance.playNormalSound(soundEffectType.NormalButton, 1.0f);
        // The message dialog is reopened before this panel hides.
        UIMessage.Instance.ShowDialog();
        SetVisible(false);
    }
}
