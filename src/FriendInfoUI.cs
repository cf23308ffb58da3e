/*
 * Friend profile panel with close, gift and delete buttons, all routed through one OnClick that
 * switches on the clicked object's name. Show activates it and fills the fields the same way
 * FriendInfoExUI does, including writing the friend's id into Global.Instance.mDelFriendId.
 */
using UnityEngine;
using net;
using gameConfig;

public class FriendInfoUI : UIBase
{
    /// <summary>
    /// Resolved from UIMgr by panel name on first access and cached.
    /// </summary>
    public static FriendInfoUI Instance
    {
        get
        {
            if (_instance == null)
            {
                _instance = UIMgr.Instance.GetPanelComponent("FriendInfoUI") as FriendInfoUI;
            }
            return _instance;
        }
    }
    private static FriendInfoUI _instance = null;

    #region 成员变量
    Transform myTransform;

    UIButton mCloseBtn;
    UIButton mGiveAwayBtn;
    UIButton mDeleteBtn;

    UISprite mHeadIcon;
    UISprite mVipLevel;
    UILabel mPlayName;
    UILabel mLevel;
    UILabel mEmailID;
    UILabel mSign;
    #endregion

    protected override void V_Init()
    {
        base.V_Init();
        myTransform = base.transform;
        mCloseBtn = myTransform.Find("CloseBtn").GetComponent<UIButton>();
        // OnClick tells the buttons apart by object name, so its case labels must match these
        // child names.
        UIEventListener.Get(mCloseBtn.gameObject).onClick += OnClick;

        mGiveAwayBtn = myTransform.Find("GiveAwayBtn").GetComponent<UIButton>();
        UIEventListener.Get(mGiveAwayBtn.gameObject).onClick += OnClick;

        mDeleteBtn = myTransform.Find("DeleteBtn").GetComponent<UIButton>();
        UIEventListener.Get(mDeleteBtn.gameObject).onClick += OnClick;

        mHeadIcon = myTransform.Find("HeadBG/HeadIcon").GetComponent<UISprite>();
        mPlayName = myTransform.Find("HeadBG/PlayName").GetComponent<UILabel>();
        mLevel = myTransform.Find("HeadBG/LvLevel").GetComponent<UILabel>();
        mEmailID = myTransform.Find("HeadBG/Email").GetComponent<UILabel>();
        mSign = myTransform.Find("HeadBG/SignLabel").GetComponent<UILabel>();
    }

    /// <summary>
    /// Every branch first deactivates this panel. Gift also hides FriendsUI and opens the bag
    /// dialog in its friend mode. Delete shows a DelFriend tip with string 6670 while mDelFriendId
    /// still holds the id SetPlayInfo stored.
    /// </summary>
    void OnClick(GameObject go)
    {
        switch (go.name)
        {
            case "CloseBtn":
                {
                    this.gameObject.SetActive(false);
                }
                break;
            case "GiveAwayBtn":
                {
                    this.gameObject.SetActive(false);
                    FriendsUI.Instance.Hide();
                    BagDialogUI.Instance.ShowFormFriend();
                }
                break;
            case "DeleteBtn":
                {
                    this.gameObject.SetActive(false);
                    TipDialogUI.Instance.ShowTips(NetTipTypeE.DelFriend, Util.LoadStringCsvFromDict(6670));
                }
                break;
            default:
                break;
        }
    }

    public void Show(net.CFriendInfo info)
    {
        base.gameObject.SetActive(true);
        SetPlayInfo(info);
    }

    /// <summary>
    /// Same mapping as FriendInfoExUI: avatar plus the avatar number, LV: plus the level, string
    /// 6674 plus the id, and string 6673 when the sign is empty or null.
    /// </summary>
    public void SetPlayInfo(net.CFriendInfo info)
    {
        mHeadIcon.spriteName = "avatar"+info.avatar;
        mPlayName.text = info.nickname;
        mLevel.text = "LV: "+info.level;
        mEmailID.text = Util.LoadStringCsvFromDict(6674)+info.friendId;
        if (string.IsNullOrEmpty(info.sign))
        {
            mSign.text = Util.LoadStringCsvFromDict(6673);
        }
        else
        {
            mSign.text = info.sign;
        }
        // FriendInfoExUI writes the same field, so showing either panel replaces the stored id.
        Global.Instance.mDelFriendId = info.friendId;

    }
}
