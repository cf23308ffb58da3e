using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// The table and resource facade that the global Util wraps: string, weapon, item and help lookups,
/// the tables no panel holds itself (each loaded on its first lookup), text files and prefabs.
/// </summary>
public class HawkResource : Singleton<HawkResource>
{
    private UpgradeAwardsCsv mUpgradeAwardsCsv;
    private InstructCsv mInstructCsv;
    private WeaponFocusCsv mWeaponFocusCsv;
    private SuperWeaponCsv mSuperWeaponCsv;
    private CommonExpressionsCsv mCommonExpressionsCsv;
    private LotteryCsv mLotteryCsv;
    private Dictionary<string, GameObject> mPrefabs = new Dictionary<string, GameObject>();

    private CSVLoadMgr Tables
    {
        get { return Singleton<CSVLoadMgr>.Instance; }
    }

    private UpgradeAwardsCsv UpgradeAwards
    {
        get { return mUpgradeAwardsCsv ?? (mUpgradeAwardsCsv = new UpgradeAwardsCsv("UpgradeAwards")); }
    }

    private InstructCsv Instructs
    {
        get { return mInstructCsv ?? (mInstructCsv = new InstructCsv("Instruct")); }
    }

    private WeaponFocusCsv WeaponFocus
    {
        get { return mWeaponFocusCsv ?? (mWeaponFocusCsv = new WeaponFocusCsv("WeaponFocus")); }
    }

    private SuperWeaponCsv SuperWeapons
    {
        get { return mSuperWeaponCsv ?? (mSuperWeaponCsv = new SuperWeaponCsv("SuperWeapon")); }
    }

    private CommonExpressionsCsv CommonExpressions
    {
        get { return mCommonExpressionsCsv ?? (mCommonExpressionsCsv = new CommonExpressionsCsv("CommonExpressions")); }
    }

    private LotteryCsv Lottery
    {
        get { return mLotteryCsv ?? (mLotteryCsv = new LotteryCsv("Lottery")); }
    }

    #region 字符串
    public string LoadStringCsvFromDict(int id)
    {
        return Tables.m_stringCSV.GetString(id);
    }
    #endregion

    #region 升级奖励 / 说明
    public UpgradeAwardsStruct LoadUpgradeAwardsCsvFromDict(int level)
    {
        return UpgradeAwards.Dict[level];
    }

    public InstructCsvStruct LoadInstructCsvStructCsvFromDict(int id)
    {
        return Instructs.Dict[id];
    }

    public List<int> LoadInstructIdsByType(InstructTypeE type)
    {
        return Instructs.GetIdsByType(type);
    }
    #endregion

    #region 武器
    /// <summary>
    /// The weapon table is keyed by the server's weapon type (ServerIndex).
    /// </summary>
    public WeaponInfoStruct GetWeaponInfo(int id)
    {
        return Tables.m_WeaponInfoCsv.Dict[id];
    }

    public string GetWeaponDesc(int id)
    {
        return LoadStringCsvFromDict(GetWeaponInfo(id).desc);
    }

    public int GetWeaponPrice(int id)
    {
        return GetWeaponInfo(id).Price;
    }

    public string GetWeaponName(byte type)
    {
        return LoadStringCsvFromDict(GetWeaponInfo(type).Name);
    }

    public string GetWeaponIconName(int id)
    {
        return GetWeaponInfo(id).iconName;
    }

    public string GetWeaponNamePic(int id)
    {
        return GetWeaponInfo(id).namePic;
    }

    /// <summary>
    /// The weapons the warehouse lists: the special batteries (Util.IsSpecialBattery) are not among them.
    /// </summary>
    public int GetWeaponCount()
    {
        int count = 0;
        foreach (int type in Tables.m_WeaponInfoCsv.Dict.Keys)
        {
            if (!Util.IsSpecialBattery(type))
            {
                count++;
            }
        }
        return count;
    }

    public WeaponFocusStruct LoadWeaponFocus(int level)
    {
        return WeaponFocus.Dict[level];
    }

    /// <summary>
    /// The highest focus level (id) in the table.
    /// </summary>
    public int GetWeaponFocusMax()
    {
        int max = 0;
        foreach (int id in WeaponFocus.Dict.Keys)
        {
            if (id > max)
            {
                max = id;
            }
        }
        return max;
    }
    #endregion

    #region 物品 / 超级武器
    public ItemInfo GetItemByID(int id)
    {
        return Tables.m_ItemCsv.GetItem(id);
    }

    /// <summary>
    /// The bag item of a super weapon; 0 for an id the table does not hold.
    /// </summary>
    public int GetItemIDById(int id)
    {
        SuperWeaponStruct data;
        if (SuperWeapons.Dict.TryGetValue(id, out data))
        {
            return data.ItemID;
        }
        return 0;
    }

    public int GetSuperWeaponCount()
    {
        return SuperWeapons.Dict.Count;
    }
    #endregion

    #region 奖励
    public LotteryStruct GetRewardContByID(int id)
    {
        return Lottery.Dict[id];
    }

    /// <summary>
    /// The reward as "item name xN", the count multiplied by the odds.
    /// </summary>
    public string GetRewardContentById(int id, int odds)
    {
        LotteryStruct data = GetRewardContByID(id);
        return GetItemByID(data.itemId).m_strItemName + "x" + (data.num * odds);
    }
    #endregion

    #region 常用语
    public int GetCommonExpressionsIDByid(int id)
    {
        return CommonExpressions.Dict[id].CommonExpressionsID;
    }

    public int GetCountOfCommonExpressions()
    {
        return CommonExpressions.Dict.Count;
    }
    #endregion

    #region 资源
    /// <summary>
    /// The text of a text asset under Resources (path without extension); "" when there is none.
    /// </summary>
    public string LoadTextFile(string path, string ext)
    {
        TextAsset asset = Resources.Load<TextAsset>(path);
        if (asset == null)
        {
            Debug.LogWarning("text file not found: " + path + ext);
            return string.Empty;
        }
        return asset.text;
    }

    /// <summary>
    /// Loads a prefab under Resources; bCache keeps the loaded prefab for the next call, bInstantiate
    /// returns a new instance of it instead of the prefab itself.
    /// </summary>
    public GameObject LoadPrefab(string path, bool bCache, bool bInstantiate)
    {
        GameObject prefab;
        if (!mPrefabs.TryGetValue(path, out prefab) || prefab == null)
        {
            prefab = Resources.Load(path, typeof(GameObject)) as GameObject;
            if (prefab == null)
            {
                Debug.LogWarning("prefab not found: " + path);
                return null;
            }
            if (bCache)
            {
                mPrefabs[path] = prefab;
            }
        }
        if (bInstantiate)
        {
            GameObject go = Object.Instantiate(prefab) as GameObject;
            go.name = prefab.name;
            return go;
        }
        return prefab;
    }
    #endregion
}
