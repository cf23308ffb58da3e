/*
 * Loads the VIP table into Dict with id, name, content and price per row; VipPrice and VipContent
 * read single fields by key.
 */
using config;
using System;
using System.Collections.Generic;
using UnityEngine;

public class VipCsv : csvloader
{
    public Dictionary<int, VipStruct> Dict = new Dictionary<int, VipStruct>();

    public VipCsv()
    {
    }

    public VipCsv(string fileName) : base(fileName, true, false)
    {
    }

    public int ReturnCsvStructstrContent(int id)
    {
        return Dict[id].id;
    }

    /// <summary>
    /// Throws KeyNotFoundException for a key not in Dict.
    /// </summary>
    public int VipPrice(int id)
    {
        return Dict[id].price;
    }

    public int VipContent(int id)
    {
        return Dict[id].content;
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
        for (int i = 2; i < RowCount; ++i)
        {
            var szIdx = this[i, 0];

            if (szIdx.Equals(string.Empty))
                continue;

            var idx = int.Parse(szIdx);

            VipStruct data = new VipStruct();
            data.id = GetAttrValueToInt(idx, "id");
            // Name keeps the cell's text; GetAttrValue parses szIdx again, which is already known
            // to be numeric here.
            data.name = GetAttrValue(szIdx, "vip");
            data.content = GetAttrValueToInt(idx, "content");
            data.price = GetAttrValueToInt(idx, "price");
            // Keyed by row position minus one, not by the id column: row 2 gets key 1 and row 3
            // gets key 2. A skipped empty row leaves its key unused, and the id values may differ
            // from the keys.
            Dict.Add(i - 1, data);
        }
    }
}

[Serializable]
public class VipStruct
{
    public int id;
    public string name;
    public int content;
    public int price;
}
