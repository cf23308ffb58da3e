/*
 * Caches the mailbox and keeps the mail red point in step with it. SendQueryMailData asks the
 * server for mail, and SynMailData replaces the whole cached list with the reply, refreshes MailUI
 * and sets the red point. The other Send methods forward single-mail actions to NetMgr, and
 * SynGetMailAttachment applies the attachment result. Mails are matched by m_iMailID, and each
 * lookup takes the first match.
 */
using UnityEngine;
using System.Collections.Generic;
using System;

public class MailDataMgr : Singleton<MailDataMgr>
{
	int m_iMyMailID = 0;
    public int MYMAILBOXID
    {
        // Returns the user id from gameInfo, not m_iMyMailID.
        get { return gameInfo.getInstance().UserId; }
    }
    	
	List<Mail> m_listMail = new List<Mail>();
	
	public void Reset()
	{
		m_listMail.Clear();
	}
	
	/// <summary>
	///得到对应序号的邮件
	/// </summary>
	public Mail GetMail(int iIdx)
	{
		// Returns null for an empty list or for an index at or beyond Count.
		if(m_listMail.Count <= 0)
		{
			return null;
		}
		
		if(iIdx >= m_listMail.Count)
		{
			return null;
		}
		
		return m_listMail[iIdx];
	}
	
	public Mail GetMailByID(int iMailID)
	{
		if(m_listMail.Count <= 0)
		{
			return null;
		}
		
		int length = m_listMail.Count;
		for(int i = 0; i < length; i++)
		{
			if(m_listMail[i].m_iMailID == iMailID)
			{
				return m_listMail[i];
			}
		}
		return null;
	}
	
	/// <summary>
	///邮件数量
	/// </summary>
	public int MailCount
	{
		get{ return m_listMail.Count;}
	}
	
	/// <summary>
	///获取附件数量
	/// </summary>
	public int GetAffixCount(int iMailID)
	{
		if(m_listMail.Count <= 0)
		{
			return -1;
		}
		
		int length = m_listMail.Count;
		for(int i = 0; i < length; i++)
		{
			if(m_listMail[i].m_iMailID == iMailID)
			{
				return (m_listMail[i].m_iAttachment == null || m_listMail[i].m_iAttachment.Length == 0 || m_listMail[i].m_iAttachment[0] == null)?0:m_listMail[i].m_iAttachment[0].Length;
			}
		}
		
		return -1;
	}

	/// <summary>
	/// Copies only the status into the read state of the first matching mail. An unknown id is
	/// ignored.
	/// </summary>
	void updateMailData(net.CMsg info)
	{
		int iCount = m_listMail.Count;
		for(int i = 0; i < iCount; i++)
		{
			if(m_listMail[i].m_iMailID == info.custMsgId)
			{
				m_listMail[i].m_btReadState = (byte)info.status;
				break;
			}
		}
	}
	
	void addMail(net.CMsg info)
	{
		//创建一个新邮件
		Mail newMail = new Mail();
		newMail.m_btReadState = (byte)info.status;
		newMail.m_stMailType = info.type;
		newMail.m_iMailID = info.custMsgId;
		newMail.m_strSender = info.sender;
		newMail.m_strTitle = info.title;
		newMail.m_strContent = info.content;
		newMail.m_dateTime = info.crtTime;
		// The attachment array is shared with the message object, not copied.
		newMail.m_iAttachment = info.attachment;
		m_listMail.Add(newMail);
	}
	
	public void DelMail(int iMailID)
	{
		if(m_listMail.Count <= 0)
		{
			return;
		}
		
		int length = m_listMail.Count;
		for(int i = 0; i < length; i++)
		{
			if(m_listMail[i].m_iMailID == iMailID)
			{
				// The loop stops at the first removal, so the cached length and the shifted
				// indices are never used after the list shrinks.
				m_listMail.Remove(m_listMail[i]);
				break;
			}
		}
	}
	
	public void UpdateReadState(int iMailID, int iState)
	{
		if(m_listMail.Count <= 0)
		{
			return;
		}
		
		int length = m_listMail.Count;
		for(int i = 0; i < length; i++)
		{
			if(m_listMail[i].m_iMailID == iMailID)
			{
				m_listMail[i].m_btReadState = (byte)iState;
				break;
			}
		}
	}
	
	bool isMailExist(int iMailID)
	{
		if(m_listMail.Count <= 0)
		{
			return false;
		}
		
		int length = m_listMail.Count;
		for(int i = 0; i < length; i++)
		{
			if(m_listMail[i].m_iMailID == iMailID)
			{
				return true;
			}			
		}
		return false;
	}
	
	/// <summary>
	/// A mail counts as new when it is type 1 with read state 1, or type 0 with any read state
	/// other than 2. No other type ever counts. SynMailData applies the same rule inline.
	/// </summary>
	bool isHaveNewMail()
	{
		if(m_listMail.Count <= 0)
		{
			return false;
		}
		
		int length = m_listMail.Count;
		for(int i = 0; i < length; i++)
		{
			if(m_listMail[i].m_stMailType == 1 && m_listMail[i].m_btReadState == 1)
			{
				return true;
			}
			
			if(m_listMail[i].m_stMailType == 0 && m_listMail[i].m_btReadState != 2)
			{
				return true;
			}
		}
		
		return false;
	}
	
	public void UpdateRedPoint()
	{
		bool isHaveNew = isHaveNewMail();
		Singleton<RedPointMgr>.Instance.updateRedPoint(emRedPointModel.em_RED_POINT_MAIL, isHaveNew);
	}
	
	public void SendQueryMailData()
	{
		LoadingUI.Instance.ShowLoading(10, LoadingTypeE.em_Type_Mail);
		MileZa.Net.NetMgr.GetSingletonPtr().sendQueryMailData();
	}
	
	public void SendReaderMail(int iMailID)
	{
		MileZa.Net.NetMgr.GetSingletonPtr().sendReaderMail(iMailID);
	}
	
	public void SendGetAttachment(int iMailID, int iGetType)
	{
		LoadingUI.Instance.ShowLoading(0, LoadingTypeE.em_Type_Mail);
		// The red point is recomputed from the local state before the request is sent.
		UpdateRedPoint();
		MileZa.Net.NetMgr.GetSingletonPtr().sendGetAttachment(iMailID, iGetType);
	}

	public void SendDelMail(int iMailID)
	{
		UpdateRedPoint();
		MileZa.Net.NetMgr.GetSingletonPtr().sendDelMail(iMailID);
	}
		
	public void SynMailData(net.CMsg[] mailInfo)
	{
		// The indicator is closed first. The cached list is then fully replaced, so mails missing
		// from the reply are dropped.
		LoadingUI.Instance.CloseLoading(LoadingTypeE.em_Type_Mail);
		
		if(m_listMail.Count > 0)
		{
			m_listMail.Clear();
		}
		int iCount = mailInfo.Length;
		bool isHaveNew = false;
		for(int i = 0; i < iCount; ++i)
		{
			net.CMsg msg = mailInfo[i];
			addMail(msg);
			if (msg.type ==1 && msg.status==1)
			{
				isHaveNew = true;
			}
			if (msg.type ==0 && msg.status!=2)
			{
				isHaveNew = true;
			}
		}
		// Passes -1 to UpdateUI here, while SynGetMailAttachment passes a mail id.
		MailUI.Instance.UpdateUI(-1);
		Singleton<RedPointMgr>.Instance.updateRedPoint(emRedPointModel.em_RED_POINT_MAIL, isHaveNew);
	}
    

    
	public void SynGetMailAttachment(int iResult, int iID, int iState)
	{
		LoadingUI.Instance.CloseLoading(LoadingTypeE.em_Type_Mail);
		switch((emMailAttachment)iResult)
		{
			case emMailAttachment.em_MAIL_ATTACHMENT_FAIL:
				if(gameInfo.getInstance().CurrentState == gameConfig.GameState.OnMiddleUI)
				{
					TipDialogUI.Instance.ShowTip(CSVLoadMgr.Instance.m_stringCSV.GetString(5606), true);
				}
				break;
			// On success, updates the matching mail's state and shows the success tip in any scene
			// state. The other tips appear only in OnMiddleUI.
			case emMailAttachment.em_MAIL_ATTACHMENT_SUCCESS:
				int iCount = m_listMail.Count;
				for(int i = 0; i < iCount; ++i)
				{
					if(m_listMail[i].m_iMailID == iID)
					{
						m_listMail[i].m_btReadState = (byte)iState;
						MailUI.Instance.UpdateUI(iID);
						break;
					}
				}
				TipDialogUI.Instance.ShowTip(CSVLoadMgr.Instance.m_stringCSV.GetString(5607), true);
				break;
			case emMailAttachment.em_MAIL_ATTACHMENT_NO_ITEM:
				if(gameInfo.getInstance().CurrentState == gameConfig.GameState.OnMiddleUI)
				{
					TipDialogUI.Instance.ShowTip(CSVLoadMgr.Instance.m_stringCSV.GetString(5608), true);
				}
				break;
			case emMailAttachment.em_MAIL_ATTACHMENT_NUM_LESS:
				if(gameInfo.getInstance().CurrentState == gameConfig.GameState.OnMiddleUI)
				{
					TipDialogUI.Instance.ShowTip(CSVLoadMgr.Instance.m_stringCSV.GetString(5609), true);
				}
				break;
			case emMailAttachment.em_MAIL_ATTACHMENT_GET_ALREADY:
				if(gameInfo.getInstance().CurrentState == gameConfig.GameState.OnMiddleUI)
				{
					TipDialogUI.Instance.ShowTip(CSVLoadMgr.Instance.m_stringCSV.GetString(5610), true);
				}
				break;
		}
	}
}
