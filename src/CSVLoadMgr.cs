/// <summary>
/// Holds one loaded instance of each table that the panels read; the tables load when the manager is
/// first reached.
/// </summary>
public class CSVLoadMgr : Singleton<CSVLoadMgr>
{
    public StringCsv m_stringCSV;
    public MusicCsv m_MusicCsv;
    public ItemCsv m_ItemCsv;
    public PirateCsv m_PirateCsv;
    public PearlExchangeCsv m_pearlExchangeCSV;
    public TollgateCSV m_TollgateCSV;
    public VipCsv m_VipCsv;
    public WeaponInfoCsv m_WeaponInfoCsv;

    public CSVLoadMgr()
    {
        LoadAll();
    }

    public void LoadAll()
    {
        m_stringCSV = new StringCsv("String");
        m_MusicCsv = new MusicCsv("Music");
        m_ItemCsv = new ItemCsv("Item");
        m_PirateCsv = new PirateCsv("PirateTreasure");
        m_pearlExchangeCSV = new PearlExchangeCsv("PearlExchange");
        m_TollgateCSV = new TollgateCSV("Tollgate");
        m_VipCsv = new VipCsv("Vip");
        m_WeaponInfoCsv = new WeaponInfoCsv("WeaponInfo");
    }
}
