/*
 * Loads the super weapon table and keeps ID and ItemID for each row in Dict, keyed by the first
 * column's number. postProcess fills the dictionary, and the accessors read from it or from the
 * loader's fields.
 */
using System;
using System.Collections.Generic;
using config;
using UnityEngine;

public class SuperWeaponCsv : csvloader
{
    public Dictionary<int, SuperWeaponStruct> Dict = new Dictionary<int, SuperWeaponStruct>();

    public SuperWeaponCsv()
    {
    }

    public SuperWeaponCsv(string fileName)
        : base(fileName, true, false)
    {
    }

    public int ReturnCsvStructstrContent(int id)
    {
        return Dict[id].ItemID;
    }

    public string GetAttrValue(string id, string val)
    {
        if ((id == string.Empty) || (val == string.Empty))
        {
            return string.Empty;
        }
        return GetFiledData(int.Parse(id), val);
    }

    /// <summary>
    /// An empty field gives 0; any other text must parse as an int or int.Parse throws.
    /// </summary>
    public int GetAttrValueToInt(int id, string val)
    {
        string s = GetFiledData(id, val);
        return (s != string.Empty) ? int.Parse(s) : 0;
    }

    protected override void postProcess()
    {
        // Rows 0 and 1 are skipped, and so are rows with an empty first cell; a repeated id makes
        // Dict.Add throw.
        for (int i = 2; i < RowCount; ++i)
        {
            var szIdx = this[i, 0];
            if (szIdx.Equals(string.Empty))
                continue;

            var idx = int.Parse(szIdx);

            SuperWeaponStruct data = new SuperWeaponStruct();
            data.ID = GetAttrValueToInt(idx, "ID");
            data.ItemID = GetAttrValueToInt(idx, "ItemID");
            Dict.Add(idx, data);
        }
    }
}
