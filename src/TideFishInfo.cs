/*
 * 潮汐鱼群的信息
 * */
using net;
using UnityEngine;

public class TideFishInfo
{
	/// <summary>
	/// 当前ID
	/// </summary>
	private int m_iCurrentID;
	
	/// <summary>
	/// 信息
	/// </summary>
	private readonly CFish m_info;
	
	/// <summary>
	/// 初始化
	/// </summary>
	public TideFishInfo(CFish info)
	{
		this.m_info = info;
		// Starts one below the first id so that the first GetNextID call returns info.id. If
		// info.id is 0, this is already -1, and GetNextID returns -1 at once.
		m_iCurrentID = info.id-1;
	}
	
	public CFish FishInfo
	{
		get
		{
			return m_info;
		}
	}
	
	/// <summary>
	/// 获取下一个ID,如果返回-1表示已经到头
	/// </summary>
	/// <returns>下一个ID</returns>
	public int GetNextID()
	{
		if(m_iCurrentID == -1)
		{
			Debug.Log("tide fish id error");
			return -1;
		}
		m_iCurrentID++;
        // Ids run from id to id + num - 1. Example: id 10 and num 3 give 10, 11 and 12, then -1,
        // and -1 again on every later call.
        if (m_iCurrentID >= m_info.id + m_info.num)
        {
            Debug.Log("m_iCurrentID:" + m_iCurrentID + " m_info.id:" + m_info.id + "," + m_info.num );
            m_iCurrentID = -1;
        }
		
		return m_iCurrentID;
	}
}
