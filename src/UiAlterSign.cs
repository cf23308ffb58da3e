using UnityEngine;

/// <summary>
/// The popup of the rank dialog where the player edits the signature: it shows the current one,
/// sends the new one (c74), and keeps it once the server accepts (SaveAlterSignInfo).
/// </summary>
public class UiAlterSign : MonoBehaviour
{
    private UIInput m_inputSign = null;
    private UILabel m_lbCost = null;
    private string m_strPending = string.Empty;
    private bool m_bInit = false;

    void InitUI()
    {
        if (m_bInit)
        {
            return;
        }
        m_bInit = true;
        m_inputSign = transform.Find("Input_Sign").GetComponent<UIInput>();
        Transform t = transform.Find("Label_Cost");
        m_lbCost = t != null ? t.GetComponent<UILabel>() : null;
        UIEventListener.Get(transform.Find("BtnSave").gameObject).onClick = onSaveClick;
        UIEventListener.Get(transform.Find("BtnClose").gameObject).onClick = onCloseClick;
    }

    public void SetInfo()
    {
        InitUI();
        gameObject.SetActive(true);
        m_inputSign.value = gameInfo.getInstance().CurrentPlayerSignContent;
        if (m_lbCost != null)
        {
            m_lbCost.text = gameInfo.getInstance().AlterSignNeedDiamondCount.ToString();
        }
    }

    public void SaveAlterSignInfo()
    {
        gameInfo.getInstance().CurrentPlayerSignContent = m_strPending;
        gameObject.SetActive(false);
    }

    void onSaveClick(GameObject go)
    {
        MonoSingleton<soundManager>.Instance.playNormalSound(soundEffectType.NormalButton, 1f);
        m_strPending = m_inputSign.value.Trim();
        MileZa.Net.NetMgr.GetSingletonPtr().SendAlterSign(m_strPending);
    }

    void onCloseClick(GameObject go)
    {
        gameObject.SetActive(false);
    }
}
