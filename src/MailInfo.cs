using UnityEngine;

/// <summary>
/// One row of the mail list: title, sender and the attachment mark; a tap selects the mail, tells
/// the server it was read and shows it in MailUI's detail area.
/// </summary>
public class MailInfo : MonoBehaviour
{
    private MailUI m_parent = null;
    private int m_iIdx = -1;
    private int m_iMailID = -1;
    private UILabel m_lbTitle = null;
    private UILabel m_lbSender = null;
    private GameObject m_objAffix = null;

    public void SetMailUI(int iIdx, int iMailID, GameObject obj, MailUI parent)
    {
        m_lbTitle = FindComp<UILabel>(obj, "Label_Title");
        m_lbSender = FindComp<UILabel>(obj, "Label_Sender");
        Transform t = obj.transform.Find("Sprite_Affix");
        m_objAffix = t != null ? t.gameObject : null;
        UIEventListener.Get(obj).onClick = onMailClick;
        UpdateUI(iIdx, iMailID, obj, parent);
    }

    public void UpdateUI(int iIdx, int iMailID, GameObject obj, MailUI parent)
    {
        m_iIdx = iIdx;
        m_iMailID = iMailID;
        m_parent = parent;
        Mail mail = Singleton<MailDataMgr>.Instance.GetMailByID(iMailID);
        if (mail == null)
        {
            return;
        }
        if (m_lbTitle != null)
        {
            m_lbTitle.text = mail.m_strTitle;
        }
        if (m_lbSender != null)
        {
            m_lbSender.text = mail.m_strSender;
        }
        UpdateAffixState();
    }

    /// <summary>
    /// The mark shows while the mail still holds attachments (read state 2: collected).
    /// </summary>
    public void UpdateAffixState()
    {
        if (m_objAffix == null)
        {
            return;
        }
        Mail mail = Singleton<MailDataMgr>.Instance.GetMailByID(m_iMailID);
        bool bHave = mail != null && mail.m_iAttachment != null && mail.m_iAttachment.Length > 0 && mail.m_btReadState != 2;
        m_objAffix.SetActive(bHave);
    }

    void onMailClick(GameObject obj)
    {
        if (m_parent == null)
        {
            return;
        }
        m_parent.SELECT_MAIL_ID = m_iMailID;
        m_parent.SendReadMail(m_iMailID);
        m_parent.m_objMailInfoBg.SetActive(true);
        m_parent.UpdateUI(m_iMailID);
    }

    static T FindComp<T>(GameObject obj, string path) where T : Component
    {
        Transform t = obj.transform.Find(path);
        return t != null ? t.GetComponent<T>() : null;
    }
}
