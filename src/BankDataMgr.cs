/*
 * Holds the client-side bank state and connects FortuneCenterUI to NetMgr. That state is the
 * deposited coins, the charm value, the remaining charm exchanges and a bank password. Request
 * methods check the player's input in order and stop with a tip at the first failed check.
 * Otherwise they open the Fortune loading indicator and send a request. The callbacks close that
 * indicator, store the numbers they receive and show a tip. Setting BankNum or calling
 * UpdateCharmData pushes the new values into FortuneCenterUI.UpdateUI, which also copies the typed
 * password into PassWord.
 */
using gameConfig;
using MileZa.Net;
using net;
using UnityEngine;

public class BankDataMgr : Singleton<BankDataMgr>
{
    /// <summary>
    /// Smallest amount StorageGold will send: 49999 is refused with tip 2054, and 50000 passes this
    /// check.
    /// </summary>
    private static int STORAGEMINNUM = 50000;
    /// <summary>
    /// Level threshold that StorageGold compares with the player's level plus one; below it the
    /// deposit is dropped without any tip.
    /// </summary>
    private static int REQUIREMENTLEVEL;
    private long m_lBankNum;
    /// <summary>
    /// Bank usability flag read by FortuneCenterUI.Show. The initial value 1 means usable, and any
    /// other value hides the bank controls there.
    /// </summary>
    private int _bankState = 1;

    private string m_strPassword = string.Empty;

    public BankDataMgr()
    {
        CharmTimes = 0;
        CharmNum = 0;
    }

    /// <summary>
    /// 银行使用状态
    /// 0 不能使用
    /// 1 可以使用
    /// </summary>
    public int BankState
    {
        // Skips the write when the value is unchanged; no UI is refreshed in either case.
        set
        {
            if (_bankState == value)
                return;

            _bankState = value;
        }
        get
        {
            return _bankState;
        }
    }

    public long BankNum
    {
        // Every assignment, even of the same value, refreshes the coin view through
        // FortuneCenterUI.UpdateUI. UpdateUI does nothing while that panel is inactive or showing
        // a warning.
        set
        {
            m_lBankNum = value;
            FortuneCenterUI.Instance.UpdateUI(emBankDataType.em_Bank_Coin);
        }
        get
        {
            return m_lBankNum;
        }
    }

    public long CharmNum { get; set; }

    public int CharmTimes { get; set; }

    public string PassWord
    {
        get { return m_strPassword; }
        set { m_strPassword = value; }
    }

    /// <summary>
    /// Clears the values through the fields, so unlike the BankNum setter no UI refresh happens;
    /// BankState keeps its current value.
    /// </summary>
    public void Reset()
    {
        m_lBankNum = 0;
        CharmNum = 0;
        CharmTimes = 0;
        m_strPassword = string.Empty;
    }

    /// <summary>
    /// Stores both charm values before refreshing the charm view, so UpdateUI reads the new pair.
    /// </summary>
    public void UpdateCharmData(long num, int iTimes)
    {
        CharmNum = num;
        CharmTimes = iTimes;
        FortuneCenterUI.Instance.UpdateUI(emBankDataType.em_Bank_Charm);
    }

    /// <summary>
    /// Opens the Fortune loading indicator with the global timeout, then asks for the banked coin
    /// count. UpdateUI closes the indicator when a new BankNum is set while the panel is open.
    /// </summary>
    public void clientQueryGold()
    {
        LoadingUI.Instance.ShowLoading(Global.LoadingTipOutTime, LoadingTypeE.em_Type_Fortune);
        NetMgr.GetSingletonPtr().SendQueryGold();
    }

    /// <summary>
    /// Same pattern for the charm value and the remaining exchange count.
    /// </summary>
    public void clientQueryCharm()
    {
        LoadingUI.Instance.ShowLoading(Global.LoadingTipOutTime, LoadingTypeE.em_Type_Fortune);
        NetMgr.GetSingletonPtr().SendQueryCharmValue();
    }

    /// <summary>
    /// Closes the loading indicator and stores gold as the banked total through BankNum, which
    /// refreshes the coin view. Tip 2057 is shown after that.
    /// </summary>
    public void DepositGoldCallback(long gold)
    {
        LoadingUI.Instance.CloseLoading(LoadingTypeE.em_Type_Fortune);
        BankNum = gold;

        string strMsg = Util.LoadStringCsvFromDict(2057);
        TipDialogUI.Instance.ShowTip(strMsg);
    }

    /// <summary>
    /// Takes charmValue and restOptTimes from the message, refreshes the charm view through
    /// UpdateCharmData, then shows tip 4801.
    /// </summary>
    public void CharmExchangeCallback(MsgEntityCharmValue value)
    {
        LoadingUI.Instance.CloseLoading(LoadingTypeE.em_Type_Fortune);
        UpdateCharmData(value.charmValue, value.restOptTimes);

        string strMsg = Util.LoadStringCsvFromDict(4801);
        TipDialogUI.Instance.ShowTip(strMsg);
    }

    /// <summary>
    /// Mirrors DepositGoldCallback with tip 2060: gold replaces BankNum and the coin view
    /// refreshes.
    /// </summary>
    public void handleFetchGold(long gold)
    {
        LoadingUI.Instance.CloseLoading(LoadingTypeE.em_Type_Fortune);
        BankNum = gold;

        string strMsg = Util.LoadStringCsvFromDict(2060);
        TipDialogUI.Instance.ShowTip(strMsg);
    }

    /// <summary>
    /// Maps four error codes to feedback after closing the loading indicator. The first two use the
    /// int ShowWarning overload, which also hides MainContent; the last two only show a tip. Any
    /// other code just closes the indicator.
    /// </summary>
    public void handleException(LOCAL_ERROR_CODE error)
    {
        LoadingUI.Instance.CloseLoading(LoadingTypeE.em_Type_Fortune);

        if (error == LOCAL_ERROR_CODE.EC_PC_JJHLOGIN_ERROR)
        {
            //账号不匹配
            FortuneCenterUI.Instance.ShowWarning(2051);
        }
        else if (error == LOCAL_ERROR_CODE.EC_Login_2)
        {
            //银行状态异常必须退出游戏
            FortuneCenterUI.Instance.ShowWarning(2052);
        }
        else if (error == LOCAL_ERROR_CODE.EC_drawCoin_2)
        {
            //取出失败，密码或金币数不正确
            var strMsg = Util.LoadStringCsvFromDict(2059);
            TipDialogUI.Instance.ShowTip(strMsg);
        }
        else if (error == LOCAL_ERROR_CODE.EC_ExchangeCharm_2)
        {
            var strMsg = Util.LoadStringCsvFromDict(1050);
            TipDialogUI.Instance.ShowTip(strMsg);
        }
    }

    /// <summary>
    /// 对网络提示的处理
    /// </summary>
    /// <param name="type"></param>
    /// <param name="tips"></param>
    public void HandleNetTip(NetTipType type, string tips = "")
    {
        LoadingUI.Instance.CloseLoading(LoadingTypeE.em_Type_Fortune);
        if (type == NetTipType.Maintenance)
        {
            FortuneCenterUI.Instance.ShowWarning(tips, 2053);
        }
    }

    /// <summary>
    /// A result of 0 shows the warning, using msg or string 2071 when msg is empty. Any other
    /// value, including the default -1, asks FortuneCenterUI to show the main content, which it
    /// ignores while a warning is up.
    /// </summary>
    public void HandleBankState(int result = -1, string msg = "")
    {
        LoadingUI.Instance.CloseLoading(LoadingTypeE.em_Type_Fortune);
        if (result == 0)
        {
            //禁止使用
            FortuneCenterUI.Instance.ShowWarning(msg, 2071);
            FortuneCenterUI.Instance.ShowMainContent(false);
        }
        else
        {
            FortuneCenterUI.Instance.ShowMainContent(true);
        }
    }

    /// <summary>
    /// A result of 0 opens the password registration view. A result of 1 closes it, shows tip 2045
    /// and requests the coin count right away. A result of 2 shows tip 2046, and other values only
    /// close the loading indicator.
    /// </summary>
    public void HandleSetBankPwd(int result)
    {
        LoadingUI.Instance.CloseLoading(LoadingTypeE.em_Type_Fortune);

        switch (result)
        {
            case 0:
                //玩家的密码已存在
                FortuneCenterUI.Instance.ShowRegisterBankPwd();
                break;
            case 1:
                //成功设置密码
                FortuneCenterUI.Instance.HideRegisterBankPwd();
                var msg1 = Util.LoadStringCsvFromDict(2045);
                TipDialogUI.Instance.ShowTip(msg1, false);

                clientQueryGold();
                LoadingUI.Instance.ShowLoading(0.0f, LoadingTypeE.em_Type_Fortune);
                break;
            case 2:
                //失败
                var msg2 = Util.LoadStringCsvFromDict(2046);
                TipDialogUI.Instance.ShowTip(msg2, false);

                break;
        }
    }

    /// <summary>
    /// Checks in order: an empty password gives tip 2043, a length outside 6 to 14 characters gives
    /// 2044, and a confirmation that is not identical gives 2042. The comparison is ordinal, so it
    /// is case-sensitive. Only after all three is the password sent. For example, abc12 fails on
    /// length, while abc123 with confirmation ABC123 fails on the match.
    /// </summary>
    public void SetBankPwk(string bankPwd, string confirmPwd)
    {
        LoadingUI.Instance.CloseLoading(LoadingTypeE.em_Type_Fortune);
        if (bankPwd == null || bankPwd.Length <= 0)
        {
            string strMsg = Util.LoadStringCsvFromDict(2043);
            TipDialogUI.Instance.ShowTip(strMsg, false);
            return;
        }

        if (bankPwd.Length < 6 || bankPwd.Length > 14)
        {
            string strMsg = Util.LoadStringCsvFromDict(2044);
            TipDialogUI.Instance.ShowTip(strMsg, false);
            return;
        }

        if (string.CompareOrdinal(bankPwd, confirmPwd) != 0)
        {
            string strMsg = Util.LoadStringCsvFromDict(2042);
            TipDialogUI.Instance.ShowTip(strMsg, false);
            return;
        }

        NetMgr.GetSingletonPtr().SendSetBankPwd(bankPwd);
    }

    /// <summary>
    /// Checks a deposit. Empty or non-numeric text and amounts under 50000 show tip 2054, and an
    /// amount above the coins in hand shows 2055. With 80000 coins in hand, 60000 is sent and 90000
    /// is refused. long.TryParse with default styles accepts leading and trailing white space and a
    /// sign, so -5 parses and then fails the minimum. The request is sent before the loading
    /// indicator opens.
    /// </summary>
    public void StorageGold(string storageGold)
    {
        if (string.IsNullOrEmpty(storageGold))
        {
            TipDialogUI.Instance.ShowTip(Util.LoadStringCsvFromDict(2054));
            return;
        }

        int nNeedLevel = gameInfo.getInstance().UserSelf.Level + 1;
        if (nNeedLevel < REQUIREMENTLEVEL)
        {
            return;
        }

        long nOwnCoinNum = gameInfo.getInstance().UserSelf.CoinCount;
        //解析
        long nStorageNum = 0;
        if (!long.TryParse(storageGold, out nStorageNum))
        {
            TipDialogUI.Instance.ShowTip(Util.LoadStringCsvFromDict(2054));
            return;
        }
        //存入数值过少
        if (nStorageNum < STORAGEMINNUM)
        {
            TipDialogUI.Instance.ShowTip(Util.LoadStringCsvFromDict(2054));
            return;
        }

        //存入数值过大
        if (nStorageNum > nOwnCoinNum)
        {
            TipDialogUI.Instance.ShowTip(Util.LoadStringCsvFromDict(2055));
            return;
        }
        NetMgr.GetSingletonPtr().SendDepositGold(nStorageNum);
        LoadingUI.Instance.ShowLoading(Global.LoadingTipOutTime, LoadingTypeE.em_Type_Fortune);
    }

    /// <summary>
    /// An empty amount returns without a tip. After the checks below, the loading indicator opens
    /// before the amount and the typed password are sent.
    /// </summary>
    public void FetchGold(string fetchGold, string strPassword)
    {
        long nBankNum = BankNum;
        if (string.IsNullOrEmpty(fetchGold))
        {
            return;
        }

        // Non-numeric text shows the same tip as a non-positive amount.
        long nfetchGold = 0;
        if (!long.TryParse(fetchGold, out nfetchGold))
        {
            TipDialogUI.Instance.ShowTip(Util.LoadStringCsvFromDict(2061));
            return;
        }
        if (nfetchGold <= 0)
        {
            TipDialogUI.Instance.ShowTip(Util.LoadStringCsvFromDict(2061));
            return;
        }
        if (string.IsNullOrEmpty(strPassword))
        {
            TipDialogUI.Instance.ShowTip(Util.LoadStringCsvFromDict(2062));
            return;
        }

        LoadingUI.Instance.ShowLoading(Global.LoadingTipOutTime, LoadingTypeE.em_Type_Fortune);
        NetMgr.GetSingletonPtr().SendFetchGold(nfetchGold, strPassword);
    }

    /// <summary>
    /// Checks in order: exchanges left, a non-empty amount, parsable text (unparsable text returns
    /// with no tip), a value from 1 to 100, no more than CharmNum, then a non-empty password. With
    /// CharmTimes 2 and CharmNum 40, an amount of 50 passes the 100 limit but fails against
    /// CharmNum with tip 2063.
    /// </summary>
    public void ExchangeCharm(string strCharmNum, string strBankPwd)
    {
        //转换次数
        if (CharmTimes <= 0)
        {
            //转换次数为0
            TipDialogUI.Instance.ShowTip(Util.LoadStringCsvFromDict(2064));
            return;
        }
        //输出魅力值为空
        if (string.IsNullOrEmpty(strCharmNum))
        {
            TipDialogUI.Instance.ShowTip(Util.LoadStringCsvFromDict(2072));
            return;
        }

        long nCharNum = 0;
        if (!long.TryParse(strCharmNum, out nCharNum))
        {
            return;
        }

        if (nCharNum <= 0)
        {
            TipDialogUI.Instance.ShowTip(Util.LoadStringCsvFromDict(2072));
            return;
        }
        //最多同时兑换100
        if (nCharNum > 100)
        {
            TipDialogUI.Instance.ShowTip(Util.LoadStringCsvFromDict(2065));
            return;
        }

        if (nCharNum > CharmNum)
        {
            TipDialogUI.Instance.ShowTip(Util.LoadStringCsvFromDict(2063));
            return;
        }

        if (string.IsNullOrEmpty(strBankPwd))
        {
            TipDialogUI.Instance.ShowTip(Util.LoadStringCsvFromDict(2062));
            return;
        }

        LoadingUI.Instance.ShowLoading(Global.LoadingTipOutTime, LoadingTypeE.em_Type_Fortune);
        NetMgr.GetSingletonPtr().SendExchangeCharmValue(nCharNum, strBankPwd);
    }
}
