/*
 * Drives the account registration dialog. It has two forms, phone-number registration and ordinary
 * account registration, which are selected by two toggles and share one get-code button.
 * m_needSendUser records which form is active and decides which inputs sendGetSMS and
 * onSumitBtClick read. Requesting a code validates the phone number, disables the button and
 * starts a one-second countdown coroutine; on failure, the network callbacks and the error handler
 * close the loading indicator and re-enable the button. Submitting validates the active form and
 * sends a login-time or in-game registration request, depending on the current game state.
 */
using MileZa.Net;
using System.Collections;
using UnityEngine;

//用户注册界面
public class Panel_Register : UIBase
{
    //手机账号注册
    private UIToggle m_MobilePhoneTog;
    private GameObject m_MobilePhoneObj;
    //普通账号注册
    private UIToggle m_CommonTog;
    private GameObject m_CommonObj;
    //手机号注册
    private UIInput m_ipRegPhone;
    private UIInput m_ipRegPassword;
    private UIInput m_ipRegSMS; //验证码
    /// <summary>
    /// Shows the remaining seconds on the get-code button while the countdown runs; it is hidden
    /// whenever the button is enabled.
    /// </summary>
    private UILabel m_lbRegTime;
    /// <summary>
    /// Shared by both forms; OnMobilePhone and OnCommon move it to the position that fits the
    /// active form.
    /// </summary>
    private UIButton m_btGetSMS;
    //普通账号
    private UIInput m_ipCommonRegUser;
    private UIInput m_ipCommonRegPhone;
    private UIInput m_ipCommonRegPassword;
    private UIInput m_ipCommonRegSMS; //验证码
    //是否为普通账号注册
    private bool m_needSendUser;
    //倒计时剩余时间
    private float m_fTime;
    //实例
    public static Panel_Register m_Instance = null;
    /// <summary>
    /// Looked up from UIMgr by panel name on first access and cached in the public static field.
    /// The as cast yields null if the component found is not a Panel_Register.
    /// </summary>
    public static Panel_Register Instance
    {
        get
        {
            if (m_Instance == null)
            {
                m_Instance = Singleton<UIMgr>.Instance.GetPanelComponent("Panel_Register") as Panel_Register;
            }
            return m_Instance;
        }
    }

    protected override void V_Init()
    {
        base.V_Init();
        // Sets the panel's draw depth from the shared depth table so the dialog sorts correctly
        // against the other panels.
        this.transform.GetComponent<UIPanel>().depth = Defines.Def_Panel_Depth.RegisterUI;
        GameObject tempObject = null;
        UILabel label = null;
        //关闭按钮
        tempObject = transform.Find("Sprite_CloseBt").gameObject;
        UIEventListener.Get(tempObject).onClick = onCloseBtClick;

        //提示信息
        label = transform.Find("Sprite_TipsBg/Label").GetComponent<UILabel>();
        label.text = Singleton<CSVLoadMgr>.Instance.m_stringCSV.GetString(5707); //为了您的账号安全，每个手机号只能绑定一个账号。
        label.color = Defines.UIColor.colDeepBack;

        //手机注册UI
        m_MobilePhoneObj = transform.Find("MobilePhoneRegistered").gameObject;
        //切换按钮
        m_MobilePhoneTog = transform.Find("MobilePhoneToggle").GetComponent<UIToggle>();
        // Each toggle reports to its own handler on every change, including when it turns off, and
        // each handler ignores the off case.
        EventDelegate.Add(m_MobilePhoneTog.onChange, OnMobilePhone);

        //普通账号UI
        m_CommonObj = transform.Find("CommonRegistered").gameObject;
        //切换按钮
        m_CommonTog = transform.Find("CommonToggle").GetComponent<UIToggle>();
        EventDelegate.Add(m_CommonTog.onChange, OnCommon);


        //手机账号注册
        label = Util.Get<UILabel>(transform, "MobilePhoneRegistered/Input_Phone/Sprite_Pre/Label_Pre");
        label.text = Util.LoadStringCsvFromDict(5712);
        label.color = Defines.UIColor.colLabelSetText;
        label = Util.Get<UILabel>(transform, "MobilePhoneRegistered/Input_Password/Sprite_Pre/Label_Pre");
        label.text = Util.LoadStringCsvFromDict(5713);
        label.color = Defines.UIColor.colLabelSetText;
        label = Util.Get<UILabel>(transform, "MobilePhoneRegistered/Input_SMS/Sprite_Pre/Label_Pre");
        label.text = Util.LoadStringCsvFromDict(5714);
        label.color = Defines.UIColor.colLabelSetText;

        //手机号input
        m_ipRegPhone = transform.Find("MobilePhoneRegistered/Input_Phone").GetComponent<UIInput>();
        m_ipRegPhone.defaultText = Singleton<CSVLoadMgr>.Instance.m_stringCSV.GetString(5716);
        m_ipRegPhone.inputType = UIInput.InputType.Standard;
        m_ipRegPhone.keyboardType = UIInput.KeyboardType.NumberPad;
        m_ipRegPhone.validation = UIInput.Validation.IntegerNum;
        // Eleven digits is also the exact length that onSumitBtClick and sendGetSMS require, and
        // IntegerNum validation keeps the field numeric.
        m_ipRegPhone.characterLimit = 11;
        //密码input
        m_ipRegPassword = transform.Find("MobilePhoneRegistered/Input_Password").GetComponent<UIInput>();
        m_ipRegPassword.defaultText = Singleton<CSVLoadMgr>.Instance.m_stringCSV.GetString(5715);
        m_ipRegPassword.inputType = UIInput.InputType.Password;
        m_ipRegPassword.keyboardType = UIInput.KeyboardType.ASCIICapable;
        m_ipRegPassword.validation = UIInput.Validation.None;
        // Accepts up to 20 characters, matching the upper bound checked on submit.
        m_ipRegPassword.characterLimit = 20;
        //验证码
        m_ipRegSMS = transform.Find("MobilePhoneRegistered/Input_SMS").GetComponent<UIInput>();
        m_ipRegSMS.defaultText = Singleton<CSVLoadMgr>.Instance.m_stringCSV.GetString(5706);
        m_ipRegSMS.inputType = UIInput.InputType.Standard;
        m_ipRegSMS.keyboardType = UIInput.KeyboardType.NumberPad;
        m_ipRegSMS.validation = UIInput.Validation.IntegerNum;
        // Six digits, the exact length onSumitBtClick requires for the code.
        m_ipRegSMS.characterLimit = 6;
        //获取验证码按扭
        tempObject = transform.Find("Sprite_GetSMSBt").gameObject;
        // One handler serves both forms; sendGetSMS reads m_needSendUser to decide which phone
        // input and code type to use.
        UIEventListener.Get(tempObject).onClick = onGetSMSCodeBtClick;
        m_btGetSMS = tempObject.GetComponent<UIButton>();
        m_lbRegTime = tempObject.transform.Find("Label_Time").GetComponent<UILabel>();
        //提交按钮
        tempObject = transform.Find("MobilePhoneRegistered/Sprite_SumitBt").gameObject;
        UIEventListener.Get(tempObject).onClick = onSumitBtClick;


        //普通账号注册
        label = Util.Get<UILabel>(transform, "CommonRegistered/Input_Phone/Sprite_Pre/Label_Pre");
        label.text = Util.LoadStringCsvFromDict(5712);
        label.color = Defines.UIColor.colLabelSetText;
        label = Util.Get<UILabel>(transform, "CommonRegistered/Input_Password/Sprite_Pre/Label_Pre");
        label.text = Util.LoadStringCsvFromDict(5713);
        label.color = Defines.UIColor.colLabelSetText;
        label = Util.Get<UILabel>(transform, "CommonRegistered/Input_SMS/Sprite_Pre/Label_Pre");
        label.text = Util.LoadStringCsvFromDict(5714);
        label.color = Defines.UIColor.colLabelSetText;

        //账号input
        m_ipCommonRegUser = transform.Find("CommonRegistered/Input_User").GetComponent<UIInput>();
        m_ipCommonRegUser.defaultText = Util.LoadStringCsvFromDict(6661);
        m_ipCommonRegUser.inputType = UIInput.InputType.Standard;
        m_ipCommonRegUser.keyboardType = UIInput.KeyboardType.Default;
        m_ipCommonRegUser.validation = UIInput.Validation.Username;
        // Sixteen characters is also the upper bound of the 4 to 16 length check on submit.
        m_ipCommonRegUser.characterLimit = 16;

        //手机号input
        m_ipCommonRegPhone = transform.Find("CommonRegistered/Input_Phone").GetComponent<UIInput>();
        m_ipCommonRegPhone.defaultText = Singleton<CSVLoadMgr>.Instance.m_stringCSV.GetString(5716);
        m_ipCommonRegPhone.inputType = UIInput.InputType.Standard;
        m_ipCommonRegPhone.keyboardType = UIInput.KeyboardType.NumberPad;
        m_ipCommonRegPhone.validation = UIInput.Validation.IntegerNum;
        m_ipCommonRegPhone.characterLimit = 11;
        //密码input
        m_ipCommonRegPassword = transform.Find("CommonRegistered/Input_Password").GetComponent<UIInput>();
        m_ipCommonRegPassword.defaultText = Singleton<CSVLoadMgr>.Instance.m_stringCSV.GetString(5715);
        m_ipCommonRegPassword.inputType = UIInput.InputType.Password;
        m_ipCommonRegPassword.keyboardType = UIInput.KeyboardType.ASCIICapable;
        m_ipCommonRegPassword.validation = UIInput.Validation.None;
        m_ipCommonRegPassword.characterLimit = 24;
        //验证码
        m_ipCommonRegSMS = transform.Find("CommonRegistered/Input_SMS").GetComponent<UIInput>();
        m_ipCommonRegSMS.defaultText = Singleton<CSVLoadMgr>.Instance.m_stringCSV.GetString(5706);
        m_ipCommonRegSMS.inputType = UIInput.InputType.Standard;
        m_ipCommonRegSMS.keyboardType = UIInput.KeyboardType.NumberPad;
        m_ipCommonRegSMS.validation = UIInput.Validation.IntegerNum;
        m_ipCommonRegSMS.characterLimit = 6;
        //提交按钮
        tempObject = transform.Find("CommonRegistered/Sprite_SumitBt").gameObject;
        // Both submit buttons share onSumitBtClick, which branches on m_needSendUser.
        UIEventListener.Get(tempObject).onClick = onSumitBtClick;
    }

    public void OnMobilePhone()
    {
        // onChange also fires when this toggle is switched off; only the toggle being turned on
        // reconfigures the panel.
        if (m_MobilePhoneTog.value == false)
            return;

        // Switching forms stops any running countdown and re-enables the get-code button, so a
        // code can be requested for the other form at once.
        SetGetSMSCodeBtState(true);
        m_btGetSMS.transform.localPosition = new Vector3(140, -59.2f, 0);
        m_MobilePhoneObj.SetActive(true);
        m_CommonObj.SetActive(false);
        // Selects the phone form, so submit and get-code read the m_ipReg inputs and send code
        // type 1.
        m_needSendUser = false;
    }

    public void OnCommon()
    {
        if (m_CommonTog.value == false)
            return;

        SetGetSMSCodeBtState(true);
        m_btGetSMS.transform.localPosition = new Vector3(140, -75, 0);
        m_CommonObj.SetActive(true);
        m_MobilePhoneObj.SetActive(false);
        // Selects the ordinary form, so submit also checks and sends the username, and get-code
        // sends type 2.
        m_needSendUser = true;
    }

    public void Show()
    {
        // Clears only the phone form inputs; the ordinary form keeps what was typed, and the
        // selected toggle and m_needSendUser stay as they were.
        m_ipRegPhone.value = string.Empty;
        m_ipRegPassword.value = string.Empty;
        m_ipRegSMS.value = string.Empty;
        SetGetSMSCodeBtState(true);
        this.SetVisible(true);
    }

    public void Hide()
    {
        this.SetVisible(false);
    }

    //验证码倒计时
    IEnumerator updateCodeTime()
    {
        // One tick of the countdown. SetGetSMSCodeBtState sets m_fTime to 59, so the label shows
        // 58s after the first second and 0s after the 59th. One second later the time is 0 and the
        // button is enabled again, about 60 seconds in all.
        yield return new WaitForSeconds(1);
        m_lbRegTime.text = string.Empty;
        if (m_fTime > 0)
        {
            m_lbRegTime.text = "(" + (m_fTime - 1) + "s)";

            m_fTime -=  1;
            // Each tick starts the next one by name; starting by string is what lets
            // StopCoroutine("updateCodeTime") end the chain when the button is re-enabled.
            StartCoroutine("updateCodeTime");
        }
        else
        {
            SetGetSMSCodeBtState(true);
        }
    }

    //设置验证码获取按钮状态
    void SetGetSMSCodeBtState(bool bEnable)
    {
        if (bEnable)
        {
            m_btGetSMS.isEnabled = true;
            m_lbRegTime.gameObject.SetActive(false);
            // Stopping here ends any pending tick, so it cannot later overwrite the label or
            // disable the button state again.
            StopCoroutine("updateCodeTime");
        }
        else
        {
            m_btGetSMS.isEnabled = false;
            m_fTime = 59;
            // m_fTime is set before the coroutine starts because the first tick reads it.
            StartCoroutine("updateCodeTime");
            m_lbRegTime.gameObject.SetActive(true);
        }
    }

    //界面“关闭”按扭回调
    void onCloseBtClick(GameObject obj)
    {
        MonoSingleton<soundManager>.Instance.playNormalSound(soundEffectType.NormalButton, 1f);
        Hide();
    }

    //“获取验证码”按扭回调
    void onGetSMSCodeBtClick(GameObject obj)
    {
        MonoSingleton<soundManager>.Instance.playNormalSound(soundEffectType.NormalButton, 1f);
        // sendGetSMS disables the button before the request goes out, so repeated taps cannot send
        // several SMS requests. The failure callbacks re-enable it.
        sendGetSMS();
    }

    //提交按扭回调
    void onSumitBtClick(GameObject obj)
    {
        MonoSingleton<soundManager>.Instance.playNormalSound(soundEffectType.NormalButton, 1f);
        // Validation runs in field order and stops at the first failure, so each press shows one
        // tip.
        if (m_needSendUser)
        {
            //检查账号
            string str1 = string.Empty;
            // Only the length is checked here; the character rule comes from the Username
            // validation set on the input.
            if (m_ipCommonRegUser.value.Length < 4 || m_ipCommonRegUser.value.Length > 16)
            {
                str1 = "账号为4-16位英文或数字。";
                TipDialogUI.Instance.ShowTips(NetTipTypeE.tip, str1, true, false);
                return;
            }
            //检查手机号码
            if (m_ipCommonRegPhone.value.Length != 11)
            {
                str1 = Singleton<CSVLoadMgr>.Instance.m_stringCSV.GetString(2014); //手机号格式不正确
                TipDialogUI.Instance.ShowTips(NetTipTypeE.tip, str1, true, false);
                return;
            }
            //检查密码
            if (m_ipCommonRegPassword.value.Length < 6 || m_ipCommonRegPassword.value.Length > 20)
            {
                // An empty password gets the enter-password tip; any other length outside 6 to 20,
                // such as 5 or 21, gets the password-rule tip.
                if (m_ipCommonRegPassword.value.Length <= 0)
                {
                    str1 = Singleton<CSVLoadMgr>.Instance.m_stringCSV.GetString(2002); //请输入密码
                }
                else
                {
                    str1 = Singleton<CSVLoadMgr>.Instance.m_stringCSV.GetString(2004); //密码提示
                }
                TipDialogUI.Instance.ShowTips(NetTipTypeE.tip, str1, true, false);
                return;
            }
            //检查验证码
            if (m_ipCommonRegSMS.value.Length != 6)
            {
                str1 = Singleton<CSVLoadMgr>.Instance.m_stringCSV.GetString(5711);
                TipDialogUI.Instance.ShowTips(NetTipTypeE.tip, str1, true, false);
                return;
            }

            // The username is passed as the optional fourth argument only in this form.
            sendRegister(m_ipCommonRegPhone.value, m_ipCommonRegPassword.value, m_ipCommonRegSMS.value, m_ipCommonRegUser.value);
        }
        else
        {
            string str = string.Empty;
            //检查手机号码
            if (m_ipRegPhone.value.Length != 11)
            {
                str = Singleton<CSVLoadMgr>.Instance.m_stringCSV.GetString(2014); //手机号格式不正确
                TipDialogUI.Instance.ShowTips(NetTipTypeE.tip, str, true, false);
                return;
            }
            //检查密码
            if (m_ipRegPassword.value.Length < 6 || m_ipRegPassword.value.Length > 20)
            {
                if (m_ipRegPassword.value.Length <= 0)
                {
                    str = Singleton<CSVLoadMgr>.Instance.m_stringCSV.GetString(2002); //请输入密码
                }
                else
                {
                    str = Singleton<CSVLoadMgr>.Instance.m_stringCSV.GetString(2004); //密码提示
                }
                TipDialogUI.Instance.ShowTips(NetTipTypeE.tip, str, true, false);
                return;
            }
            //检查验证码
            if (m_ipRegSMS.value.Length != 6)
            {
                str = Singleton<CSVLoadMgr>.Instance.m_stringCSV.GetString(5711);
                TipDialogUI.Instance.ShowTips(NetTipTypeE.tip, str, true, false);
                return;
            }
            // strUser keeps its empty default in the phone form.
            sendRegister(m_ipRegPhone.value, m_ipRegPassword.value, m_ipRegSMS.value);
        }
    }

    //发送注册请求
    void sendRegister(string strPhone, string strPassword, string strCode, string strUser = "")
    {
        // The current game state decides which request is sent, and any state other than these two
        // sends nothing.
        LoadingUI.Instance.ShowLoading(5, LoadingTypeE.em_Type_Common);
        //登录界面
        if (gameInfo.getInstance().CurrentState == gameConfig.GameState.OnLogin)
        {
            MileZa.Net.NetMgr.GetSingletonPtr().SendRegNORDETIALogin(strPhone, strPassword, strCode, strUser);
        }
        //中部主界面
        else if (gameInfo.getInstance().CurrentState == gameConfig.GameState.OnMiddleUI)
        {
            MileZa.Net.NetMgr.GetSingletonPtr().SendRegBindNORDETIA(strPhone, strPassword, strCode, strUser);
        }
    }

    //发送验证码
    void sendGetSMS()
    {
        string strPhone = string.Empty;
        string strErrorTip = string.Empty;
        int iType = 0; //验证码类型 (1:手机账号注册 2:普通账号注册）
        // The active form picks both the phone input and the code type sent with it.
        if (m_needSendUser)
        {
            strPhone = m_ipCommonRegPhone.value;
            iType = 2;
            if (m_ipCommonRegPhone.value.Length != 11)
            {
                strErrorTip = Singleton<CSVLoadMgr>.Instance.m_stringCSV.GetString(2014); //手机号格式不正确
                TipDialogUI.Instance.ShowTips(NetTipTypeE.tip, strErrorTip, true, false);
                return;
            }
        }
        else
        {
            strPhone = m_ipRegPhone.value;
            iType = 1;
            if (m_ipRegPhone.value.Length != 11)
            {
                strErrorTip = Singleton<CSVLoadMgr>.Instance.m_stringCSV.GetString(2014); //手机号格式不正确
                TipDialogUI.Instance.ShowTips(NetTipTypeE.tip, strErrorTip, true, false);
                return;
            }
        }
        // Only an 11-digit number reaches here. The loading indicator, the disabled button and the
        // countdown all start before the request is sent.
        LoadingUI.Instance.ShowLoading(60, LoadingTypeE.em_Type_Common);
        SetGetSMSCodeBtState(false);
        NetMgr.GetSingletonPtr().SendGetSMS(strPhone, iType);
    }

    //手机账号注册返回
    public void SynRegisterCallback()
    {
        // Ignores the callback when the dialog is not active, leaving any loading indicator
        // untouched.
        if (this.gameObject.activeSelf == false)
            return;

        // Closes the loading indicator opened by sendRegister and hides the dialog.
        LoadingUI.Instance.CloseLoading(LoadingTypeE.em_Type_Common);
        Hide();
    }

    //获取验证码返回
    public void SynGetSMSCallback(int iResult)
    {
        LoadingUI.Instance.CloseLoading(LoadingTypeE.em_Type_Common);
        // Every result except 0 stops the countdown and re-enables the button. Result 0 leaves the
        // countdown running.
        if (iResult != 0)
            SetGetSMSCodeBtState(true);

        string strTips = string.Empty;
        // Results outside 0 to 2 show no tip.
        switch (iResult)
        {
            case 0:
                strTips = Singleton<CSVLoadMgr>.Instance.m_stringCSV.GetString(5708); //验证码发送成功！
                TipDialogUI.Instance.ShowTips(NetTipTypeE.tip, strTips, true, false);
                break;
            case 1:
                strTips = Singleton<CSVLoadMgr>.Instance.m_stringCSV.GetString(5709); //该手机号已经绑定！
                TipDialogUI.Instance.ShowTips(NetTipTypeE.tip, strTips, true, false);
                break;
            case 2:
                strTips = Singleton<CSVLoadMgr>.Instance.m_stringCSV.GetString(5710); //验证码发送失败，请稍后再试！
                TipDialogUI.Instance.ShowTips(NetTipTypeE.tip, strTips, true, false);
                break;
            default:
                break;
        }
    }

    //验证码错误状态处理
    public void SMSErrorCodeHandle(LOCAL_ERROR_CODE errorCode)
    {
        // Each listed registration or code error closes the loading indicator and re-enables the
        // get-code button, which stops the countdown; any other code is ignored here.
        switch (errorCode)
        {
            case LOCAL_ERROR_CODE.EC_Register_SMS_TimeOut:
            case LOCAL_ERROR_CODE.EC_Register_Phone_Registered:
            case LOCAL_ERROR_CODE.EC_Register_SMS_NumMax:
            case LOCAL_ERROR_CODE.EC_Register_SMS_60S:
            case LOCAL_ERROR_CODE.EC_Register_Fail_Try_Again:
            case LOCAL_ERROR_CODE.EC_Register_Often:
                LoadingUI.Instance.CloseLoading(LoadingTypeE.em_Type_Common);
                SetGetSMSCodeBtState(true);
                break;
        }
    }
}
