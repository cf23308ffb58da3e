/*
 * Holds the XML-serialised shapes for pending orders and server settings, plus a static cursor
 * over server addresses. CenterDataRoot keeps IPs and ports in two parallel lists filled by
 * AddData, and GetIP and GetPort each advance their own index.
 */
using System.Xml.Serialization;
using System.Collections.Generic;
using UnityEngine;
[XmlRoot("xml")]
public class PendingOrders
{
	public List<string> orderIds;
}

[XmlRoot("xml")]
public class IosPendingOrders
{
	public IosPendingOrder[] array;
}

public class IosPendingOrder
{
	/// <summary>
	/// XmlSerializer skips uid, userId and receipt, so msg is the only field written or read.
	/// </summary>
	[XmlIgnore]
	public string uid;
	[XmlIgnore]
	public int userId;
	[XmlIgnore]
	public string receipt;
	public string msg;
}

[XmlRoot("xml")]
public class DataRoot
{
	public string centerIp;
	public int centerPort;
	public string downloadUrl;
	public bool isSrcTypeSent;

	public string ToString()
	{
		return centerIp + ":" + centerPort + ":" + downloadUrl;
	}
}

public static class CenterDataRoot
{
	/// <summary>
	/// This list runs parallel to _strLsIP, because each AddData call appends to both lists
	/// together.
	/// </summary>
	private static List<int>   _ilsPort  =  new List<int>();
	private static List<string> _strLsIP =  new List<string>();
	private static string _DownloadUrl =  string.Empty;
	private static int _iIPIdx = 0;
	private static int _iPortIdx = 0;
	public static void Clear()
	{
		_ilsPort.Clear();
		_strLsIP.Clear();
		_iIPIdx = 0;
		_iPortIdx = 0;
		_DownloadUrl = string.Empty;
	}


	public static void AddData(string ip,int port)
	{
		_strLsIP.Add(ip);
		_ilsPort.Add(port);
	}

	public static void SetDownloadUrl(string url)
	{
		_DownloadUrl = url;
	}
	
	
	
	public static int GetPort()
	{
		if(_iPortIdx >= _ilsPort.Count)
		{
			return 0;
		}
		// The post-increment returns the current port and then moves on. After AddData("a",1) and
		// AddData("b",2), GetPort yields 1, then 2, then 0.
		return _ilsPort[_iPortIdx++];
	}
	
	public static string GetIP()
	{
		if(_iIPIdx >= _strLsIP.Count)
		{
			return string.Empty;
		}
		return _strLsIP[_iIPIdx++]; 
	}
	
	public static string GetUrl()
	{
		return _DownloadUrl; 
	}

	public static bool isCanSync()
	{
		// Each cursor moves only when its own getter runs, so the two can drift apart. This
		// returns true once either list is used up, and it also returns true when both lists are
		// empty.
		if(_iPortIdx >= _ilsPort.Count || _iIPIdx >= _strLsIP.Count)
		{
			return true;
		}
		return false;
	}

}
