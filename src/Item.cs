/*
 * Plain item data: ItemShow names display locations, Item holds an item's table data, and ItemData
 * pairs an Item with a held count that reports each change to a single callback.
 */
using UnityEngine;


public class ItemShow
{
	//背包
	public const string SHOW_BAG = "bag";
}


public class Item
{
	public int m_iItemID = 0;
	public string m_strName = string.Empty;
	public string m_strIcon = string.Empty;
	public float m_fSell = 0;
	public int m_iItemType = 0;
}

public class ItemData
{
	public delegate void ItemNotify(int iParm);

	public int ID {
		get { return m_Item.m_iItemID;}
	}
	public int Num {
		get { return m_iItemNum; }
		// Fires the callback on every assignment, even when the value is unchanged.
		set
		{
			m_iItemNum = value; 
			if (OnNumNotify != null)
			{
				OnNumNotify(m_iItemNum);
			}
		}
	}
	public Item ItemInfo{
		get { return m_Item; }
		set { m_Item = value; }
	}

	private Item m_Item;
	private int m_iItemNum = 0;
	private ItemNotify OnNumNotify = null;
	
	/// <summary>
	/// Replaces any earlier callback, so only one listener is kept.
	/// </summary>
	public void SetNumChangeNotify(ItemNotify cb)
	{
		OnNumNotify = cb;
	}
}
