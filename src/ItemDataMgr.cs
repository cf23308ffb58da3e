/*
 * Keeps the player's inventory and the per-location lists shown from it. Server updates arrive in
 * SynAddItem, which writes low ids into the player's prop counts and updates or creates ItemData
 * entries for the rest. It then rebuilds the bag list through UpdateItemShow. The Send methods
 * show a loading indicator and forward requests to NetMgr, and the matching Syn callbacks handle
 * the reply and close that indicator, returning early unless the state is OnMiddleUI. The
 * remaining handlers relay phone binding and verification results to BagDialogUI.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

public class ItemDataMgr : Singleton<ItemDataMgr>
{
	//所有物品	
	List<ItemData> m_listItem = new List<ItemData>();
	
	//显示在目录的数据	
	Hashtable m_ItemShow = new Hashtable();
	
	/// <summary>
	///销毁数据
	/// </summary>
	public void Reset()
	{
		m_listItem.Clear();
		m_ItemShow.Clear();
	}
	/// <summary>
	///获取对应ID的信息
	/// </summary>
	public  ItemData GetItem(int iItemID)
	{
		// Linear scan that returns the first entry with that id, or null if none matches. Its cost
		// grows with the list size.
		int num = m_listItem.Count;
		if(num <= 0)
		{
			return null;
		}
		
		for(int i = 0; i < num; i++)
		{
			ItemData itemData = GetItemByIndex(i);
			if(null != itemData && itemData.ID == iItemID)
			{
				return itemData;
			}
		}
		
		return null;
	}
	/// <summary>
	///获取对应ID的数量
	/// </summary>
	public int GetItemCount(int iItemID)
	{
		ItemData itemData = GetItem(iItemID);
		if(itemData == null)
		{
			return 0;
		}
		
		return itemData.Num;
	}

	/// <summary>
	///根据序号找数据
	/// </summary>
	public  ItemData GetItemByIndex(int iIdx)
	{
		// Returns null for an empty list or for an index at or beyond Count.
		if(m_listItem.Count <= 0)
		{
			return null;
		}
		
		if(iIdx >= m_listItem.Count)
		{
			return null;
		}
		
		return m_listItem[iIdx];
	}
	
    /// <summary>
    /// Removes only the first entry with the id. Nothing happens if no entry matches.
    /// </summary>
    public void DelItem(int iItemID)
	{
		int length = m_listItem.Count;
		for(int i = 0; i < length; i++)
		{
			if(m_listItem[i].ID == iItemID)
			{
				m_listItem.RemoveAt(i);
				break;
			}
		}
	}
	
	void UpdateItemData(int iItemID, int iNum)
	{
		
		int length = m_listItem.Count;
		for(int i = 0; i < length; i++)
		{
			if(m_listItem[i].ID == iItemID)
			{
				// Num is set before removal, so the entry's callback (the pearl count for id 14)
				// receives the zero or negative value before the entry leaves the list.
				if(iNum <= 0)
				{
					m_listItem[i].Num = iNum;
					DelItem(iItemID);
				}
				else
				{
					m_listItem[i].Num = iNum;
				}
				break;
			}
		}
	}

	public void SendFreeGive(int iToMailID, int[] id, int[] num, string smsCode = "")
	{
		LoadingUI.Instance.ShowLoading(0, LoadingTypeE.em_Type_Item);
		MileZa.Net.NetMgr.GetSingletonPtr().sendFreeGive(iToMailID, id, num, smsCode);
	}
	
	public void SendSell(int iItemID, int iNum)
	{
		LoadingUI.Instance.ShowLoading(0, LoadingTypeE.em_Type_Item);
		MileZa.Net.NetMgr.GetSingletonPtr().sendSellItem(iItemID, iNum);
	}
	
	/// <summary>
	/// iItemID and iNum are parallel arrays read at the same index, so iNum needs at least as many
	/// elements as iItemID.
	/// </summary>
	public void SynAddItem(int[] iItemID, int[] iNum)
	{
		if(iItemID.Length <= 0)
		{
			return;
		}

	   for(int i = 0; i < iItemID.Length; i++)
	   {
	   		// Ids below 4 bypass the item list. Their count goes straight into PropAmount at that
	   		// id, and the in-game prop display is refreshed while in a match.
	   		if(iItemID[i] < 4)
	   		{
	   			gameInfo.getInstance().UserSelf.PropAmount[iItemID[i]] = iNum[i];
				if(gameInfo.getInstance().CurrentState == gameConfig.GameState.OnGame)
				{
					gameScene.Instance.updatePropAmount((byte)iItemID[i]);
				}
	   		}
	   		else
	   		{
		   		ItemData info = GetItem(iItemID[i]);
		   		if(null != info)
		   		{
					UpdateItemData(iItemID[i], iNum[i]);
		   		}
		   		else
		   		{
		   			int id = iItemID[i];
		   			   
		   			ItemData  objItem = new ItemData();	
				    // The callback is attached before Num is set, so the initial count already
				    // reaches PearlNumNotify.
				    if(id == 14)
				    {
				    	objItem.SetNumChangeNotify(PearlNumNotify);
				    }

					// A new entry is added even when its count is 0 or less; UpdateItemShow then
					// leaves it out of the bag list.
					objItem.Num = iNum[i];
					
					Item item = new Item();
					item.m_fSell = CSVLoadMgr.Instance.m_ItemCsv.GetSellPrice(id);
					item.m_iItemID = id;
					item.m_strIcon = CSVLoadMgr.Instance.m_ItemCsv.GetIconName(id);
					item.m_strName = CSVLoadMgr.Instance.m_ItemCsv.GetItemName(id);
					
					objItem.ItemInfo = item;
					
					m_listItem.Add(objItem);
				
		   		}
	   		}
	   }
		// The bag list is rebuilt once, after all entries are applied. The open bag dialog is
		// refreshed only in OnMiddleUI.
		UpdateItemShow(ItemShow.SHOW_BAG);
		if(gameInfo.getInstance().CurrentState == gameConfig.GameState.OnMiddleUI&&BagDialogUI.Instance.gameObject.activeSelf)
		{
			BagDialogUI.Instance.RefreshInfo();
		}
	}
	
	public void SynFreeGiveCallback(int iResult, int level)
	{
		// Outside OnMiddleUI the method returns before any tip is shown and before CloseLoading
		// runs.
		if(gameInfo.getInstance().CurrentState != gameConfig.GameState.OnMiddleUI)
		{
			return;
		}
		
		switch((emItemMsgResult)iResult)
		{
		case emItemMsgResult.em_TYPE_ITEM_FAIL:
			TipDialogUI.Instance.ShowTip(CSVLoadMgr.Instance.m_stringCSV.GetString(5661), true);
			break;
		case emItemMsgResult.em_TYPE_ITEM_SUCCESS:
			if (BagDialogUI.Instance.gameObject.activeSelf)
			{
				BagDialogUI.Instance.CloseConfirmDialog();
				TipDialogUI.Instance.ShowTip(CSVLoadMgr.Instance.m_stringCSV.GetString(6005), true);
			}
			else
			{
				SuperGaveConfirmDialog.Instance.HandleGaveReally();
			}
			break;
		case emItemMsgResult.em_TYPE_ITEM_NOT_EXIST:
			TipDialogUI.Instance.ShowTip(CSVLoadMgr.Instance.m_stringCSV.GetString(5657), true);
			break;
		case emItemMsgResult.em_TYPE_ITEM_NOT_ENOUGH:
			TipDialogUI.Instance.ShowTip(CSVLoadMgr.Instance.m_stringCSV.GetString(5656), true);
			break;
		case emItemMsgResult.em_TYPE_ITEM_LESS_LEVEL:
			// The level from the reply fills the string's placeholder. The VIP and recharge cases
			// format with 1 instead.
			TipDialogUI.Instance.ShowTip(string.Format(CSVLoadMgr.Instance.m_stringCSV.GetString(6010), level), false);
			break;
		case emItemMsgResult.em_TYPE_ITEM_LESS_VIP_LEVEL:
			TipDialogUI.Instance.ShowTip(string.Format(CSVLoadMgr.Instance.m_stringCSV.GetString(6011), 1), false);
			break;
		case emItemMsgResult.em_TYPE_ITEM_notBind:
			TipDialogUI.Instance.ShowTip(CSVLoadMgr.Instance.m_stringCSV.GetString(6588), false);
			break;
		case emItemMsgResult.em_TYPE_ITEM_codeFalse:
			TipDialogUI.Instance.ShowTip(CSVLoadMgr.Instance.m_stringCSV.GetString(6589), false);
			break;
		case emItemMsgResult.em_TYPE_ITEM_recharge:
			TipDialogUI.Instance.ShowTip(string.Format(CSVLoadMgr.Instance.m_stringCSV.GetString(6011), 1), false);
			break;
		}

		// Runs after every result, success included, and only then is the Item loading indicator
		// closed.
		BagDialogUI.Instance.HandleSendSMSError();
		LoadingUI.Instance.CloseLoading(LoadingTypeE.em_Type_Item);
	}
	
	public void SynSellCallback(int iResult)
	{
		if(gameInfo.getInstance().CurrentState != gameConfig.GameState.OnMiddleUI)
		{
			return;
		}
		
		switch((emItemMsgResult)iResult)
		{
		case emItemMsgResult.em_TYPE_ITEM_FAIL:
			TipDialogUI.Instance.ShowTip(CSVLoadMgr.Instance.m_stringCSV.GetString(5661), true);
			break;
		case emItemMsgResult.em_TYPE_ITEM_SUCCESS:
			SaleDialog.Instance.HandleSellItem();
			break;
		case emItemMsgResult.em_TYPE_ITEM_NOT_EXIST:
			TipDialogUI.Instance.ShowTip(CSVLoadMgr.Instance.m_stringCSV.GetString(5657), true);
			break;
		case emItemMsgResult.em_TYPE_ITEM_NOT_ENOUGH:
			TipDialogUI.Instance.ShowTip(CSVLoadMgr.Instance.m_stringCSV.GetString(5656), true);
			break;
		}
		
		LoadingUI.Instance.CloseLoading(LoadingTypeE.em_Type_Item);
	}
	
	public void SendQueryUserInfoByMailID(int iMailID)
	{
		LoadingUI.Instance.ShowLoading(0, LoadingTypeE.em_Type_Mail);
		MileZa.Net.NetMgr.GetSingletonPtr().SendQueryUserInfoByMailID(iMailID);
	}
	
	public void SynQueryUserInfoByMailID(int iMailID, int iUserID, string strNickName)
	{
		if(gameInfo.getInstance().CurrentState != gameConfig.GameState.OnMiddleUI)
		{
			return;
		}
		// The result goes to whichever dialog is open: the bag dialog when it is active, otherwise
		// GaveDialog.
		if (BagDialogUI.Instance.gameObject.activeSelf)
		{
			BagDialogUI.Instance.HandleQueryMailInfo(iMailID,iUserID,strNickName);
		}
		else
		{
			GaveDialog.Instance.HandleQueryMailInfo(iMailID,iUserID,strNickName);
		}
			
		// Closes the Mail loading type opened by SendQueryUserInfoByMailID.
		LoadingUI.Instance.CloseLoading(LoadingTypeE.em_Type_Mail);
	}

    public void HandleBindMobile(int state)
    {
        BagDialogUI.Instance.HandleBindMobile(state);
    }

    public void HandleUseVerificationCode(int state, int mailID, int nordetiaID, string nickName)
    {
        BagDialogUI.Instance.HandleQueryGoodsPrice(state, mailID, nordetiaID, nickName);
    }

    public void SynQueryItemPriceInDays(int mailID, int[] iItemID, int[] iNum)
    {
        // Opens the Mail indicator rather than the Item one, and sends the request through
        // SendIsChecked.
        LoadingUI.Instance.ShowLoading(0, LoadingTypeE.em_Type_Mail);
        MileZa.Net.NetMgr.GetSingletonPtr().SendIsChecked(mailID, iItemID, iNum);
    }

    public void SendBindMobile(string strPhoneNum, string strCode)
    {
        MileZa.Net.NetMgr.GetSingletonPtr().SendBindMobile(strPhoneNum, strCode);
    }

    public void sendGetSMS(string strPhone)
    {
        // Uses the single-argument SendBindMobile overload, which takes no code.
        MileZa.Net.NetMgr.GetSingletonPtr().SendBindMobile(strPhone);
    }

    public void GetSmsCodeCallback(int state)
    {
        BagDialogUI.Instance.HandleBindMobileGetSMS(state);
    }

    public void sendFreeGiveForCheck(int[] id, int[] num)
    {
        MileZa.Net.NetMgr.GetSingletonPtr().sendFreeGiveForCheck(id, num);
    }

    public void sendGoodsCallBack(int state)
    {
        BagDialogUI.Instance.GiftObjectVerificationCodeCallback(state);
    }

    public void PearlNumNotify(int iNum)
    {
        gameInfo.getInstance().UserSelf.PearlNum = iNum;
    }

    void UpdateItemShow(string showPos)
    {
        // An existing list is cleared and refilled in place. A list returned earlier by
        // GetItemShow therefore stays the same object and sees the new contents.
        if (m_ItemShow.ContainsKey(showPos))
        {
            (m_ItemShow[showPos] as List<ItemData>).Clear();
        }
        else
        {
            m_ItemShow.Add(showPos, new List<ItemData>());
        }

        for (int i = 0; i < m_listItem.Count; i++)
        {
            // Only entries with a positive count that Util.IsCanShowItem accepts for this location
            // are listed.
            if (m_listItem[i].Num > 0 && Util.IsCanShowItem(m_listItem[i].ID, showPos))
            {
                (m_ItemShow[showPos] as List<ItemData>).Add(m_listItem[i]);
            }
        }

        (m_ItemShow[showPos] as List<ItemData>).Sort(new ItemCompare());
    }

    public List<ItemData> GetItemShow(string showPos)
    {
        // Returns null until UpdateItemShow has run for that key.
        if (m_ItemShow.ContainsKey(showPos))
        {
            return m_ItemShow[showPos] as List<ItemData>;
        }
        return null;
    }

    private class ItemCompare : IComparer<ItemData>
	{
		/// <summary>
		/// Sorts by descending ID, so ids 5, 12, 7 come out as 12, 7, 5. Equal ids compare as 0.
		/// </summary>
		public int Compare(ItemData itemA, ItemData itemB)
		{
			if(itemA.ID.CompareTo(itemB.ID) != 0)
			{
				return itemB.ID.CompareTo(itemA.ID);
			}
			
			return 0;
		}
	}
}
