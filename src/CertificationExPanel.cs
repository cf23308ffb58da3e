/*
 * Collects a name and identity number for real-name verification and hands them to NetMgr. Show
 * and OnClose toggle the panel and keep Global.Instance.Centification in step with its visibility.
 * OnSubmit validates the inputs in order and stops at the first failure with a tip dialog. A
 * successful submit sends the data but leaves the panel open.
 */
using System.Text.RegularExpressions;
using MileZa.Net;
using UnityEngine;

/// <summary>
/// 新版实名认证界面
/// </summary>
public class CertificationExPanel : UIBase
{
    public static CertificationExPanel m_Instance = null;

    private Transform myTransform = null;

    private UIButton mCloseBtn = null;

    private UIButton mSubmitButton = null;

    private UIInput mInputIdentity = null;

    private UIInput mInputUserName = null;

    public static CertificationExPanel Instance
    {
        get
        {
            if (m_Instance == null)
            {
                m_Instance =
                    Singleton<UIMgr>.Instance.GetPanelComponent("CertificationExPanel") as CertificationExPanel;
            }

            return m_Instance;
        }
    }

    protected override void V_Init()
    {
        base.V_Init();

        myTransform = transform;
        mCloseBtn = myTransform.Find("CloseBtn").GetComponent<UIButton>();
        UIEventListener.Get(mCloseBtn.gameObject).onClick += OnClose;

        mSubmitButton = myTransform.Find("SubmitButton").GetComponent<UIButton>();
        UIEventListener.Get(mSubmitButton.gameObject).onClick += OnSubmit;
        mInputIdentity = myTransform.Find("Input_Identity").GetComponent<UIInput>();
        mInputUserName = myTransform.Find("Input_UserName").GetComponent<UIInput>();
    }

    public void Show()
    {
        myTransform.gameObject.SetActive(true);
        Global.Instance.Centification = true;
    }

    public void OnClose(GameObject go=null)
    {
        myTransform.gameObject.SetActive(false);
        Global.Instance.Centification = false;
    }

    void OnSubmit(GameObject go)
    {
        string identity = mInputIdentity.value;
        if (string.IsNullOrEmpty(identity))
        {
            TipDialogUI.Instance.ShowTip("身份证号不能为空！");
            return;
        }

        // Accepts 15 digits, 18 digits, or 17 digits followed by X or x. For example, 17 digits
        // plus x passes, while 16 digits, or 17 digits followed by any other letter, fails.
        if (!Regex.IsMatch(identity, @"^(\d{15}$|^\d{18}$|^\d{17}(\d|X|x))$", RegexOptions.IgnoreCase))
        {
            TipDialogUI.Instance.ShowTip("请输入正确的身份证号码！");
            return;
        }

        string userName = mInputUserName.value;
        if (string.IsNullOrEmpty(userName))
        {
            TipDialogUI.Instance.ShowTip("姓名不能为空！");
            return;
        }

        // Single-character names are rejected here, and Util.IsChinese then checks the characters.
        if (userName.Length <= 1)
        {
            TipDialogUI.Instance.ShowTip("姓名不能少于2位");
            return;
        }

        if (!Util.IsChinese(userName))
        {
            TipDialogUI.Instance.ShowTip("姓名必须为汉字");
            return;
        }

        // Both extra fields are sent as empty strings.
        string badvantages = string.Empty;
        string taxId = string.Empty;

        // Given the pattern above, an x can only be the final character, so this uppercases just
        // that check character before sending.
        if (identity.EndsWith("x"))
        {
            identity = identity.Replace("x", "X");
        }
        NetMgr.GetSingletonPtr().SendRealNameInfo(userName, identity, badvantages, taxId);
    }
}
