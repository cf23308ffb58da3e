/*
 * Confirms gifting a super weapon item to another player. InitLableText stores the recipient
 * nickname, the mail id and one item id and count pair, then fills the description. The OK button
 * sends these to ItemDataMgr.SendFreeGive. HandleGaveReally clears the stored pair, rebuilds
 * GaveDialog for its current weapon, shows a tip and hides the panel.
 */
using UnityEngine;
using System.Collections.Generic;
using MileZa.Net;

/// <summary>
/// 超级武器确认对话框
/// </summary>
public class SuperGaveConfirmDialog : UIBase
{
    #region member

    UISprite Sprite_Bg;

    GameObject Button_Close;

    UISprite Sprite_Title;

    UILabel Label_Desc;

    GameObject Button_Ok;

    GameObject Button_Cancle;

    static SuperGaveConfirmDialog _instance = null;

    int emailID;

    string nickName;

    List<int> itemid = new List<int>();
    List<int> itemCount = new List<int>();
    #endregion

    /// <summary>
    /// Looks the panel up through UIMgr on first use and caches it. If the lookup yields null or
    /// another type, the next access tries again.
    /// </summary>
    public static SuperGaveConfirmDialog Instance
    {
        get
        {
            if (null == _instance)
            {
                _instance = UIMgr.Instance.GetPanelComponent("SuperWeaponUI/GaveDialog/GaveConfirmDialog") as SuperGaveConfirmDialog;
            }

            return _instance;
        }
    }

    protected override void V_Init()
    {
        base.V_Init();

        Sprite_Title = Util.Get<UISprite>(transform, "Sprite_Title");

        Label_Desc = Util.Get<UILabel>(transform, "Label_Desc");
        
        Button_Close = Util.Child(transform, "Button_Close");

        Button_Ok = Util.Child(transform, "Button_Ok");

        Button_Cancle = Util.Child(transform, "Button_Cancle");

        UIEventListener.Get(Button_Close).onClick = OnCloseDialog;

        UIEventListener.Get(Button_Ok).onClick = OnGaveReally;

        UIEventListener.Get(Button_Cancle).onClick = OnCloseDialog;
    }

    void OnGaveReally(GameObject go)
    {
        // A null or empty nickname shows string 1015 and returns before the send and the button
        // sound. Nothing is reset, so the stored ids stay for the next try.
        if (null == nickName || nickName == string.Empty)
        {
            TipDialogUI.Instance.ShowTip(Util.LoadStringCsvFromDict(1015),false);
            return;
        }
		ItemDataMgr.Instance.SendFreeGive(emailID, itemid.ToArray(),itemCount.ToArray(), string.Empty);
        soundManager.Instance.playNormalSound(soundEffectType.NormalButton);
    }

    public void HandleGaveReally()
    {
        // Clears the pair sent by the last OK, so the next gift takes its item from a fresh
        // InitLableText.
        itemid.Clear();
        itemCount.Clear();
        GaveDialog.Instance.InitUI(GaveDialog.Instance._currentId);
        TipDialogUI.Instance.ShowTip(Util.LoadStringCsvFromDict(5660), false);
        SetVisible(false);
    }

    public void InitLableText(string number, string surperName, string NickName, int mailId, int nordetiaID)
    {
        string _number = number;
        string _surperName = surperName;
        string _NickName = NickName;
        int _mailId = mailId;
		int _nordetiaID = nordetiaID;
        nickName = NickName;
        emailID = mailId;
        itemid.Clear();
        itemCount.Clear();
        // The item id comes from the weapon GaveDialog currently holds, not from a parameter.
        // int.Parse throws FormatException if number is not integer text, which leaves itemid with
        // one entry and itemCount empty.
        itemid.Add(Util.GetSuperWeaponItemIDByID(GaveDialog.Instance._currentId));
        itemCount.Add(int.Parse(number));

        // The arguments fill placeholders {0} to {4} of string 5650 in this order, e.g. number "3"
        // lands in {0} while itemCount holds 3.
        string label_text = string.Format(Util.LoadStringCsvFromDict(5650), _number, _surperName, _NickName, _mailId, _nordetiaID);

        Label_Desc.text = label_text;
    }

    public void Show()
    {
        SetVisible(true);
    }

    void OnCloseDialog(GameObject go)
    {
        soundManager.Instance.playNormalSound(soundEffectType.NormalButton);

        Hidden();
    }

    public void Hidden()
    {
        SetVisible(false);
    }
}
