/*
 * Holds the marine entries sent by the server and their parsed item strings. SetMarineInfo clears
 * everything and stores a copy of each entry. It parses the entry's getItemInfo as a list of
 * key/value pairs and its needItemInfo as a single pair. Both are keyed by the entry's position in
 * the list, and GetItemInfo and GetNeedInfo return null for an unknown key.
 */
using UnityEngine;
using System.Collections.Generic;


public class MarineBabyDataMgr : Singleton<MarineBabyDataMgr>
{
	string rewardGood;
	string rewardNumber;
	List<net.CMarineThing> m_listMarine = new List<net.CMarineThing> ();
	Dictionary<int,List<ItemInfoKeyValue>> MarineItemList = new Dictionary <int,List<ItemInfoKeyValue>> ();
	Dictionary<int,ItemInfoKeyValue> MarineNeedList = new Dictionary <int,ItemInfoKeyValue> ();
	public string RewardGood
	{
		get
		{
			return rewardGood;
		}
    }
	public string RewardNumber
	{
		get
		{
			return rewardNumber;
		}
	}
	public List<net.CMarineThing> M_listMarine
	{
		get
		{
			return m_listMarine;
		}
	}
	public Dictionary<int,List<ItemInfoKeyValue>> M_MarineItemList
	{
		get
		{
			return MarineItemList;
		}
	}
	public Dictionary<int,ItemInfoKeyValue> M_MarineNeedList
	{
		get
		{
			return MarineNeedList;
		}
	}
	public void Reset()
	{
		m_listMarine.Clear();
		MarineItemList.Clear ();
		MarineNeedList.Clear ();
	}
	public ItemInfoKeyValue GetNeedInfo(int id)
	{
		ItemInfoKeyValue ikv = null;
		
		if (MarineNeedList.ContainsKey (id)) {
			ikv = MarineNeedList[id];
		} 
		return ikv;
	}
	public List<ItemInfoKeyValue> GetItemInfo  (int id )
	{
		List<ItemInfoKeyValue> ikvList = null;
		if (MarineItemList.ContainsKey (id)) {
			ikvList = MarineItemList[id];
		} 
		return ikvList;
	}
	public void SetMarineInfo(List<net.CMarineThing> info)
	{
		Reset ();
		// Keys are the loop index i, not info[i].id, so lookups use list position. Calling Reset
		// first keeps Dictionary.Add from throwing on repeated keys.
		for (int i = 0; i<info.Count; i++) 
		{
			AddCMarine (info[i]);  
			SetGetItemInfo(i,info[i].getItemInfo);
			SetGetNeedInfo(i,info[i].needItemInfo);
		}
	}
	public void AddCMarine(net.CMarineThing info)
	{
		// Copies only id and the two item strings into a fresh object.
		net.CMarineThing m_cMarine = new net.CMarineThing();
		m_cMarine.id = info.id;
		m_cMarine.getItemInfo = info.getItemInfo;
		m_cMarine.needItemInfo = info.needItemInfo;
		m_listMarine.Add(m_cMarine);
	}

	public void SetGetItemInfo(int Goodid ,string value)
	{
		// Parses a string such as "a=2;b=5" into the pairs ("a","2") and ("b","5"), splitting each
		// segment at its first '='. A segment without '=' makes IndexOf return -1, and Substring
		// then throws.
		string[] arr = value.Split(';');
		int noEqual;
		List<ItemInfoKeyValue> ikv = new List<ItemInfoKeyValue> ();
		for (int i = 0 ;i<arr.Length;i++)
		{
			noEqual = arr[i].IndexOf("=");
			ikv.Add(new ItemInfoKeyValue(mGetString(arr[i],0,noEqual),mGetString(arr[i],noEqual + 1 ,arr[i].Length-(noEqual+1))));
		}
		MarineItemList.Add (Goodid, ikv);
	}
	public void SetGetNeedInfo(int Goodid ,string value)  
	{
		// The whole string is one key=value pair, split at its first '='.
		int noEqual = value.IndexOf("=");
		MarineNeedList.Add(Goodid ,new ItemInfoKeyValue(mGetString(value,0,noEqual),mGetString(value,noEqual + 1,value.Length-(noEqual+1))));
	}

	/// <summary>
	/// The third argument is passed to Substring as a length, not an end index.
	/// </summary>
	public string mGetString(string Value, int FirstIndex,int LastIndex)
	{
		string mValue = Value.Substring(FirstIndex,LastIndex);
		return mValue;
	}
}
public class ItemInfoKeyValue
{
	public string GoodID;
	public string GoodNumber;
	public  ItemInfoKeyValue (string mkey,string mvalue)
	{
		GoodID = mkey;
		GoodNumber = mvalue;
	}

}
