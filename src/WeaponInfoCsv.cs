/*
 * Loads the weapon info table into Dict keyed by the ServerIndex column rather than the first
 * column, so lookups use the server's weapon index. Most columns are parsed as ints and fireRate
 * as a float. Position, scale, icon and name picture are kept as text.
 */
using config;
using System;
using System.Collections.Generic;
using UnityEngine;

public class WeaponInfoCsv : csvloader
{
    public Dictionary<int, WeaponInfoStruct> Dict = new Dictionary<int, WeaponInfoStruct>();

    public WeaponInfoCsv()
    {
    }

    public WeaponInfoCsv(string fileName) : base(fileName, true, false)
    {
    }

    /// <summary>
    /// Builds a loader for the table named WeaponInfo; the result is not kept here, so any effect
    /// comes from the base constructor.
    /// </summary>
    public void PreCsvLoad()
    {
        new WeaponInfoCsv("WeaponInfo");
    }

    /// <summary>
    /// Takes a ServerIndex key and throws KeyNotFoundException when it is absent.
    /// </summary>
    public int ReturnCsvStructstrContent(int id)
    {
        return Dict[id].ID;
    }

    public string GetAttrValue(string id, string val)
    {
        if ((id == string.Empty) || (val == string.Empty))
        {
            return string.Empty;
        }
        return GetFiledData(int.Parse(id), val);
    }

    public int GetAttrValueToInt(int id, string val)
    {
        string s = GetFiledData(id, val);
        return (s != string.Empty) ? int.Parse(s) : 0;
    }

    /// <summary>
    /// An empty field gives 0f; non-numeric text makes float.Parse throw.
    /// </summary>
    public float GetAttrValueToFloat(int id, string val)
    {
        string s = GetFiledData(id, val);
        // float.Parse uses the invariant culture, so a value such as "0.5" parses the same in
        // every locale.
        return (s != string.Empty) ? float.Parse(s, System.Globalization.CultureInfo.InvariantCulture) : 0f;
    }

    protected override void postProcess()
    {
        // Rows before index 2 and rows with an empty first cell are skipped. The first cell only
        // locates the row; the key comes from ServerIndex.
        for (int i = 2; i < RowCount; ++i)
        {
            var szIdx = this[i, 0];

            if (szIdx.Equals(string.Empty))
                continue;

            var idx = int.Parse(szIdx);

            WeaponInfoStruct data = new WeaponInfoStruct();
            data.ID = GetAttrValueToInt(idx, "ID");
            data.ServerIndex = GetAttrValueToInt(idx, "ServerIndex");
            data.Name = GetAttrValueToInt(idx, "Name");
            data.BulletRelativeMuzzlePos = GetAttrValueToInt(idx, "BulletRelativeMuzzlePos");
            data.BulletBaseSpeed = GetAttrValueToInt(idx, "BulletBaseSpeed");
            data.fireRate = GetAttrValueToFloat(idx, "fireRate");
            data.fishnetSize = GetAttrValueToInt(idx, "fishnetSize");
            data.BombSize = GetAttrValueToInt(idx, "BombSize");
            data.Price = GetAttrValueToInt(idx, "Price");
            data.desc = GetAttrValueToInt(idx, "desc");
            // Position and scale stay as unparsed text; their format is left to whoever reads
            // them.
            data.BatteryPos = GetAttrValue(szIdx, "BatteryPos");
            data.BatteryScale = GetAttrValue(szIdx, "BatteryScale");
            data.LevelOffset = GetAttrValueToInt(idx, "LevelOffset");
            data.originalvalue = GetAttrValueToInt(idx, "originalvalue");
            data.iconName = GetAttrValue(szIdx, "IconName");
            data.namePic = GetAttrValue(szIdx, "NamePic");
            // An empty ServerIndex cell becomes key 0, and two rows with the same ServerIndex make
            // Dict.Add throw.
            Dict.Add(data.ServerIndex, data);
        }
    }
}

public class WeaponInfoStruct
{
    public int ID;
    public int ServerIndex;
    public int Name;
    public int BulletRelativeMuzzlePos;
    public int BulletBaseSpeed;
    public float fireRate;
    public int fishnetSize;
    public int BombSize;
    public int Price;
    public int desc;
    public string BatteryPos;
    public string BatteryScale;
    public int LevelOffset;
    public int originalvalue;
    public string iconName;
    public string namePic;
}
