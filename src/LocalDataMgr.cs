/*
 * Keeps the client's local data in one directory: a cached DataRoot holding the centre address and
 * download URL, a list of pending order ids, and a list of encrypted iOS pending orders, each in
 * its own XML file. Network config comes from a plain-text file fetched with WebClient and parsed
 * line by line, either into the static CenterDataRoot or into a DataRoot that GetDataRoot caches
 * in memory and on disk. The order methods lock on the instance and rewrite the whole file on
 * every change. The iOS entries are encrypted through one static symmetric helper that the
 * constructor keys, so an instance must exist before Encrypt or Decrypt runs.
 */
using System.IO;
using System.Xml.Serialization;
using System;
using System.Text;
using System.Net;
using System.Security.Cryptography.X509Certificates;
using System.Collections.Generic;
using UnityEngine;
using System.Security.Cryptography;
using System.IO.Compression;

public class LocalDataMgr
{

	/// <summary>
	/// Public and mutable: parsing picks the override line "DownloadUrl-&lt;type&gt;" from this
	/// value, and a null value makes both parsers stop after the first lines.
	/// </summary>
	public static string CLIENT_SRC_TYPE = "a00";
	
	private static readonly string fileName = "gameData.xml";
	private static readonly string orderFileName = "orderData.xml";
	private static readonly string iosOrderFileName = "iosOrderData.xml";

	/// <summary>
	/// Returned by GetDataRoot when neither the cache, the XML file nor the network yields a
	/// DataRoot.
	/// </summary>
	private static readonly string defaultIp = "127.0.0.1";
	private static readonly int defaultPort = -1;
	
	private static readonly string MAIN_URL = "http://config.example/ip2.txt";
	public static readonly string CENTERIPURL = "hub.example";
	// GAME_MAIN_URL, when set, points the centre file at another host (runs and tests use 127.0.0.1).
	private static string MainUrl { get { return Environment.GetEnvironmentVariable("GAME_MAIN_URL") ?? MAIN_URL; } }
	private static readonly string TAG_CENTER_ADRRESS = "CenterAddress";
	private static readonly string TAG_DOWNLOAD_URL = "DownloadUrl";
	/// <summary>
	/// Built once at type initialization with the VerCode current at that moment, so a VerCode
	/// parsed later does not change this prefix; e.g. "PlatformVersion-a00 clientCode:5".
	/// </summary>
	private static readonly string PLATFORM_VERSION = "PlatformVersion-" + CLIENT_SRC_TYPE +" clientCode:" + gameInfo.getInstance().VerCode;
	
	private string fileDir;
	private string filePath;
	private string orderFilePath;
	private string iosOrderFilePath;
	/// <summary>
	/// Per-instance counter shared by GetUserOrder and AddIosPendingOrder; it starts at 1 on each
	/// run and is not saved.
	/// </summary>
	private int iosOrderSeq = 1;
	private DataRoot root;
	
	private static LocalDataMgr instance;
	
	//加密key
	private static readonly string m_cKey = "YOUR_16BYTE_KEY!";
	private static readonly byte[] m_bKey = Encoding.UTF8.GetBytes(m_cKey);
	private static readonly SymmetricCryptoHelper<RijndaelManaged> cryptoHelper = new SymmetricCryptoHelper<RijndaelManaged>();

	private static readonly object encryptLock = new object();
	private static readonly object decryptLock = new object();

	//私有构造函数
	private LocalDataMgr()
	{
		fileDir = Application.persistentDataPath;
		filePath = fileDir + "/" + fileName;
		orderFilePath = fileDir + "/" + orderFileName;
		iosOrderFilePath = fileDir + "/" + iosOrderFileName;
		// The helper is static, so every constructor call keys the one shared instance.
		cryptoHelper.init(m_bKey);
	}

	private LocalDataMgr(string dataFileDir)
	{
		fileDir = dataFileDir;
		filePath = fileDir + "/" + fileName;
		orderFilePath = fileDir + "/" + orderFileName;
		iosOrderFilePath = fileDir + "/" + iosOrderFileName;
		cryptoHelper.init(m_bKey);
	}
	
	//对外通用方法
	public static LocalDataMgr GetInstance()
	{
		// The first call decides the directory; the overload that takes a directory ignores its
		// argument once an instance exists.
		if(instance == null)
		{
			instance = new LocalDataMgr();
		}
		return instance;
	}

	//对外通用方法
	public static LocalDataMgr GetInstance(string dataFileDir)
	{
		if(instance == null)
		{
			instance = new LocalDataMgr(dataFileDir);
		}
		return instance;
	}

	/// <summary>
	/// Fills CenterDataRoot from the centre file; any download or parse exception is caught here,
	/// the loading UI is force-closed if present and a reconnect tip is passed to NetStateHandle.
	/// </summary>
	public static void SynCenterDataRoot()
	{
		try{
			parseCenterDataRoot(RequestWebClient(MainUrl));
		}catch(Exception e){
			if(LoadingUI.Instance != null)
			{
				LoadingUI.Instance.CloseLoading(LoadingTypeE.em_Type_Force);
			}
			Singleton<NetStateHandle>.Instance.handleNetTip(gameConfig.NetTipType.Reconnect,NetTipTypeE.load);
			Debug.Log("SynCenterDataRoot catch e>>>>>>>>>"+e+"  e.Message>>>"+e.Message);
		}
	}
	
	private static string RequestWebClient(string url){
		// This callback is process-wide on ServicePointManager and accepts a certificate only when
		// there are no SSL policy errors.
		ServicePointManager.ServerCertificateValidationCallback = MyRemoteCertificateValidationCallback;
		WebClient wc = new WebClient();
        byte[] reponseArray = wc.DownloadData(url);
        // ASCII decoding turns any non-ASCII byte into '?', so the centre file is expected to be
        // plain ASCII.
        string reponseData = Encoding.ASCII.GetString(reponseArray);
		return reponseData;
	}
	
	private static void parseCenterDataRoot(string pkg)
	{
		// Cleared first, so the addresses read below replace the previous list rather than adding
		// to it.
		CenterDataRoot.Clear();		
		StringReader reader = new StringReader(pkg);

		// The file must have a first line; a missing line throws here, and SynCenterDataRoot
		// catches it.
		string line = reader.ReadLine().Trim();
		while(line.StartsWith(TAG_CENTER_ADRRESS, true, new System.Globalization.CultureInfo("en")))
		{
			string subStr = line.Substring(TAG_CENTER_ADRRESS.Length).Trim();
			string[] arr = subStr.Split(new char[]{' ', ':'});
			string ip = arr[0];
			int port = int.Parse(arr[1]);
			
			CenterDataRoot.AddData(ip, port);
			
			line = reader.ReadLine().Trim();
		}
		
		// The first line that is not an address may give the general download URL.
		if(line.StartsWith(TAG_DOWNLOAD_URL, true, new System.Globalization.CultureInfo("en")))
		{
			string downloadUrl = line.Substring(TAG_DOWNLOAD_URL.Length).Trim();
			CenterDataRoot.SetDownloadUrl(downloadUrl);
		}
		
		if(CLIENT_SRC_TYPE == null)
		{
			return;
		}
		
		string src_type_url = TAG_DOWNLOAD_URL + "-" + CLIENT_SRC_TYPE;
		
		// The rest of the file is scanned to the end, so if several lines match, the last one
		// wins.
		line = reader.ReadLine();
		while(line != null)
		{
			line = line.Trim();
			if(line.StartsWith(PLATFORM_VERSION, true, new System.Globalization.CultureInfo("en")))
			{
				string [] str = line.Split(new char[]{' '});
				// The third space-separated token's value after ':' becomes the new VerCode, e.g.
				// the tokens "PlatformVersion-a00", "clientCode:5", "x:7" set VerCode to 7.
				string [] versions = str[2].Split(new char[]{':'});
				gameInfo.getInstance().VerCode = int.Parse(versions[1]);
				Debug.Log("parseCenterDataRoot gameInfo.getInstance().VerCode>>>"+gameInfo.getInstance().VerCode);
			}
			if(line.StartsWith(TAG_DOWNLOAD_URL, true, new System.Globalization.CultureInfo("en")))
			{
				string[] arrs = line.Split(new char[]{' '});
				// Only an exact match on the first token, e.g. "DownloadUrl-a00", replaces the
				// URL; a plain "DownloadUrl" line fails this test and is skipped.
				if(arrs[0].Trim() == src_type_url)
				{
					CenterDataRoot.SetDownloadUrl(arrs[1].Trim());
				}
			}
			line = reader.ReadLine();
		}
	}

	public DataRoot GetDataRoot()
	{
		DataRoot root = GetDataRoot(false);
		return root;
	}
	
	/// <summary>
	/// With sync, the network result always replaces the cache, even when it is null. Without sync,
	/// the order is cache, then XML file, then network. A network result is saved to XML.
	/// </summary>
	public DataRoot GetDataRoot(bool sync)
	{
		DataRoot root = null;
		if(sync)
		{
			root = GetFromUrl();
			if(root != null)
			{
				SaveToXml(root);
			}
			this.root = root;
		}
		else
		{
			if(this.root == null)
			{
				root = GetFromXml();
				if(root == null)
				{
					root = GetFromUrl();
					if(root != null)
					{
						SaveToXml(root);
					}
				}
				this.root = root;
			}
		}
		
		if(this.root == null)
		{
			// The default is not cached, so the next call tries the file and network again.
			return new DataRoot(){centerIp = defaultIp, centerPort = defaultPort};
		}
		
		return this.root;
	}
	
	private DataRoot GetFromUrl()
	{
		String text = null;
		try{
			text = RequestWebClient(MainUrl);
		}catch(Exception)
		{
			return null;
		}

		return parseDataRoot(text);
	}

	/// <summary>
	/// Unlike parseCenterDataRoot, only the first line is checked for an address and only the
	/// second for the download URL. Both lines must exist, since they are trimmed without a null
	/// check.
	/// </summary>
	private DataRoot parseDataRoot(string pkg)
	{
		DataRoot root = new DataRoot();
		
		StringReader reader = new StringReader(pkg);

		string line = reader.ReadLine().Trim();
		if(line.StartsWith(TAG_CENTER_ADRRESS, true, new System.Globalization.CultureInfo("en")))
		{
			string subStr = line.Substring(TAG_CENTER_ADRRESS.Length).Trim();
			string[] arr = subStr.Split(new char[]{' ', ':'});
			string ip = arr[0];
			int port = int.Parse(arr[1]);
			root.centerIp = ip;
			root.centerPort = port;
		}
		
		line = reader.ReadLine().Trim();
		if(line.StartsWith(TAG_DOWNLOAD_URL, true, new System.Globalization.CultureInfo("en")))
		{
			string downloadUrl = line.Substring(TAG_DOWNLOAD_URL.Length).Trim();
			root.downloadUrl = downloadUrl;
		}

		if(CLIENT_SRC_TYPE == null)
		{
			return root;
		}
			
		string src_type_url = TAG_DOWNLOAD_URL + "-" + CLIENT_SRC_TYPE;
		
		// From here on it matches parseCenterDataRoot, writing the override URL into root instead.
		line = reader.ReadLine();
		while(line != null)
		{
			line = line.Trim();
            if (line.StartsWith(PLATFORM_VERSION, true, new System.Globalization.CultureInfo("en")))
            {
                string[] str = line.Split(new char[] { ' ' });
                string[] versions = str[2].Split(new char[] { ':' });
                gameInfo.getInstance().VerCode = int.Parse(versions[1]);
                Debug.Log("parseDataRoot gameInfo.getInstance().VerCode>>>"+gameInfo.getInstance().VerCode);
            }
			if(line.StartsWith(TAG_DOWNLOAD_URL, true, new System.Globalization.CultureInfo("en")))
			{
				string[] arrs = line.Split(new char[]{' '});
				if(arrs[0].Trim() == src_type_url)
				{
					root.downloadUrl = arrs[1].Trim();
				}
			}
			line = reader.ReadLine();
		}

		return root;
	}
	
	private DataRoot GetFromXml()
	{
		if(!File.Exists(filePath))
		{
			return null;
		}
		
		// The file was checked to exist just above, so OpenOrCreate opens it.
		FileStream fs = new FileStream(filePath, FileMode.OpenOrCreate);
		try
		{
	       	XmlSerializer xs = new XmlSerializer(typeof(DataRoot));
	       	DataRoot data = (DataRoot) xs.Deserialize(fs);
	       	return data;
       	}
       	finally
       	{
       		fs.Close();
       	}
	}
	
	public void SaveToXml(DataRoot root)
	{
		// FileMode.Create truncates any existing file, so each save replaces the whole cached
		// DataRoot.
		FileStream fs = new FileStream(filePath, FileMode.Create);
		try
		{
			XmlSerializer serializer = new XmlSerializer(typeof(DataRoot));
			serializer.Serialize(fs, root);
		}
		finally
		{
			fs.Close();
		}
	}
	
	private static HttpWebResponse CreateHttpResponse(string reqUrl)
	{
		ServicePointManager.ServerCertificateValidationCallback = MyRemoteCertificateValidationCallback;
		
		if(string.IsNullOrEmpty(reqUrl))
		{
			throw new ArgumentNullException("request url is null");
		}
		
		HttpWebRequest request = WebRequest.Create(reqUrl) as HttpWebRequest;
		request.Method = WebRequestMethods.Http.Get;
		request.ProtocolVersion = HttpVersion.Version10;
		
		HttpWebResponse response = request.GetResponse() as HttpWebResponse;
		
		return response;
	}
	
	private static bool MyRemoteCertificateValidationCallback(System.Object sender, X509Certificate certificate, X509Chain chain, System.Net.Security.SslPolicyErrors sslPolicyErrors){
        return sslPolicyErrors == System.Net.Security.SslPolicyErrors.None;
    }
	
	private static string GetResponseBody(HttpWebResponse response)
	{
		Stream stream = response.GetResponseStream();
		if(response.Headers["Content-Encoding"] != null && response.Headers["Content-Encoding"].ToLower().Contains("gzip"))
		{
		    stream = new GZipStream(stream, CompressionMode.Decompress);
		}
		
		StreamReader reader = new StreamReader(stream, Encoding.UTF8);
	    string xhtml = reader.ReadToEnd();
		reader.Close();
	    stream.Close();
		
    	return xhtml;
	}

	public List<string> GetPendingOrders()
	{
		// Monitor locks are reentrant, so AddPendingOrder and RemovePendingOrders can call this
		// while they hold the same lock.
		lock(this)
		{	
			if(!File.Exists(orderFilePath))
			{
				return new List<string>();
			}
			
			FileStream fs = new FileStream(orderFilePath, FileMode.OpenOrCreate);
			try
			{
		       	XmlSerializer xs = new XmlSerializer(typeof(PendingOrders));
		       	PendingOrders data = (PendingOrders) xs.Deserialize(fs);
		       	return new List<string>(data.orderIds);
	       	}
	       	catch(Exception)
	       	{
	       	 	// An unreadable file reads as an empty list; the next save then overwrites it.
	       	 	return new List<string>();
	       	}
	       	finally
	       	{
	       		fs.Close();
	       	}
       	}
	}
	
	private void SavePendingOrders(List<string> pendingOrderIds)
	{
		lock(this)
		{
			FileStream fs = new FileStream(orderFilePath, FileMode.Create);
			try
			{
				PendingOrders root = new PendingOrders();
				root.orderIds = pendingOrderIds;
				XmlSerializer serializer = new XmlSerializer(typeof(PendingOrders));
				serializer.Serialize(fs, root);
			}
			catch(Exception)
			{
			}
			finally
			{
				fs.Close();
			}
        }
	}
	
	public string GetUserOrder(int userId)
	{
		gameInfo.getInstance().UserId = userId;
		// The id has the form "<userId>_<millis>_<seq>", e.g. "42_<millis>_1", then
		// "42_<millis>_2"; the counter keeps ids unique within one millisecond.
		return userId + "_" + CurrentTimeMillis() + "_" + iosOrderSeq++;
	}
	
	public void AddPendingOrder(string pendingOrderId)
	{
		lock(this)
		{
			List<string> pendingOrderIds = GetPendingOrders();
			// Duplicates are not added, but the file is rewritten either way.
			if(!pendingOrderIds.Contains(pendingOrderId))
			{
				pendingOrderIds.Add(pendingOrderId);
			}
			
			SavePendingOrders(pendingOrderIds);
		}
	}

	public void RemovePendingOrders(string[] pendingOrderIds)
	{
		lock(this)
		{
			List<string> orderIds = GetPendingOrders();
			for(int i=0; i<pendingOrderIds.Length; ++i)
            {
				// All copies are removed: for orderIds [a, b, a] and input [a], count becomes 2,
				// two Remove calls run, and the list ends as [b].
				int count = 0;
				for(int j=0; j<orderIds.Count; ++j)
                {
					if(orderIds[j] == pendingOrderIds[i])
                    {
						count++;
                    }
                }
				for(int j=0; j<count; ++j)
                {
					orderIds.Remove(pendingOrderIds[i]);
                }
            }
			SavePendingOrders(orderIds);
		}
	}
	
	private void SaveIosPendingOrders(List<IosPendingOrder> pendingOrderList)
	{
		lock(this)
		{
			FileStream fs = new FileStream(iosOrderFilePath, FileMode.Create);
			try
			{
				IosPendingOrders root = new IosPendingOrders();
				root.array = pendingOrderList.ToArray();
				XmlSerializer serializer = new XmlSerializer(typeof(IosPendingOrders));
				serializer.Serialize(fs, root);
			}
			catch(Exception)
			{
			}
			finally
			{
				fs.Close();
			}
        }
	}
	
	public List<IosPendingOrder> GetIosPendingOrders()
	{
		lock(this)
		{	
			if(!File.Exists(iosOrderFilePath))
			{
				return new List<IosPendingOrder>();
			}
			
			FileStream fs = new FileStream(iosOrderFilePath, FileMode.OpenOrCreate);
			try
			{
		       	XmlSerializer xs = new XmlSerializer(typeof(IosPendingOrders));
		       	IosPendingOrders data = (IosPendingOrders)xs.Deserialize(fs);
				List<IosPendingOrder> orders = new List<IosPendingOrder>(data.array);
				for(int i=0; i<orders.Count; ++i)
                {
					// Each stored msg decrypts to "uid|userId|receipt", which fills the plain
					// fields that the XML does not supply.
					string src = Decrypt(orders[i].msg);
					string[] arr = src.Split(new char[]{'|'});
                    orders[i].uid = arr[0];
					orders[i].userId = int.Parse(arr[1]);
					orders[i].receipt = arr[2];
                }
				return orders;
	       	}
	       	catch(Exception)
	       	{
				// Any read, decrypt or parse failure deletes the whole iOS order file and reports
				// no orders.
				File.Delete(iosOrderFilePath);
	       	 	return new List<IosPendingOrder>();
	       	}
	       	finally
	       	{
	       		fs.Close();
	       	}
       	}
	}
	
	public string AddIosPendingOrder(int userId, string receipt)
	{
		lock(this)
		{
			// Reading first may delete a damaged file, in which case the new order becomes the
			// only entry written.
			List<IosPendingOrder> pendingOrderList = GetIosPendingOrders();
			IosPendingOrder pendingOrder = new IosPendingOrder();
			pendingOrder.uid = userId + "_" + CurrentTimeMillis() + "_" + iosOrderSeq++;
			pendingOrder.userId = userId;
			pendingOrder.receipt = receipt;
			// This plain string is what GetIosPendingOrders later splits on '|' to rebuild uid,
			// userId and receipt.
			string src = pendingOrder.uid + "|" + pendingOrder.userId + "|" + pendingOrder.receipt;
			pendingOrder.msg = Encrypt(src);
			pendingOrderList.Add(pendingOrder);
			
			SaveIosPendingOrders(pendingOrderList);
			
			return pendingOrder.uid;
		}
	}
	
	public void RemoveIosPendingOrders(string[] uids)
	{
		if(uids == null)
		{
			return;
		}

		if(uids.Length == 0)
		{
			return;
		}

		lock(this)
		{
			List<IosPendingOrder> pendingOrderList = GetIosPendingOrders();
			for(int i=0; i<uids.Length; ++i)
            {
				for(int j=0; j<pendingOrderList.Count; ++j)
                {
					// Each entry is matched on the uid held in its decrypted msg. The break
					// removes at most one entry per uid and avoids reusing the shifted index after
					// removal.
					string src = Decrypt(pendingOrderList[j].msg);
					string[] arr = src.Split(new char[]{'|'});
					string order = arr[0];
					if(uids[i] == order)
					{
						pendingOrderList.Remove(pendingOrderList[j]);
						break;
					}
                }
            }

			SaveIosPendingOrders(pendingOrderList);
		}
	}
	
	static readonly DateTime Jan1st1970 = new DateTime
	    (1970, 1, 1, 0, 0, 0, DateTimeKind.Utc);
	
	static long CurrentTimeMillis()
	{
	    // Milliseconds since the Unix epoch in UTC, with the fraction dropped by the cast.
	    return (long) (DateTime.UtcNow - Jan1st1970).TotalMilliseconds;
	}
	
	private static string Encrypt(string src)
	{
		// Encrypt calls on the shared helper are serialized by this lock, and Decrypt calls by
		// their own lock.
		lock(encryptLock)
		{
			return cryptoHelper.Encrypt(src);
		}
	}

	private static string Decrypt(string src)
	{
		lock(decryptLock)
		{
			return cryptoHelper.Decrypt(src);
		}
	}
}
