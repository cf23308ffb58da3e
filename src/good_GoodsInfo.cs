//金币
public class CoinGoodInfo
{
	/// <summary>
	/// A plain field holder with no logic. The string fields start empty rather than null, and
	/// m_emLayout stays em_Shop_Max until it is assigned.
	/// </summary>
	public byte 		m_btPriceType;
	public int 			m_iTagID;
	public int 			m_iGoodID;
	public int 			m_iGoodNum;
	public int 			m_iPrice;
	/// <summary>
	/// The final price is a separate field next to m_iPrice and m_fDiscount; nothing here derives
	/// one from the other.
	/// </summary>
	public int 			m_iFinalPrice;
	public string		m_strUnit 		= string.Empty;
	public string 		m_strName		= string.Empty;
	public string 		m_strItemIcon	= string.Empty;
	public string 		m_strGoodIcon	= string.Empty;
	public float 		m_fDiscount;
	public string 		m_strExtID		= string.Empty;
	public emShopTab	m_emLayout		= emShopTab.em_Shop_Max;
}

//钻石
public class DiamondGoodInfo
{
	/// <summary>
	/// Has the same fields as CoinGoodInfo, but the two classes share no base type, so code that
	/// fills or reads them must handle each separately.
	/// </summary>
	public byte 		m_btPriceType;
	public int 			m_iTagID;
	public int 			m_iGoodID;
	public int 			m_iGoodNum;
	public int 			m_iPrice;
	public int 			m_iFinalPrice;
	public string		m_strUnit 		= string.Empty;
	public string 		m_strName		= string.Empty;
	public string 		m_strItemIcon	= string.Empty;
	public string 		m_strGoodIcon	= string.Empty;
	public float 		m_fDiscount;
	public string 		m_strExtID		= string.Empty;
	public emShopTab	m_emLayout		= emShopTab.em_Shop_Max;
}

public class GiftGoodInfo
{
	public byte 		m_btPriceType;
	public int 			m_iTagID;
	public int 			m_iGoodID;
	public int 			m_iPrice;
	public int 			m_iFinalPrice;
	public string		m_strUnit 		= string.Empty;
	public string 		m_strName		= string.Empty;
	public string 		m_strGiftIcon	= string.Empty;
	public float 		m_fDiscount;
	public string 		m_strExtID		= string.Empty;
	/// <summary>
	/// Each of these three arrays is allocated with three slots; the strings start as null and the
	/// ints as 0.
	/// </summary>
	public string[]		m_strItemName  	= new string[3];
	public int[]		m_iItemNum  	= new int[3];
	public string[] 	m_unit			= new string[3];
	public emShopTab	m_emLayout		= emShopTab.em_Shop_Max;
}
