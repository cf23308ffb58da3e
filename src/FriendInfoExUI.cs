/*
 * Read-only friend profile popup. Show activates it, fills the fields from a CFriendInfo and has
 * UnityTimer deactivate it 2 seconds later. It has no buttons, but like FriendInfoUI it stores the
 * friend's id in Global.Instance.mDelFriendId.
 */
using UnityEngine;
using net;
using gameConfig;

public class FriendInfoExUI : UIBase
{
    public static FriendInfoExUI Instance
    {
        get
        {
            if (_instance == null)
            {
                _instance = UIMgr.Instance.GetPanelComponent("FriendInfoExUI") as FriendInfoExUI;
            }
            return _instance;
        }
    }
    private static FriendInfoExUI _instance = null;

    #region 成员变量
    Transform myTransform;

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

        mHeadIcon = myTransform.Find("HeadBG/HeadIcon").GetComponent<UISprite>();
        mPlayName = myTransform.Find("HeadBG/PlayName").GetComponent<UILabel>();
        mLevel = myTransform.Find("HeadBG/LvLevel").GetComponent<UILabel>();
        mEmailID = myTransform.Find("HeadBG/Email").GetComponent<UILabel>();
        mSign = myTransform.Find("HeadBG/SignLabel").GetComponent<UILabel>();       
    }

    public void Show(net.CFriendInfo info)
    {
        base.gameObject.SetActive(true);
        SetPlayInfo(info);

        // Each Show call starts its own 2-second timer, and that timer deactivates the panel.
        UnityTimer.Start(this, 2f, () =>
        {
            this.gameObject.SetActive(false);
        });
    }

    /// <summary>
    /// For avatar 3 and level 12 this sets sprite avatar3 and the text LV: 12. The id follows
    /// string 6674, and an empty or null sign falls back to string 6673.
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
        Global.Instance.mDelFriendId = info.friendId;

    }
}
