/*
 * Builds the item table into m_dicItem: postProcess turns each row from index 2 on into an
 * ItemInfo keyed by the id in its first cell. The name, icon and price getters all go through
 * GetItem, so an unknown id gives empty strings and a price of 0 instead of throwing.
 */
using config;
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Loads the item table keyed by the item id in column 0.
/// </summary>
public class ItemCsv : csvloader
{
    public Dictionary<int, ItemInfo> m_dicItem = new Dictionary<int, ItemInfo>();

    public ItemCsv()
    {
    }

    public ItemCsv(string fileName) : base(fileName, true, false)
    {
    }

    public string GetAttrValue(string id, string val)
    {
        // An empty id or column name returns "" before int.Parse, which would throw on an empty
        // id.
        if ((id == string.Empty) || (val == string.Empty))
        {
            return string.Empty;
        }
        return GetFiledData(int.Parse(id), val);
    }

    public float GetAttrValueToFloat(int id, string val)
    {
        string s = GetFiledData(id, val);
        // InvariantCulture makes "1.5" parse the same whatever the device's locale; an empty cell
        // gives 0.
        return (s != string.Empty) ? float.Parse(s, System.Globalization.CultureInfo.InvariantCulture) : 0f;
    }

    /// <summary>
    /// An unknown item gives an empty row, so a panel shows no icon rather than failing.
    /// </summary>
    public ItemInfo GetItem(int id)
    {
        ItemInfo info;
        if (m_dicItem.TryGetValue(id, out info))
        {
            return info;
        }
        Debug.LogWarning("item id not found: " + id);
        // The empty ItemInfo is not stored, so each lookup of the same missing id logs again and
        // gets a new object.
        return new ItemInfo();
    }

    public string GetIconName(int id)
    {
        return GetItem(id).m_strIcon;
    }

    public string GetSmallIconName(int id)
    {
        return GetItem(id).m_strSmallIcon;
    }

    public string GetItemName(int id)
    {
        return GetItem(id).m_strItemName;
    }

    public float GetSellPrice(int id)
    {
        return GetItem(id).m_fSell;
    }

    protected override void postProcess()
    {
        for (int i = 2; i < RowCount; ++i)
        {
            var szIdx = this[i, 0];
            // A row with an empty first cell adds nothing.
            if (szIdx.Equals(string.Empty))
                continue;
            var idx = int.Parse(szIdx);

            ItemInfo data = new ItemInfo();
            data.m_iId = idx;
            data.m_strItemName = GetAttrValue(szIdx, "name");
            data.m_strNameUI = GetAttrValue(szIdx, "nameUI");
            data.m_strDesc = GetAttrValue(szIdx, "desc");
            data.m_strIcon = GetAttrValue(szIdx, "icon");
            data.m_strSmallIcon = GetAttrValue(szIdx, "smallIcon");
            data.m_strBigIcon = GetAttrValue(szIdx, "bigIcon");
            data.m_fSell = GetAttrValueToFloat(idx, "sell");
            data.m_showPosition = GetAttrValue(szIdx, "showPosition");
            // m_dicItem.Add throws on a duplicate id, so each item id may have only one row.
            m_dicItem.Add(idx, data);
        }
    }
}
