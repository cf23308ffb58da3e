/*
 * Turns each data row of the pirate treasure table into a PirateTreasure and indexes it twice, by
 * row id and by tier. The base constructor parses the table and then calls postProcess, so both
 * indexes are full once the file-name constructor returns; the parameterless one leaves them
 * empty. Rows with an empty id cell are skipped.
 */
using config;
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Loads the pirate treasure table: one row a wheel slot, grouped by the tier in column "type".
/// </summary>
public class PirateCsv : csvloader
{
    /// <summary>
    /// Field initializers run before the base constructor, so these dictionaries already exist when
    /// it calls postProcess.
    /// </summary>
    private Dictionary<int, PirateTreasure> mDicById = new Dictionary<int, PirateTreasure>();
    private Dictionary<int, List<PirateTreasure>> mDicByType = new Dictionary<int, List<PirateTreasure>>();

    public PirateCsv()
    {
    }

    public PirateCsv(string fileName) : base(fileName, true, false)
    {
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
        // A missing column or empty cell reads as 0; any other non-numeric text makes int.Parse
        // throw.
        return (s != string.Empty) ? int.Parse(s) : 0;
    }

    /// <summary>
    /// The tiers in table order, each with its slots in table order.
    /// </summary>
    public Dictionary<int, List<PirateTreasure>> GetPirateInfos()
    {
        return mDicByType;
    }

    public List<PirateTreasure> GetPirateTreasureInfoByType(int type)
    {
        List<PirateTreasure> list;
        if (mDicByType.TryGetValue(type, out list))
        {
            return list;
        }
        // A fresh list on every call, so adding to it never changes the table.
        return new List<PirateTreasure>();
    }

    public PirateTreasure GetPirateTrteasureInfoById(int id)
    {
        // An id with no row throws KeyNotFoundException.
        return mDicById[id];
    }

    protected override void postProcess()
    {
        for (int i = 2; i < RowCount; ++i)
        {
            var szIdx = this[i, 0];
            if (szIdx.Equals(string.Empty))
                continue;
            var idx = int.Parse(szIdx);

            PirateTreasure data = new PirateTreasure();
            data.Id = idx;
            data.LotteryType = GetAttrValueToInt(idx, "type");
            data.LotteryBtnStr = GetAttrValue(szIdx, "btnStr");
            data.LotteryNeedCount = GetAttrValueToInt(idx, "needCount");
            // A literal backslash-n typed in a cell becomes a real line break.
            data.ItemName = GetAttrValue(szIdx, "itemName").Replace("\\n", "\n");
            data.ItemCount = GetAttrValueToInt(idx, "itemCount");
            data.IconName = GetAttrValue(szIdx, "icon");
            data.IconWidth = GetAttrValueToInt(idx, "iconWidth");
            string rotate = GetAttrValue(szIdx, "iconRotate");
            // Invariant culture makes "12.5" parse the same on every device locale.
            data.IconRotate = rotate == string.Empty ? 0f : float.Parse(rotate, System.Globalization.CultureInfo.InvariantCulture);
            // A repeated id in the table makes Add throw and stops loading.
            mDicById.Add(idx, data);
            // A tier's list is created at its first slot, so slots keep table order within the
            // tier.
            if (!mDicByType.ContainsKey(data.LotteryType))
            {
                mDicByType.Add(data.LotteryType, new List<PirateTreasure>());
            }
            mDicByType[data.LotteryType].Add(data);
        }
    }
}
