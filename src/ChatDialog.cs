/*
 * Runs the in-game chat panel: it lists preset phrases, checks whether the local player may speak,
 * sends typed text to the network layer, and turns incoming chat into speech bubbles over each
 * seat and a rolling text log. V_Init builds the phrase list and wires the buttons. clickSend
 * leads through SendDialog into CheckChatCondition, and a successful send starts a cooldown in
 * IntervalTime that V_Update counts down each frame. updateChatInfo is the entry for received
 * messages and keeps up to 50 formatted lines in m_chatRecord, which it copies into the visible
 * list after every message.
 */
using UnityEngine;
using System;
using System.Collections.Generic;
using System.Security;

public class ChatDialog : UIBase
{
    public float IntervalTime { set { m_fIntervalTime = value; } get { return m_fIntervalTime; } }
    private List<string> m_chatRecord = new List<string>();
    /// <summary>
    /// Read once in the field initializer when the component is created, so later reassignment of
    /// gameInfo's GameScene is not seen through this field; updateChatInfo reads nicknames through
    /// gameInfo directly instead.
    /// </summary>
    private gameScene gs = gameInfo.getInstance().GameScene;

    /// <summary>
    /// Used here only as a coin threshold in CheckChatCondition; nothing in this class deducts it.
    /// </summary>
    public const int SPEAKCOST = 1000;
    /// <summary>
    /// Checked against UserSelf.Level on both sides: players below it can neither send nor receive
    /// chat in this panel.
    /// </summary>
    public const int USERLEVEL = 9;

    private localTextList m_chatRecordList;
    private UIGrid m_grid;
    private GameObject m_itemModel;
    private UIInput m_chatInput;
    private GameObject m_send;
    private GameObject m_close;
    private GameObject Sprite_Collision;
    /// <summary>
    /// Remaining send cooldown in seconds; positive means the player is still waiting.
    /// </summary>
    private float m_fIntervalTime;

    private static ChatDialog m_instance = null;
    /// <summary>
    /// Looks the panel up by the name "chatDialog" on first access and caches it in the static
    /// field for later calls.
    /// </summary>
    public static ChatDialog Instance
    {
        get
        {
            if (m_instance == null)
            {
                m_instance = Singleton<UIMgr>.Instance.GetPanelComponent("chatDialog") as ChatDialog;
            }
            return m_instance as ChatDialog;
        }
    }

    protected override void V_Init()
    {
        base.V_Init();

        m_itemModel = Util.Child(transform, "commonUseBg/itemModel");
        UIEventListener.Get(m_itemModel).onClick = clickCommonUseItem;
        m_itemModel.SetActive(false);
        m_chatRecordList = Util.Get<localTextList>(transform, "recordBg");
        m_send = Util.Child(transform, "send");
        m_chatInput = Util.Get<UIInput>(transform, "input");
        m_grid = Util.Get<UIGrid>(transform, "commonUseBg/Scroll View/Grid");
        m_close = Util.Child(transform, "close");
        Sprite_Collision = Util.Child(transform, "Sprite_Collision");

        // Removes any grid children that already exist before the phrase buttons are rebuilt, so
        // the grid never holds a phrase twice.
        if (m_grid.transform.childCount > 0)
        {
            for (int i = 0; i < m_grid.transform.childCount; i++)
            {
                GameObject.Destroy(m_grid.transform.GetChild(i).gameObject);
            }
        }
        // Phrase IDs run from 1 to the count inclusive, e.g. a count of 8 creates buttons for IDs
        // 1 through 8.
        for (int i = 1; i < Singleton<HawkResource>.Instance.GetCountOfCommonExpressions() + 1; i++)
        {
            GameObject itemCommonUse = NGUITools.AddChild(m_grid.gameObject, m_itemModel);
            itemCommonUse.SetActive(true);
            Util.Get<UILabel>(itemCommonUse, "Label").text = Util.GetCommonExpressionsByID(i);
            itemCommonUse.name = "item";
            itemCommonUse.transform.localPosition = Vector3.zero;
            itemCommonUse.transform.localScale = Vector3.one;
            itemCommonUse.transform.parent = m_grid.transform;
            // Clicking a phrase button copies its label into the input box through
            // clickCommonUseItem; nothing is sent until Send is pressed.
            UIEventListener.Get(itemCommonUse).onClick = clickCommonUseItem;
        }

        // Asks the grid to lay out the new buttons again, because they were all placed at the
        // local origin.
        m_grid.repositionNow = true;
        GetComponent<UIPanel>().depth = Defines.Def_Panel_Depth.ChatDialog;
        UIEventListener.Get(Sprite_Collision).onClick = clickCloseChat;
        UIEventListener.Get(m_send).onClick = clickSend;
        UIEventListener.Get(m_close).onClick = clickCloseChat;
    }

    protected override void V_Update()
    {
        base.V_Update();
        // The countdown stops once the value reaches zero or below, so it can end slightly
        // negative; only a positive value blocks sending.
        if (IntervalTime > 0)
        {
            IntervalTime -= Time.deltaTime;
        }
    }

    public void Show()
    {
        // The panel is never shown while Global reports IsNewField.
        if (Global.Instance.IsNewField) return;
        SetVisible(true);
    }

    public void Hide()
    {
        SetVisible(false);
        // Clearing the input here also clears it after each successful send, because SendDialog
        // finishes by calling Hide.
        m_chatInput.value = string.Empty;
        MonoSingleton<soundManager>.Instance.playNormalSound(soundEffectType.NormalButton);
    }

    /// <summary>
    /// Drops the message when the game is not in OnGame, when the local player's Level is below
    /// USERLEVEL, or when chat is forbidden and the message comes from a seat other than the local
    /// one.
    /// </summary>
    public void updateChatInfo(byte deskIndex, string chatMessage, string time)
    {
        if (gameInfo.getInstance().CurrentState != gameConfig.GameState.OnGame)
            return;

        //VIP玩家  
        if (gameInfo.getInstance().UserSelf.Level < USERLEVEL)
            return;

        if (deskIndex != MonoSingleton<bulletManager>.Instance.OwnDeskIndex && gameInfo.getInstance().SetInfo.isForbidChat)
        {
            return;
        }
        // When the previous bubble has finished, this starts a new one: it replaces the text,
        // shows the background and tweens the label from where it is now to y = 45.
        if (true == gs.areas[deskIndex].isBubbleOver)
        {
            gs.areas[deskIndex].bubbleLabel.text = chatMessage;
            gs.areas[deskIndex].bubbleLabel.name = "bubbleLabel" + deskIndex;
            gs.areas[deskIndex].bubbleBg.SetActive(true);
            gs.areas[deskIndex].isBubbleOver = false;
            TweenPosition _tp = gs.areas[deskIndex].bubbleLabel.GetComponent<TweenPosition>();
            _tp.from = _tp.transform.localPosition;
            _tp.to = new Vector3(0, 45, 0);
            _tp.PlayForward();
        }
        else
        {
            // While a bubble is still showing, new lines are added below the current text instead
            // of starting a new tween.
            gs.areas[deskIndex].bubbleLabel.text = gs.areas[deskIndex].bubbleLabel.text + "\n" + chatMessage;
        }
        // Stores the label's printed height minus 45 in the seat area; e.g. a printed height of 80
        // gives finalY = 35.
        gs.areas[deskIndex].finalY = gs.areas[deskIndex].bubbleLabel.printedSize.y - 45;
        string parse = String.Empty;
        // The local seat is shown with the string-table entry 1558 as the speaker; other seats use
        // their nickname. An optional time prefix goes first, all in NGUI colour tags.
        if (deskIndex == gameInfo.getInstance().UserGameInfo.DeskIndex)
        {
            if (string.IsNullOrEmpty(time))
                parse = "[00ff00]" + Util.LoadStringCsvFromDict(1558) + ":[ffffff]" + chatMessage;
            else
            {
                parse = "[00ff00]" + time + "[-]" + "[00ff00]" + Util.LoadStringCsvFromDict(1558) + ":[ffffff]" + chatMessage;
            }
        }
        else
        {
            if (string.IsNullOrEmpty(time))
                parse = "[00ff00]" + gameInfo.getInstance().GameScene.mPlayerNickName[deskIndex] + ":[ffffff]" + chatMessage;
            else
            {
                parse = "[00ff00]" + time + "[-]" + "[00ff00]" + gameInfo.getInstance().GameScene.mPlayerNickName[deskIndex] + ":[ffffff]" + chatMessage;
            }
        }
        m_chatRecord.Add(parse);
        // Keeps at most 50 lines: adding the 51st removes the oldest one, so the log always shows
        // the 50 most recent.
        if (m_chatRecord.Count > 50)
        {
            m_chatRecord.RemoveAt(0);
        }
        // The visible list is emptied and filled again from m_chatRecord on every message, so its
        // order always matches the record.
        m_chatRecordList.Clear();
        for (int i = 0; i < m_chatRecord.Count; i++)
        {
            m_chatRecordList.Add(m_chatRecord[i]);
        }
        m_chatRecordList.scrollValue = 1;
    }

    /// <summary>
    /// The checks run in a fixed order, and only the first failure shows a tip: an empty input
    /// fails silently, then too low a VIP level, player level, coin count and a running cooldown
    /// each show their own message, and a false CanSpeak fails silently.
    /// </summary>
    public bool CheckChatCondition()
    {
        if (string.IsNullOrEmpty(m_chatInput.value))
        {
            return false;
        }
        if (Singleton<VipDataMgr>.Instance.GetVipInfo().viplevel < 1)
        {
            string str = Util.LoadStringCsvFromDict(5761);
            TipDialogUI.Instance.ShowTips(NetTipTypeE.coin, str, false, false);
            return false;
        }
        //VIP玩家
        if (gameInfo.getInstance().UserSelf.Level < USERLEVEL)
        {
            //定义提示信息
            string str = Util.LoadStringCsvFromDict(5764);
            TipDialogUI.Instance.ShowTips(NetTipTypeE.tip, str, false, false);
            return false;
        }

        if (gameInfo.getInstance().UserSelf.CoinCount < SPEAKCOST)
        {
            string str = Util.LoadStringCsvFromDict(1037);
            TipDialogUI.Instance.ShowTips(NetTipTypeE.coin, str, false, false);
            return false;
        }

        // The cooldown blocks only players whose VipDataMgr level is below 3; higher levels may
        // send at any time.
        if (Singleton<VipDataMgr>.Instance.GetVipInfo().viplevel < 3 && IntervalTime > 0)
        {
            string str0 = Util.LoadStringCsvFromDict(5762);
            // Convert.ToInt32 rounds to the nearest whole number, so 59.7 seconds shows as 60, and
            // 0.4 rounds to 0, which is shown as 1 so the tip never reads zero.
            int cd = System.Convert.ToInt32(IntervalTime);
            string str = string.Format(str0, cd == 0 ? 1 : cd);
            TipDialogUI.Instance.ShowTips(NetTipTypeE.tip, str, false, false);
            return false;
        }

        if (!gameInfo.getInstance().CanSpeak || m_chatInput.value == string.Empty)
        {
            return false;
        }
        return true;
    }

    public void SendDialog()
    {
        if (!CheckChatCondition())
        {
            return;
        }
        // The input value is read here, before Hide clears it.
        MileZa.Net.NetMgr.GetSingletonPtr().SendChat(gameInfo.getInstance().UserGameInfo.TableId, MonoSingleton<bulletManager>.Instance.OwnDeskIndex, m_chatInput.value);
        // The cooldown comes from UserSelf.VipLevel: 60 s at level 1 and 30 s at level 2. Other
        // levels set no new cooldown.
        if (gameInfo.getInstance().UserSelf.VipLevel == 1)
        {
            IntervalTime = 60f;
        }
        if (gameInfo.getInstance().UserSelf.VipLevel == 2)
        {
            IntervalTime = 30f;
        }

        Hide();
    }

    public void clickSend(GameObject go)
    {
        MonoSingleton<soundManager>.Instance.playNormalSound(soundEffectType.NormalButton);

        // While Global.IsShowTips is false, pressing Send only opens a dialog tip, and nothing is
        // sent.
        if (Global.Instance.IsShowTips == false)
        {
            string strName = Util.LoadStringCsvFromDict(5763);
            TipDialogUI.Instance.ShowTips(NetTipTypeE.dialog, strName, false, true);
            return;
        }

        SendDialog();
    }

    public void clickCloseChat(GameObject go)
    {
        Hide();
    }

    public void clickCommonUseItem(GameObject go)
    {
        // Takes the text of the first UILabel found under the clicked button and overwrites
        // anything already typed in the input.
        m_chatInput.value = go.transform.GetComponentInChildren<UILabel>().text;
        MonoSingleton<soundManager>.Instance.playNormalSound(soundEffectType.NormalButton);
    }
}
