using UnityEngine;

/// <summary>
/// The lobby header: the player's name, coins, diamonds, level and VIP from gameInfo.UserSelf.
/// The head opens the player's own info (UserInfoModifyUI); the start button the room entry
/// (GuideDialogUI); the friends and marine baby buttons their panels; the labour-day gift
/// button shows while the server has that gift open, the lobby's seven-day entry while the
/// server's seven-day status is not -1.
/// </summary>
public class PersonalInfoUI : UIBase
{
    private static PersonalInfoUI _instance = null;

    private UILabel m_lbName;
    private UILabel m_lbCoin;
    private UILabel m_lbDiamond;
    private UILabel m_lbLevel;
    private UILabel m_lbVip;
    private GameObject m_LaoDong;

    public static PersonalInfoUI Instance
    {
        get
        {
            if (_instance == null)
                _instance = Singleton<UIMgr>.Instance.GetPanelComponent("PersonalInfoUI") as PersonalInfoUI;

            return _instance;
        }
    }

    protected override void V_Init()
    {
        base.V_Init();
        this.transform.GetComponent<UIPanel>().depth = Defines.Def_Panel_Depth.PersonalInfo;

        m_lbName = Util.Get<UILabel>(transform, "Label_Name");
        m_lbCoin = Util.Get<UILabel>(transform, "Label_Coin");
        m_lbDiamond = Util.Get<UILabel>(transform, "Label_Diamond");
        m_lbLevel = Util.Get<UILabel>(transform, "Label_Level");
        m_lbVip = Util.Get<UILabel>(transform, "Label_Vip");
        m_LaoDong = Util.Child(transform, "Button_LaoDong");

        UIEventListener.Get(Util.Child(transform, "Sprite_Head")).onClick = onHeadClick;
        UIEventListener.Get(Util.Child(transform, "Button_Start")).onClick = onStartClick;
        UIEventListener.Get(Util.Child(transform, "Button_Friend")).onClick = onFriendClick;
        UIEventListener.Get(Util.Child(transform, "Button_MarineBaby")).onClick = onMarineBabyClick;
        m_LaoDong.SetActive(Global.Instance.mLabourGiftOpen);
    }

    public void Show()
    {
        SetVisible(true);
        updateInfo();
        // MarineBabyUI builds its chests once, in V_Init, from the chests the server has sent.
        MileZa.Net.NetMgr.GetSingletonPtr().GetMarineInfo();
        // The seven-day entry (middleScene hides it) shows until the server's status (c75) is -1.
        gameInfo.getInstance().LoginSevenDay = 1;
        gameInfo.getInstance().MiddleScene.ShowOrHideLoginSeven();
        MileZa.Net.NetMgr.GetSingletonPtr().SendSevenDayStatus();
    }

    /// <summary>
    /// Shows the labour-day gift button while the gift is open.
    /// </summary>
    public void ShowLaoDong(bool bShow)
    {
        m_LaoDong.SetActive(bShow);
    }

    public void updateInfo()
    {
        userInfo user = gameInfo.getInstance().UserSelf;
        m_lbName.text = user.NickName;
        m_lbCoin.text = user.CoinCount.ToString();
        m_lbDiamond.text = user.DiamondCount.ToString();
        // Shown as the room shows it (gameScene: level + 1).
        m_lbLevel.text = (user.Level + 1).ToString();
        m_lbVip.text = user.VipLevel.ToString();
    }

    private void onHeadClick(GameObject go)
    {
        MonoSingleton<soundManager>.Instance.playNormalSound(soundEffectType.NormalButton, 1f);
        UserInfoModifyUI.Instance.Show();
    }

    private void onStartClick(GameObject go)
    {
        MonoSingleton<soundManager>.Instance.playNormalSound(soundEffectType.NormalButton, 1f);
        GuideDialogUI.Instance.Show();
    }

    private void onFriendClick(GameObject go)
    {
        MonoSingleton<soundManager>.Instance.playNormalSound(soundEffectType.NormalButton, 1f);
        FriendsUI.Instance.Show();
        MileZa.Net.NetMgr.GetSingletonPtr().SendFriendList();
    }

    private void onMarineBabyClick(GameObject go)
    {
        MonoSingleton<soundManager>.Instance.playNormalSound(soundEffectType.NormalButton, 1f);
        MarineBabyUI.Instance.Show();
    }
}
