/*
 * Turns the loaded table into Dict: each row from index 2 on with a non-empty first cell becomes
 * one LotteryStruct, with itemId and num read by column name.
 */
using config;
using System.Collections.Generic;

/// <summary>
/// Loads the lottery reward table keyed by the id in column 0.
/// </summary>
public class LotteryCsv : csvloader
{
    public Dictionary<int, LotteryStruct> Dict = new Dictionary<int, LotteryStruct>();

    public LotteryCsv()
    {
    }

    public LotteryCsv(string fileName) : base(fileName, true, false)
    {
    }

    public int GetAttrValueToInt(int id, string val)
    {
        string s = GetFiledData(id, val);
        // An empty cell reads as 0; any other text must parse as an int, or int.Parse throws.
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

            LotteryStruct data = new LotteryStruct();
            data.id = idx;
            data.itemId = GetAttrValueToInt(idx, "itemId");
            data.num = GetAttrValueToInt(idx, "num");
            // A repeated id makes Dictionary.Add throw.
            Dict.Add(idx, data);
        }
    }
}
