/*
 * Fills one attachment slot of a mail: SetMailUI finds the slot's icon sprite and count label
 * under the given object and keeps them, then UpdateUI looks the mail up by ID and writes the
 * chosen attachment's small item icon and its count.
 */
using UnityEngine;

/// <summary>
/// One attachment slot of a mail with several attachments: the item's icon and its count.
/// </summary>
public class AffixInfo : MonoBehaviour
{
    private UISprite m_spIcon = null;
    private UILabel m_lbNum = null;

    public void SetMailUI(int iIdx, int iMailID, GameObject obj, MailUI parent)
    {
        Transform t = obj.transform.Find("Sprite_Icon");
        m_spIcon = t != null ? t.GetComponent<UISprite>() : null;
        t = obj.transform.Find("Sprite_Num");
        m_lbNum = t != null ? t.GetComponent<UILabel>() : null;
        UpdateUI(iIdx, iMailID, obj, parent);
    }

    public void UpdateUI(int iIdx, int iMailID, GameObject obj, MailUI parent)
    {
        Mail mail = Singleton<MailDataMgr>.Instance.GetMailByID(iMailID);
        if (mail == null || mail.m_iAttachment == null || iIdx < 0 || iIdx >= mail.m_iAttachment.Length)
        {
            return;
        }
        // Each attachment entry is read as a pair, element 0 the item type and element 1 the
        // count; e.g. {7, 3} shows type 7's small icon and "3".
        int iType = mail.m_iAttachment[iIdx][0];
        int iItemCount = mail.m_iAttachment[iIdx][1];
        if (m_spIcon != null)
        {
            Singleton<AtlasMaster>.Instance.AssignSprite(m_spIcon, Singleton<CSVLoadMgr>.Instance.m_ItemCsv.GetSmallIconName(iType), false);
        }
        if (m_lbNum != null)
        {
            m_lbNum.text = iItemCount.ToString();
        }
    }
}
