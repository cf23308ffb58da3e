/*
 * Shows a login-reward panel with a day progress bar, seals on days already claimed, a VIP bonus
 * line and a random bottom tip. V_Init loads the tip strings, gives each reward slot its value
 * from gameConfig.GameData.loginAward and wires the buttons. Show runs only when _isShow allows
 * it, initialising first if needed. Get sends the award request, then spawns flying coins; when
 * the first coin lands, the panel hides.
 */
using System;
using UnityEngine;
using System.Collections.Generic;
using net;

public class NewLoginAwardUI : UIBase
{
    public static NewLoginAwardUI m_Instance = null;
    public static NewLoginAwardUI Instance
    {
        get
        {
            if (m_Instance == null)
            {
                m_Instance = UIMgr.Instance.GetPanelComponent("NewLoginAwardUI") as NewLoginAwardUI;
            }
            return m_Instance;
        }
    }
    /// <summary>
    /// vip珠子
    /// </summary>
    private UISprite m_spVip = null;
    /// <summary>
    /// vip金币数
    /// </summary>
    private UILabel m_lbVipGoldNum = null;
    /// <summary>
    /// 提示文字
    /// </summary>
    private UILabel m_lbBottomTips = null;
    /// <summary>
    /// 金币特效
    /// </summary>
    private GameObject _coinTurnObj = null;
    /// <summary>
    /// 金币特效音效
    /// </summary>
    private AudioSource _coinTurnSound = null;
    /// <summary>
    /// 进度条
    /// </summary>
    private UISlider m_ProgressBar = null;
    /// <summary>
    /// 显示的数量
    /// </summary>
    private UILabel m_ShowNumber = null;
    /// <summary>
    /// 描述
    /// </summary>
    private string[] m_RandomTips = new string[4];
    /// <summary>
    /// Fills the four tips shown to bound accounts. updateUI picks one of these slots with
    /// rm.Next(4), so the array must stay at four entries.
    /// </summary>
    private void InitNordetiaArray()
    {
        m_RandomTips[0] = Util.LoadStringCsvFromDict(1564);
        m_RandomTips[1] = Util.LoadStringCsvFromDict(1565);
        m_RandomTips[2] = Util.LoadStringCsvFromDict(1566);
        m_RandomTips[3] = Util.LoadStringCsvFromDict(1567);
    }

    private string[] m_GuestRandomTips = new string[4];
    /// <summary>
    /// Fills the four tips used when UserIsBind is not 1.
    /// </summary>
    private void InitGuestArray()
    {
        m_GuestRandomTips[0] = Util.LoadStringCsvFromDict(1568);
        m_GuestRandomTips[1] = Util.LoadStringCsvFromDict(1569);
        m_GuestRandomTips[2] = Util.LoadStringCsvFromDict(1570);
        m_GuestRandomTips[3] = Util.LoadStringCsvFromDict(1571);
    }
    private System.Random rm = new System.Random();
    /// <summary>
    /// 奖励UI列表
    /// </summary>
    private List<LoginRewards> m_Rewards = new List<LoginRewards>();
    /// <summary>
    /// 初始化
    /// </summary>
    protected override void V_Init()
    {
        base.V_Init();
        InitNordetiaArray();
        InitGuestArray();
        transform.GetComponent<UIPanel>().depth = Defines.Def_Panel_Depth.NewLoginAward;
        m_ProgressBar = Util.Get<UISlider>(transform, "Scroll/ProgressBar");
        m_ShowNumber = Util.Get<UILabel>(transform, "Sprite_Ball/Label");
        GameObject _item;
        //奖池
        var _itemParent = Util.Child(transform, "Scroll");
        // The true argument includes inactive slots. Slot i takes loginAward[i], so the config
        // needs at least as many entries as there are slots.
        var items = _itemParent.GetComponentsInChildren<LoginRewards>(true);
        for (int i=0;i<items.Length;i++)
        {
            var item = items[i];
            item.Init(false, gameConfig.GameData.loginAward[i].ToString());
            m_Rewards.Add(item);
        } 
        //关闭
        _item = transform.Find("Button_Close").gameObject;
        UIEventListener.Get(_item).onClick = onCloseBtClick;
        //vip信息
        m_spVip = transform.Find("Sprite_VipTips/Sprite").GetComponent<UISprite>();
        m_lbVipGoldNum = transform.Find("Sprite_VipTips/Label").GetComponent<UILabel>();

        //领取
        _item = transform.Find("Button_Get").gameObject;
        UIEventListener.Get(_item).onClick = onGetBtClick;
        m_lbBottomTips = Util.Get<UILabel>(transform, "Sprite_BottomBg/Label");

        _coinTurnObj = transform.Find("CoinTurn").gameObject;
        if (_coinTurnObj != null)
            _coinTurnSound = _coinTurnObj.GetComponent<AudioSource>();
        _coinTurnObj.SetActive(false);
    }

    /// <summary>
    /// 是否显示
    /// </summary>
    private bool _isShow()
    {
        // These four client source types always show the panel. Any other type depends on
        // Global.Instance.IsShowLoginAward.
        if (LocalDataMgr.CLIENT_SRC_TYPE == "a133"
            || LocalDataMgr.CLIENT_SRC_TYPE == "a134"
            || LocalDataMgr.CLIENT_SRC_TYPE == "a136"
            || LocalDataMgr.CLIENT_SRC_TYPE == "a137")
        {
            return true;
        }
        return Global.Instance.IsShowLoginAward;
    }

    /// <summary>
    /// 显示
    /// </summary>
    public void Show()
    {
        //已经领奖过了就不需要显示了
        if (!_isShow())
        {
            return;
        }
        if (!bInit)
        {
            V_Init();
        }
        updateUI();
        SetVisible(true);
    }
    /// <summary>
    /// 隐藏
    /// </summary>
    public void Hide()
    {
        SetVisible(false);
    }

    #region button
    /// <summary>
    /// 点击关闭按钮
    /// </summary>
    /// <param name="obj"></param>
    public void onCloseBtClick(GameObject obj)
    {
        Hide();
    }
    /// <summary>
    /// 领取按钮
    /// </summary>
    /// <param name="obj"></param>
    public void onGetBtClick(GameObject obj)
    {
        // Does nothing once gameInfo has no LoginAward.
        if (IsGetAwardOver())
        {
            return;
        }
        // Type is 0 and param1 carries the current streak length from LastDays.
        CAward m_CAward = new CAward();
        m_CAward.id = gameInfo.getInstance().LoginAward.Id;
        m_CAward.type = 0;
        m_CAward.param1 = gameInfo.getInstance().LoginAward.LastDays;
        MileZa.Net.NetMgr.GetSingletonPtr().SendGetAward(m_CAward);
        // The coin animation and UI refresh run right after the send, without waiting for a reply
        // here.
        GetAwardMsgCallbackHandle();
        MonoSingleton<soundManager>.Instance.playNormalSound(soundEffectType.NormalButton);

    }
    /// <summary>
    /// 获取奖励消息回调处理
    /// </summary>
    public void GetAwardMsgCallbackHandle()
    {
        // Returns without animating or refreshing when the panel's GameObject is inactive.
        if (!gameObject.activeSelf)
        {
            return;
        }
        Vector3 originPos = new Vector3(-0.9f, 0.9f, -0f);
        Vector3 destPos = new Vector3(-0.4f, 0.4f, -0f);

        GameObject coinObj;
        CoinTurnCsv coinTurnCsv = new CoinTurnCsv("csv_coinTurn");
        // The number of coins comes from the coin-turn CSV for the day being claimed, which is
        // GLoginDays + 1. If the count is 0, no coin is spawned and nothing hides the panel.
        int numAni = coinTurnCsv.GetAniCount(Global.Instance.GLoginDays + 1);

        for (int i = 0; i < numAni; i++)
        {
            coinObj = UnityEngine.Object.Instantiate(_coinTurnObj) as GameObject;
            coinObj.SetActive(true);
            // The integer Range gives 10 to 19 frames per second, so the coins spin out of step
            // with each other.
            coinObj.GetComponent<UISpriteAnimation>().framesPerSecond = UnityEngine.Random.Range(10, 20);
            coinObj.transform.parent = _coinTurnObj.transform.parent;
            coinObj.transform.localScale = Vector3.one * UnityEngine.Random.Range(0.8f, 1);
            coinObj.transform.position = RandomPos(_coinTurnObj.transform.position, -0.2f, 0.2f, true, true, false);
            // Each coin starts within 0.2 of the template, curves through a point near (-0.4, 0.4)
            // and ends near (-0.9, 0.9), jittered on x only.
            ShowCoinTurnTween(coinObj, RandomPos(originPos, -0.1f, 0.1f, true, false, false), RandomPos(destPos, -0.2f, 0.2f, true, true, false));
        }
        if (_coinTurnSound)
            MonoSingleton<soundManager>.Instance.playNormalSound(soundEffectType.CoinTurnSound);

        updateUI();
    }
    private bool IsGetAwardOver()
    { 
        return gameInfo.getInstance().LoginAward == null;
    }
    #endregion

    /// <summary>
    /// 刷新界面
    /// </summary>
    private void updateUI()
    {
        // The bar is keyed on the day being claimed. For example, GLoginDays 2 gives case 3 and
        // 0.355. Values outside 1 to 7 leave the bar where it was.
        int loginDays = Global.Instance.GLoginDays;
        m_ShowNumber.text = loginDays.ToString();
        switch(loginDays+1)
        {
            case 1:
                m_ProgressBar.value = 0.085f;
            break;
            case 2:
                m_ProgressBar.value = 0.208f;
                break;
            case 3:
                m_ProgressBar.value =0.355f;
                break;
            case 4:
                m_ProgressBar.value = 0.5f;
                break;
            case 5:
                m_ProgressBar.value = 0.64f;
                break;
            case 6:
                m_ProgressBar.value = 0.81f;
                break;
            case 7:
                m_ProgressBar.value = 1f;
                break;
        }
       //刷新已领取
       if (loginDays > 0)
       {
           // Puts a seal on the first loginDays slots, so loginDays must not exceed the number of
           // reward slots.
           for(int i =0;i<loginDays ;i++)
            {
                m_Rewards[i].m_Sprite_Seal.gameObject.SetActive(true);
            }
       }
        //刷vip信息
        int vipLevel = gameInfo.getInstance().UserSelf.VipLevel;
        // The VIP multiplier minus one is shown as a percentage. For example, 1.2 at level 3 gives
        // 0.2, which is passed as 20. A bonus of zero or less shows string 4005 instead.
        float vipGoldPromotValue = gameConfig.GameData.vipPromote[0, vipLevel];
        Singleton<AtlasMaster>.Instance.AssignSprite(m_spVip, "VIP" + vipLevel);
        float vipGoldPromote = vipGoldPromotValue - 1;
        string vipPrompt = Util.LoadStringCsvFromDict(1572);
        m_lbVipGoldNum.text = vipGoldPromote <= 0 ? Util.LoadStringCsvFromDict(4005) : string.Format(vipPrompt, vipLevel, Convert.ToInt32(vipGoldPromote * 100));
        //刷新底部提示
        int random = rm.Next(4);
        // The tip is chosen from the same random slot in either array, depending on whether
        // UserIsBind is 1.
        m_lbBottomTips.text = gameInfo.getInstance().UserIsBind == 1 ? m_RandomTips[random] : m_GuestRandomTips[random];
    }

    //控制金币旋转移动动画
    private void ShowCoinTurnTween(GameObject coinObj, Vector3 destPos, Vector3 middlePos)
    {
        // The coin moves linearly for one second along its current position, middlePos and
        // destPos. iTween then calls CoinTweenEnd on this panel with the coin as the parameter.
        iTween.MoveTo(coinObj, iTween.Hash("position", destPos, "time", 1.0f, "path", new Vector3[] { coinObj.transform.position, middlePos, destPos }, "easetype", iTween.EaseType.linear,
            "oncomplete", "CoinTweenEnd", "oncompletetarget", this.gameObject, "oncompleteparams", coinObj));
    }

    //金币飞向播放动画移动完成
    private void CoinTweenEnd(GameObject coinObj)
    {
        // Every coin destroys itself on arrival. The first arrival hides the panel, and later ones
        // repeat the same Hide call.
        coinObj.SetActive(false);
        GameObject.DestroyImmediate(coinObj);
        Hide();
    }

    //生成随机坐标，替换坐标点
    private Vector3 RandomPos(Vector3 oldPos, float rMin, float rMax, bool isRandomX = true, bool isRandomY = true, bool isRandomZ = false)
    {
        // Each flagged axis gets its own random offset in the range rMin to rMax. For example,
        // (-0.9, 0.9, 0) with ±0.1 on x only gives x between -1.0 and -0.8 while y and z stay the
        // same.
        return new Vector3(isRandomX ? oldPos.x + UnityEngine.Random.Range(rMin, rMax) : oldPos.x, isRandomY ? oldPos.y + UnityEngine.Random.Range(rMin, rMax) : oldPos.y, isRandomZ ? oldPos.z + UnityEngine.Random.Range(rMin, rMax) : oldPos.z);
    }
}
