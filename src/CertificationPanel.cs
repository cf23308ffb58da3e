/*
 * Drives a real-name verification form that checks an identity number, name and mobile number,
 * requests an SMS code, then submits all four fields through NetMgr. V_Init binds the child
 * widgets and click handlers by path. Show and OnClose set and clear
 * Global.Instance.Centification. Requesting a code disables its button and starts a self-chaining
 * coroutine that counts down about sixty seconds before SetGetSMSCodeBtState(true) re-enables it.
 */
using System.Collections;
using MileZa.Net;
using UnityEngine;

public class CertificationPanel : UIBase {
    /// <summary>
    /// Looks the panel up through UIMgr on first access and caches it in m_Instance, so later calls
    /// skip the lookup while the field is non-null.
    /// </summary>
    public new static CertificationPanel Instance {
        get {
            if (m_Instance == null) {
                m_Instance = UIMgr.Instance.GetPanelComponent("CertificationPanel") as CertificationPanel;
            }

            return m_Instance;
        }
    }

    private Transform myTransform;
    private UIButton mCloseBtn;
    private UIButton mGetCodeBtn;
    private UILabel m_lbRegTime;
    private UISprite m_lbRegTip;
    private UIButton mSubmitButton;
    private UIInput mInputIdentity;
    private UIInput mInputUserName;
    private UIInput mInputMobile;
    private UIInput mInputMobileCode;
    public static CertificationPanel m_Instance = null;

    /// <summary>
    /// Every Find path must match the panel's prefab hierarchy; a missing child makes GetComponent
    /// throw on a null transform.
    /// </summary>
    protected override void V_Init() {
        base.V_Init();
        myTransform = transform;
        mCloseBtn = myTransform.Find("CloseBtn").GetComponent<UIButton>();
        UIEventListener.Get(mCloseBtn.gameObject).onClick += OnClose;
        mGetCodeBtn = myTransform.Find("GetCodeBtn").GetComponent<UIButton>();
        UIEventListener.Get(mGetCodeBtn.gameObject).onClick += OnGetCode;
        m_lbRegTime = myTransform.Find("GetCodeBtn/LabelTime").GetComponent<UILabel>();
        m_lbRegTip = myTransform.Find("GetCodeBtn/Sprite").GetComponent<UISprite>();
        mSubmitButton = myTransform.Find("SubmitButton").GetComponent<UIButton>();
        UIEventListener.Get(mSubmitButton.gameObject).onClick += OnSubmit;
        mInputIdentity = myTransform.Find("Input_Identity").GetComponent<UIInput>();
        mInputUserName = myTransform.Find("Input_UserName").GetComponent<UIInput>();
        mInputMobile = myTransform.Find("Input_Mobile").GetComponent<UIInput>();
        mInputMobileCode = myTransform.Find("Input_MobileCode").GetComponent<UIInput>();
    }

    /// <summary>
    /// Resets the code button to enabled each time the panel opens, so a countdown left from a
    /// previous opening is not shown.
    /// </summary>
    public void Show() {
        myTransform.gameObject.SetActive(true);
        SetGetSMSCodeBtState(true);
        Global.Instance.Centification = true;
    }

    private void OnClose(GameObject go) {
        myTransform.gameObject.SetActive(false);
        Global.Instance.Centification = false;
    }

    /// <summary>
    /// Checks run in order and stop at the first failure, so only one tip shows at a time.
    /// </summary>
    private void OnGetCode(GameObject go) {
        var identity = mInputIdentity.value;
        if (string.IsNullOrEmpty(identity)) {
            TipDialogUI.Instance.ShowTip("身份证号不能为空！", false);
            return;
        }

        // Values longer than 18 characters pass this check and are left to Util.IsIdentityCardNum.
        if (identity.Length < 18) {
            TipDialogUI.Instance.ShowTip("身份证必须为18位", false);
            return;
        }

        if (!Util.IsIdentityCardNum(identity)) {
            TipDialogUI.Instance.ShowTip("不是合法的身份证", false);
            return;
        }

        var username = mInputUserName.value;
        if (string.IsNullOrEmpty(username)) {
            TipDialogUI.Instance.ShowTip("姓名不能为空！", false);
            return;
        }

        if (username.Length <= 1) {
            TipDialogUI.Instance.ShowTip("姓名不能少于2位", false);
            return;
        }

        if (!Util.IsChinese(username)) {
            TipDialogUI.Instance.ShowTip("姓名必须为汉字", false);
            return;
        }

        var mobile = mInputMobile.value;
        if (string.IsNullOrEmpty(mobile)) {
            TipDialogUI.Instance.ShowTip("手机号不能为空！", false);
            return;
        }

        if (mobile.Length < 11) {
            TipDialogUI.Instance.ShowTip("手机号必须为11位", false);
            return;
        }

        // The button is locked before the request is sent, whatever the server later answers.
        SetGetSMSCodeBtState(false);
        NetMgr.GetSingletonPtr().SendRealNameCode(mobile);
    }

    /// <summary>
    /// Repeats the form checks with a regex for the identity number instead of
    /// Util.IsIdentityCardNum, and also requires the SMS code.
    /// </summary>
    private void OnSubmit(GameObject go) {
        var identity = mInputIdentity.value;
        if (string.IsNullOrEmpty(identity)) {
            TipDialogUI.Instance.ShowTip("身份证号不能为空！", false);
            return;
        }

        // Accepts 15 digits, 18 digits, or 17 digits followed by a digit or X in either case; for
        // example, 17 digits plus "x" passes.
        if (!System.Text.RegularExpressions.Regex.IsMatch(identity, @"^(\d{15}$|^\d{18}$|^\d{17}(\d|X|x))$",
                System.Text.RegularExpressions.RegexOptions.IgnoreCase)) {
            TipDialogUI.Instance.ShowTip("请输入正确的身份证号码！", false);
            return;
        }

        var username = mInputUserName.value;
        if (string.IsNullOrEmpty(username)) {
            TipDialogUI.Instance.ShowTip("姓名不能为空！", false);
            return;
        }

        if (username.Length <= 1) {
            TipDialogUI.Instance.ShowTip("姓名不能少于2位", false);
            return;
        }

        if (!Util.IsChinese(username)) {
            TipDialogUI.Instance.ShowTip("姓名必须为汉字", false);
            return;
        }

        var mobile = mInputMobile.value;
        if (string.IsNullOrEmpty(mobile)) {
            TipDialogUI.Instance.ShowTip("手机号不能为空！", false);
            return;
        }

        if (mobile.Length < 11) {
            TipDialogUI.Instance.ShowTip("手机号必须为11位", false);
            return;
        }

        var mobileCode = mInputMobileCode.value;
        if (string.IsNullOrEmpty(mobileCode)) {
            TipDialogUI.Instance.ShowTip("验证码不能为空！", false);
            return;
        }

        // The regex only lets an x appear last, so this turns the check character uppercase before
        // sending.
        if (identity.EndsWith("x")) {
            identity = identity.Replace("x", "X");
        }

        NetMgr.GetSingletonPtr().SendRealNameInfo(username, identity, mobile, mobileCode);
        // Shows a 1.5-second common loading overlay after the request is sent.
        LoadingUI.Instance.ShowLoading(1.5f, LoadingTypeE.em_Type_Common);
    }

    /// <summary>
    /// Unlike OnClose, this leaves Global.Instance.Centification unchanged.
    /// </summary>
    public void Hide() {
        gameObject.SetActive(false);
    }

    void SetGetSMSCodeBtState(bool bEnable) {
        if (bEnable) {
            mGetCodeBtn.isEnabled = true;
            m_lbRegTime.gameObject.SetActive(false);
            m_lbRegTip.gameObject.SetActive(true);
            StopCoroutine("updateCodeTime");
        } else {
            mGetCodeBtn.isEnabled = false;
            m_lbRegTime.gameObject.SetActive(true);
            m_lbRegTip.gameObject.SetActive(false);
            StartCoroutine(updateCodeTime(59));
        }
    }

    /// <summary>
    /// Waits one second before each update. Starting at 59, the label goes from "(58s)" down to
    /// "(0s)". The call with 0 then re-enables the button, about 60 seconds after the first wait
    /// began.
    /// </summary>
    IEnumerator updateCodeTime(float fTime) {
        yield return new WaitForSeconds(1);

        if (fTime > 0) {
            m_lbRegTime.text = "(" + (fTime - 1) + "s)";

            // Each tick starts a new coroutine instead of looping inside this one.
            StartCoroutine(updateCodeTime(fTime - 1));
        } else {
            SetGetSMSCodeBtState(true);
        }
    }
}
