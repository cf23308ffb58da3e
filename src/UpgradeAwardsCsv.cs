/*
 * Loads the upgrade awards table into Dict, keyed by each row's first column, with level, exp,
 * type and reward number per row; UpgradeAwardsStruct holds one row.
 */
using config;
using System;
using System.Collections.Generic;
using UnityEngine;

public class UpgradeAwardsCsv : csvloader
{
    public Dictionary<int, UpgradeAwardsStruct> Dict = new Dictionary<int, UpgradeAwardsStruct>();

    public UpgradeAwardsCsv()
    {
    }

    public UpgradeAwardsCsv(string fileName) : base(fileName, true, false)
    {
    }

    /// <summary>
    /// Throws KeyNotFoundException when id is not a loaded key.
    /// </summary>
    public int ReturnCsvStructstrContent(int id)
    {
        return Dict[id].LevelNum;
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
        // Starts at row 2 and skips rows with an empty first cell; duplicate ids throw in
        // Dict.Add.
        for (int i = 2; i < RowCount; i++)
        {
            var szIdx = this[i, 0];

            if (szIdx.Equals(string.Empty))
                continue;

            var idx = int.Parse(szIdx);

            UpgradeAwardsStruct data = new UpgradeAwardsStruct();
            data.LevelNum = GetAttrValueToInt(idx, "lv");
            data.exp = GetAttrValueToInt(idx, "exp");
            data.type = GetAttrValueToInt(idx, "type");
            data.ReAwardsNumber = GetAttrValueToInt(idx, "num");
            Dict.Add(idx, data);
        }
    }
}

/// <summary>
/// The defaults of 1 apply only to objects built elsewhere; postProcess overwrites every field, so
/// an empty cell yields 0.
/// </summary>
public class UpgradeAwardsStruct
{
    public int exp;
    public int ReAwardsNumber;
    public int LevelNum = 1;
    public int type = 1;
}
