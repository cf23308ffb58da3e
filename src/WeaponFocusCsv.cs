/*
 * Loads the weapon focus table into Dict, keyed by each row's first column. Each WeaponFocusStruct
 * holds a row's level text and its integer columns, with empty cells read as 0.
 */
using config;
using System;
using System.Collections.Generic;
using UnityEngine;

public class WeaponFocusCsv : csvloader
{
    public Dictionary<int, WeaponFocusStruct> Dict = new Dictionary<int, WeaponFocusStruct>();

    public WeaponFocusCsv()
    {
    }

    public WeaponFocusCsv(string fileName) : base(fileName, true, false)
    {
    }

    /// <summary>
    /// Builds a loader for the table named WeaponFocus; the new object is not kept by this method,
    /// so any effect comes from the base constructor.
    /// </summary>
    public void PreCsvLoad()
    {
        new WeaponFocusCsv("WeaponFocus");
    }

    public int ReturnCsvStructstrContent(int id)
    {
        return Dict[id].id;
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

    protected override void postProcess()
    {
        // Rows from index 2 are read; a row with an empty first cell is skipped, and a repeated id
        // makes Dict.Add throw.
        for (int i = 2; i < RowCount; i++)
        {
            var szIdx = this[i, 0];

            if (szIdx.Equals(string.Empty))
                continue;

            var idx = int.Parse(szIdx);

            WeaponFocusStruct data = new WeaponFocusStruct();
            data.id = GetAttrValueToInt(idx, "id");
            // Level stays text, read through the string overload, unlike the integer columns.
            data.Level = GetAttrValue(szIdx, "Level");
            data.value = GetAttrValueToInt(idx, "value");
            data.exp = GetAttrValueToInt(idx, "exp");
            data.accelerate = GetAttrValueToInt(idx, "accelerate");
            data.auto = GetAttrValueToInt(idx, "auto");
            data.cost = GetAttrValueToInt(idx, "cost");
            data.reward = GetAttrValueToInt(idx, "reward");
            Dict.Add(idx, data);
        }
    }
}

public class WeaponFocusStruct
{
    public int id;
    public string Level;
    public int value;
    public int exp;
    public int accelerate;
    public int auto;
    public int cost;
    public int reward;
}
