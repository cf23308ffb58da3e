/*
 * Drives the mail panel: a scrollable list of mail rows, a detail pane for the selected mail, and
 * its attachments. Mail data lives in MailDataMgr, and this class only reads it, asks it to send
 * requests, and rebuilds views from it. The list and the multi-attachment strip both use one
 * pooling scheme. Rows named Template1..N are reused from the visible panel, then from a hidden
 * obj_Create holder, and only then copied from a template; surplus rows go back to the holder.
 * Show, the button handlers and the public UpdateUI callback all end in updateMailList or
 * updateMailInfo. The selected mail ID is shared between those handlers and outside callers
 * through SELECT_MAIL_ID.
 */
using System.Collections.Generic;
using UnityEngine;
using System.Text;

public class MailUI : UIBase
{
    public static MailUI m_Instance = null;
    /// <summary>
    /// Lazily fetched from UIMgr by panel name on first access, then cached. The "as" cast yields
    /// null if that panel's component is not a MailUI, so a null result is cached as null and
    /// looked up again next time.
    /// </summary>
    public static MailUI Instance
    {
        get
        {

            if (m_Instance == null)
            {
                m_Instance = Singleton<UIMgr>.Instance.GetPanelComponent("Panel_Mail") as MailUI;
            }
            return m_Instance;
        }
    }
     
    private UILabel m_lbMailID         = null;
    private UILabel m_lbBottomTips     = null;
    private UILabel m_lbNoMailTips     = null;
    private GameObject m_objDelBt      = null;

    private GameObject m_objGetBt      = null;
    private GameObject m_objGetDelBt   = null; 
    private GameObject m_objMailPanel  = null;

    private GameObject m_objMailTemplate = null;
    private GameObject m_objMailCreate = null;

    public GameObject m_objMailInfoBg = null;
    private UILabel m_lbMailTitle     = null;
    private UILabel m_lbMailContent   = null;

    private GameObject m_objAffixBg   = null;
    private UISprite m_spAffixIcon    = null;
    private UILabel m_lbAffixNum      = null;

    private UILabel m_lbMailTime      = null;

    private GameObject m_objMailContentScroll = null;
    /// <summary>
    /// Gates server queries in Show: cleared when a query is sent, set again by an Invoke ten
    /// seconds later, so reopening within that window rebuilds from cached data instead.
    /// </summary>
    private bool m_bSynData = true;
    /// <summary>
    /// Row Y positions step down from this start; row i sits at 140 + (-85)*(i-1), so rows 1, 2 and
    /// 3 sit at 140, 55 and -30.
    /// </summary>
    private const float m_fMailStartY   = 140.0f;
    private const float m_fMailOffsetY = -85.0f;

    /// <summary>
    /// Attachment slot i sits at X = -150 + 130*(i-1), so slot 3 is at 110.
    /// </summary>
    private const float m_fAffixStartX   = -150.0f;
    private const float m_fAffixOffsetX = 130.0f; 

    GameObject m_objAffix      = null;
    GameObject m_objAffixPanel = null;
    GameObject m_objAffixTemplate = null;
    GameObject m_objAffixCreate = null; 
    
    /// <summary>
    /// Maps each listed mail ID to its row component, so UpdateUI can refresh one row without
    /// rebuilding; it is cleared and refilled on every updateMailList.
    /// </summary>
    private Dictionary<int, MailInfo> m_dicMail = null;
    /// <summary>
    /// -1 means nothing is selected; the delete and get handlers do nothing while it holds -1.
    /// </summary>
    int m_iSelectMailID = -1;
    public int SELECT_MAIL_ID
    {
        get { return m_iSelectMailID; }
        set { m_iSelectMailID = value; }
    }

    override protected void V_Init()
    {
        base.V_Init();
         
        m_dicMail = new Dictionary<int, MailInfo>();
        // The inner list and attachment panels get depth one above the main panel so their clipped
        // contents draw on top of it.
        transform.GetComponent<UIPanel>().depth = Defines.Def_Panel_Depth.Mail;
	    transform.Find("Sprite_MailBg/Panel").GetComponent<UIPanel>().depth = Defines.Def_Panel_Depth.Mail + 1;
        transform.Find("obj_Affix/Panel").GetComponent<UIPanel>().depth = Defines.Def_Panel_Depth.Mail + 1;
        GameObject obj = null;
        // The background collider and the close button share one handler, so a click outside the
        // window closes it too.
        obj = transform.Find("Sprite_Collider").gameObject;
        UIEventListener.Get(obj).onClick = onCloseBtClick;

        obj = transform.Find("Sprite_CloseBt").gameObject;
        UIEventListener.Get(obj).onClick = onCloseBtClick;

        m_lbMailID = transform.Find("Label_MailID").GetComponent<UILabel>();
        // The mailbox-ID caption is formatted once here and is not refreshed by later updates.
        m_lbMailID.text = string.Format(Singleton<CSVLoadMgr>.Instance.m_stringCSV.GetString(5601), Singleton<MailDataMgr>.Instance.MYMAILBOXID);

        m_lbBottomTips = transform.Find("Sprite_BottomBg/Label").GetComponent<UILabel>();
        m_lbBottomTips.text = Singleton<CSVLoadMgr>.Instance.m_stringCSV.GetString(5602);
        m_lbBottomTips.color = Defines.UIColor.colDeepBack;
       

        m_lbNoMailTips = transform.Find("Sprite_InfoBg/Label_NoMailTips").GetComponent<UILabel>();
        m_lbBottomTips.text = Singleton<CSVLoadMgr>.Instance.m_stringCSV.GetString(5603);
        m_lbBottomTips.color = Defines.UIColor.colDeepBack;

        m_objDelBt = transform.Find("Sprite_DeleteBt").gameObject;
        UIEventListener.Get(m_objDelBt).onClick = onDelBtClick;

        m_objGetBt = transform.Find("Sprite_GetBt").gameObject;
        UIEventListener.Get(m_objGetBt).onClick = onGetBtClick;

        m_objGetDelBt = transform.Find("Sprite_GetDelBt").gameObject;
        UIEventListener.Get(m_objGetDelBt).onClick = onGetDelBtClick;

        m_objMailPanel = transform.Find("Sprite_MailBg/Panel").gameObject;
        m_objMailCreate = transform.Find("Sprite_MailBg/obj_Create").gameObject;
        m_objMailTemplate = transform.Find("Sprite_MailBg/Template").gameObject;

        m_objMailInfoBg = transform.Find("Sprite_InfoBg2").gameObject;
        m_lbMailTitle   = transform.Find("Sprite_InfoBg2/Label_Title").GetComponent<UILabel>();
        m_lbMailContent = transform.Find("Sprite_InfoBg2/MailContent/Label_Desc").GetComponent<UILabel>();
        // The scroll view that wraps the mail body; updateMailInfo turns its scrolling on or off
        // depending on the body height.
        m_objMailContentScroll = Util.Child(m_objMailInfoBg, "MailContent");

        m_objAffixBg   = transform.Find("Sprite_InfoBg2/Sprite_Item").gameObject;
        m_spAffixIcon  = m_objAffixBg.transform.Find("Sprite_Icon").GetComponent<UISprite>();
        m_lbAffixNum   = m_objAffixBg.transform.Find("Sprite_Num").GetComponent<UILabel>();
        m_lbAffixNum.color = Defines.UIColor.colYellowBtOL;

        m_lbMailTime   = transform.Find("Label_Time").GetComponent<UILabel>();

        m_objAffix = transform.Find("obj_Affix").gameObject;
        m_objAffixPanel = m_objAffix.transform.Find("Panel").gameObject;
        m_objAffixTemplate = m_objAffix.transform.Find("Template").gameObject;
        m_objAffixCreate = m_objAffix.transform.Find("obj_Create").gameObject;
    }

    override protected void V_OnDestroy()
    {
        base.V_OnDestroy();
    }

    /// <summary>
    /// Always clears the detail pane first. A fresh server query is sent only when the ten-second
    /// gate is open; otherwise the list is rebuilt straight from MailDataMgr's current data.
    /// </summary>
    public void Show()
    {
        SetVisible(true);

        updateMailInfo(-1); 
        if (m_bSynData)
        {
            SendQueryMailInfo();
            m_bSynData = false;
        }
        else
        {
            m_dicMail.Clear();
            updateMailList(); 
        } 
    }

    /// <summary>
    /// Clearing the selection here means a later Show starts with no mail chosen; the red-point
    /// refresh runs after the panel is hidden.
    /// </summary>
    public void Hide()
    {
        SELECT_MAIL_ID = -1;
        SetVisible(false);
        Singleton<MailDataMgr>.Instance.UpdateRedPoint();
    }

    /// <summary>
    /// Called by name through Invoke from SendQueryMailInfo; renaming it would break that call
    /// silently.
    /// </summary>
    private void SetMailUpdateTime()
    {
        m_bSynData = true;
    }
    #region buttonHandler

    void onCloseBtClick(GameObject obj)
    {   
        m_objMailInfoBg.SetActive(false);
        Hide();
        soundManager.Instance.playNormalSound(soundEffectType.NormalButton);
    }

    void onDelBtClick(GameObject obj)
    {
        if (SELECT_MAIL_ID == -1)
        {
            return;
        }
        SendDelMail(SELECT_MAIL_ID);
        soundManager.Instance.playNormalSound(soundEffectType.NormalButton);
    }


    void onGetBtClick(GameObject obj)
    {
        if (SELECT_MAIL_ID == -1)
        {
            return;
        }

        // The second argument is the get type: 0 only claims the attachments, while 1
        // (onGetDelBtClick) also removes the mail locally before the request is sent.
        SendGetMail(SELECT_MAIL_ID, 0); 
        soundManager.Instance.playNormalSound(soundEffectType.NormalButton);
    }
    void onGetDelBtClick(GameObject obj)
    {
        if (SELECT_MAIL_ID == -1)
        {
            return;
        }
        SendGetMail(SELECT_MAIL_ID, 1);
        soundManager.Instance.playNormalSound(soundEffectType.NormalButton);
    } 
    #endregion buttonHandler

    /// <summary>
    /// Rebuilds the mail list from MailDataMgr. The clip offset and panel position are reset so the
    /// scroll always starts at the top. With no mail the list and detail are hidden and the
    /// empty-mailbox text is shown; otherwise the detail pane is hidden until a row is picked.
    /// </summary>
    private void updateMailList()
    {
        if (m_objMailPanel == null
            || m_objMailTemplate == null
            || m_objMailCreate == null)
        {
            return;
        }

        m_dicMail.Clear();
        m_objMailPanel.GetComponent<UIScrollView>().ResetPosition();
        m_objMailPanel.GetComponent<UIPanel>().clipOffset = new Vector2(0, 0);
        m_objMailPanel.transform.localPosition = new Vector3(0, 0, 0);
        int count = Singleton<MailDataMgr>.Instance.MailCount;
        if (count <= 0)
        {
            m_lbBottomTips.text = Singleton<CSVLoadMgr>.Instance.m_stringCSV.GetString(5602);
            m_lbNoMailTips.text = Singleton<CSVLoadMgr>.Instance.m_stringCSV.GetString(5603); 
            m_objMailPanel.SetActive(false);
            m_objMailInfoBg.SetActive(false);
            return;
        }
        else
        {
            m_lbBottomTips.text = Singleton<CSVLoadMgr>.Instance.m_stringCSV.GetString(5602);
            m_lbNoMailTips.text = Singleton<CSVLoadMgr>.Instance.m_stringCSV.GetString(5605);
            m_objMailInfoBg.SetActive(false);
        }
        m_objMailPanel.SetActive(true);
        int iNeedActive = count;
        // Rows available without instantiating: those already under the panel plus those parked in
        // the holder.
        int iHaveCount = m_objMailPanel.transform.childCount + m_objMailCreate.transform.childCount;
        
        System.Text.StringBuilder builder = new System.Text.StringBuilder();
        // Four rows fit without scrolling, so the scroll view is enabled only from five mails up.
        if (iNeedActive <= 4)
        {
            m_objMailPanel.GetComponent<UIScrollView>().enabled = false;
        }
        else
        {
            m_objMailPanel.GetComponent<UIScrollView>().enabled = true;
        }
        int i = 1;
        for (; i <= iNeedActive; i++)
        { 
            builder.Length = 0;
            builder.Append("Template");
            builder.Append(i.ToString()); 
     
            GameObject obj = null;
            bool bCreate = false;
            // Each reused row is moved under the panel, so the panel's child count grows in step
            // with i. Indices past it are looked up in the holder until the pooled rows run out,
            // and only then is a new row instantiated.
            if (i <= m_objMailPanel.transform.childCount)
            {
                obj = m_objMailPanel.transform.Find(builder.ToString()).gameObject;
            }
            else if (i <= iHaveCount)
            {
                obj = m_objMailCreate.transform.Find(builder.ToString()).gameObject;
            }
            else
            {
                obj = GameObject.Instantiate(m_objMailTemplate);
                obj.AddComponent<MailInfo>();
                bCreate = true;
            }

            // On failure the method returns early, which skips parking any surplus rows.
            if (obj == null)
            {
                Debug.Log("Instantiate Template error");
                return;
            }
            
            float fY = m_fMailStartY + m_fMailOffsetY * (i - 1);
            obj.name = builder.ToString();
            obj.transform.parent = m_objMailPanel.transform;
            obj.transform.localScale = Vector3.one;
            obj.transform.localPosition = new Vector3(0, fY, 0);
            obj.SetActive(true);

            // Mail index i-1 maps to row Template{i}. A missing mail leaves its row visible but
            // unbound and not registered in m_dicMail.
            Mail mail = Singleton<MailDataMgr>.Instance.GetMail(i - 1);
            if (mail == null)
            { 
                continue;
            }

            if (bCreate)
            {
                // New rows are set up with SetMailUI, and reused rows are rebound with UpdateUI,
                // both given the list index and mail ID.
                obj.GetComponent<MailInfo>().SetMailUI(i - 1, mail.m_iMailID, obj, this);
            }
            else
            {
                obj.GetComponent<MailInfo>().UpdateUI(i - 1, mail.m_iMailID, obj, this);
            } 
            // Mail IDs must be distinct here, because Dictionary.Add throws on a repeated key.
            m_dicMail.Add(mail.m_iMailID, obj.GetComponent<MailInfo>());
        }

        // Parks every row from the first unused index up to the panel's child count captured at
        // loop start. With five rows pooled and three mails, Template4 and Template5 are hidden
        // and moved into the holder.
        for (int iPanelCount = m_objMailPanel.transform.childCount; iPanelCount >= i; i++)
        {
            builder.Length = 0;
            builder.Append("Template");
            builder.Append(i.ToString());

            GameObject obj = m_objMailPanel.transform.Find(builder.ToString()).gameObject;
            obj.SetActive(false);
            obj.transform.parent = m_objMailCreate.transform;
        }
    }

    /// <summary>
    /// Uses the same pooling scheme as updateMailList, for the attachment slots of one mail laid
    /// out horizontally. A mail that is not found hides the strip, and three slots fit before
    /// scrolling is enabled. Only updateMailInfo calls this, and only when a mail has two or more
    /// attachments.
    /// </summary>
    private void updateAffixList(int iMailID)
    {
        if (m_objAffixPanel == null
           || m_objAffixTemplate == null
            || m_objAffixCreate == null)
        {
            return;
        }

        Mail mail = Singleton<MailDataMgr>.Instance.GetMailByID(iMailID);
        int iCount = (mail == null) ? -1 : mail.m_iAttachment.Length;
        if (iCount == -1)
        {
            m_objAffixPanel.SetActive(false);
            return;
        }

        m_objAffixPanel.SetActive(true);
        int iNeedActive = iCount;
        int iHaveCount = m_objAffixPanel.transform.childCount + m_objAffixCreate.transform.childCount;

        System.Text.StringBuilder builder = new System.Text.StringBuilder();
        if (iNeedActive <= 3)
        {
            m_objAffixPanel.GetComponent<UIScrollView>().enabled = false;
        }
        else
        {
            m_objAffixPanel.GetComponent<UIScrollView>().enabled = true;
        }

        int i = 1;
        for (; i <= iNeedActive; i++)
        {
            builder.Length = 0;
            builder.Append("Template");
            builder.Append(i.ToString());

            GameObject obj = null;
            bool bCreate = false; 
            if (i <= m_objAffixPanel.transform.childCount)
            {
                obj = m_objAffixPanel.transform.Find(builder.ToString()).gameObject;
            }
            else if (i <= iHaveCount)
            {
                obj = m_objAffixCreate.transform.Find(builder.ToString()).gameObject;
            }
            else
            {
                obj = GameObject.Instantiate(m_objAffixTemplate);
                obj.AddComponent<AffixInfo>();
                bCreate = true;
            }

            if (obj == null)
            {
                Debug.Log("Instantiate Template error");
                return;
            }

            float fX = m_fAffixStartX + m_fAffixOffsetX * (i - 1);
            obj.name = builder.ToString();
            obj.transform.parent = m_objAffixPanel.transform;
            obj.transform.localScale = Vector3.one;
            obj.transform.localPosition = new Vector3(fX, 0, 0);
            obj.SetActive(true);

            if (bCreate)
            {
                // Slots get only an index and mail ID; each AffixInfo reads its own attachment
                // data from that pair.
                obj.GetComponent<AffixInfo>().SetMailUI(i - 1, mail.m_iMailID, obj, this);
            }
            else
            {
                obj.GetComponent<AffixInfo>().UpdateUI(i - 1, mail.m_iMailID, obj, this);
            }

        }

        for (int iPanelCount = m_objAffixPanel.transform.childCount; iPanelCount >= i; i++)
        {
            builder.Length = 0;
            builder.Append("Template");
            builder.Append(i.ToString());

            GameObject obj = m_objAffixPanel.transform.Find(builder.ToString()).gameObject;
            obj.SetActive(false);
            obj.transform.parent = m_objAffixCreate.transform;  
        }
    }

    /// <summary>
    /// Fills the detail pane for one mail, or hides every detail element when the ID is -1 or
    /// unknown. Show and the delete paths use that hidden state as their reset.
    /// </summary>
    private void updateMailInfo(int iMailID)
    {
        StringBuilder builder = new StringBuilder();

        Mail mail = Singleton<MailDataMgr>.Instance.GetMailByID(iMailID);
        if (iMailID == -1 
            || mail == null)
        {
            m_lbMailTitle.gameObject.SetActive(false);
            m_lbMailContent.gameObject.SetActive(false);
            m_lbMailTime.gameObject.SetActive(false);
            m_objAffixBg.SetActive(false);
            m_objAffixPanel.SetActive(false);
            m_objDelBt.SetActive(false);
            m_objGetBt.SetActive(false);
            m_objGetDelBt.SetActive(false); 
            m_objAffix.SetActive(false);
            return;
        }

        builder.Length = 0;
        m_lbMailTitle.gameObject.SetActive(true);
        m_lbMailContent.gameObject.SetActive(true);
        m_lbMailTime.gameObject.SetActive(true);
        m_lbMailTitle.text = mail.m_strTitle;
        m_lbMailTime.text = mail.m_dateTime;

        // Each attachment entry is read as [item type, count]; a null array counts as no
        // attachments.
        int iCount = (mail.m_iAttachment == null) ? 0 : mail.m_iAttachment.Length;
        if (iCount <= 0)
        {
            m_lbMailContent.text = mail.m_strContent;
            m_lbMailContent.color = Defines.UIColor.colDeepBack_new;
        }
        else
        {
            // Each attachment appends an NGUI colour-tagged run: the item name and count in
            // orange, then string 5604 and "!" in blue, then a blue comma between entries and a
            // blue full stop at the end. With two attachments the body becomes content + item1 +
            // comma + item2 + ".".
            string strTo = Singleton<CSVLoadMgr>.Instance.m_stringCSV.GetString(5604);
            builder.Append(mail.m_strContent);
            for (int i = 0; i < iCount; i++)
            {
                int iType = mail.m_iAttachment[i][0];
                int iItemCount = mail.m_iAttachment[i][1];
                string strItemName = Singleton<CSVLoadMgr>.Instance.m_ItemCsv.GetItemName(iType);
                builder.Append("[ff7a19]" + strItemName);
                builder.Append(" ");
                builder.Append(iItemCount + "[-]");
                builder.Append("[248bdb]" + strTo + "![-]");
                if (i + 1 < iCount)
                {
                    builder.Append("[248bdb],[-]");
                }
            }
            builder.Append("[248bdb].[-]");
            m_lbMailContent.text = builder.ToString();
        }
        // Content taller than 88 units makes the body scrollable; shorter content stays fixed.
        if (m_lbMailContent.gameObject.GetComponent<BoxCollider>().size.y > 88)
        {
            m_objMailContentScroll.GetComponent<UIScrollView>().enabled = true;
        }
        else
        {
            m_objMailContentScroll.GetComponent<UIScrollView>().enabled = false;
        }

        // A mail with no attachments, or with read state 2, offers only Delete; any other mail
        // offers Get and Get-and-delete instead.
        if (iCount <= 0
            || mail.m_btReadState == 2)
        {
            m_objDelBt.SetActive(true);
            m_objGetBt.SetActive(false);
            m_objGetDelBt.SetActive(false); 
        }
        else
        {
            m_objDelBt.SetActive(false);
            m_objGetBt.SetActive(true);
            m_objGetDelBt.SetActive(true); 
        }

        // Zero attachments hide every attachment area. One attachment uses the single fixed icon
        // slot, and two or more use the scrolling strip built by updateAffixList.
        if (iCount <= 0)
        {
            m_objAffixBg.SetActive(false);
            m_objAffixPanel.SetActive(false);
            m_objAffix.SetActive(false);
        }
        else if (iCount == 1)
        {
            m_objAffixBg.SetActive(true);
            m_objAffixPanel.SetActive(false);
            m_objAffix.SetActive(false);
            int iType = mail.m_iAttachment[0][0];
            int iItemCount = mail.m_iAttachment[0][1];

            string strSpriteName = Singleton<CSVLoadMgr>.Instance.m_ItemCsv.GetSmallIconName(iType);
            Singleton<AtlasMaster>.Instance.AssignSprite(m_spAffixIcon, strSpriteName, false);
            // Icons whose sprite name starts with "zuan2" keep their native pixel size at 0.8
            // scale; every other icon is forced to 80x80 at scale 1.
            if (strSpriteName.StartsWith("zuan2"))
            {
                m_spAffixIcon.MakePixelPerfect();
                m_spAffixIcon.transform.localScale = Vector3.one * 0.8f;
            }
            else
            {
                m_spAffixIcon.SetDimensions(80, 80);
                m_spAffixIcon.transform.localScale = Vector3.one;
            }
               
            m_lbAffixNum.text = iItemCount.ToString();
        }
        else
        {
            // The strip is reset to its start offset and position before rebuilding, so a newly
            // chosen mail never opens scrolled part way.
            m_objAffixPanel.GetComponent<UIScrollView>().ResetPosition();
            m_objAffixPanel.transform.localPosition = new Vector3(0, 10, 0);
            m_objAffixPanel.GetComponent<UIPanel>().clipOffset = new Vector2(0, 0);
            m_objAffix.SetActive(true);
            m_objAffixBg.SetActive(false);
             
            updateAffixList(iMailID);
        }
    }
     
    /// <summary>
    /// The 10-second Invoke reopens the gate in m_bSynData, so Show can send another query once
    /// that time has passed.
    /// </summary>
    void SendQueryMailInfo()
    {
        Invoke("SetMailUpdateTime", 10.0f);
        Singleton<MailDataMgr>.Instance.SendQueryMailData();
    }

    void SendDelMail(int iMailID)
    {
        // The mail is removed from local data before the request goes out, so the list refreshed
        // below no longer contains it.
        Singleton<MailDataMgr>.Instance.DelMail(SELECT_MAIL_ID);
        Singleton<MailDataMgr>.Instance.SendDelMail(SELECT_MAIL_ID);
        updateMailInfo(-1);
        updateMailList();
    }

    void SendGetMail(int iMailID, int iGetType)
    {
        // Get-and-delete removes the mail locally and refreshes both views at once; a plain get
        // leaves the views as they are, to be updated later through UpdateUI.
        if (iGetType == 1)
        {
            Singleton<MailDataMgr>.Instance.DelMail(SELECT_MAIL_ID);
            updateMailInfo(-1);
            updateMailList();
        }

        Singleton<MailDataMgr>.Instance.SendGetAttachment(iMailID, iGetType);
    }

    public void SendReadMail(int iMailID)
    {
        Singleton<MailDataMgr>.Instance.SendReaderMail(iMailID);
    }
    #region PlayerMailCall

    /// <summary>
    /// Does nothing unless the game is in the OnMiddleUI state and the panel is active. It then
    /// closes the mail loading indicator. An ID of -1 rebuilds the whole list, and any other ID
    /// refreshes that row's attachment state (if it is listed) and redraws the detail pane for it.
    /// </summary>
    public void UpdateUI(int iMailID = -1)
    {
        if (gameInfo.getInstance().CurrentState != gameConfig.GameState.OnMiddleUI)
        {
            return;
        }

        if (gameObject.activeSelf == false)
        {
            return;
        }

        LoadingUI.Instance.CloseLoading(LoadingTypeE.em_Type_Mail);
         
        if (iMailID == -1)
        {
            updateMailList();
        }
        else
        {
            if (m_dicMail.ContainsKey(iMailID))
            {
                m_dicMail[iMailID].UpdateAffixState();
            }
            
            updateMailInfo(iMailID);
        }
    }
    #endregion
}
