/*
 * Builds the help table into Dict: postProcess turns each row from index 2 on into an
 * InstructCsvStruct keyed by the id in its first cell. GetIdsByType then filters Dict by the type
 * code.
 */
using config;
using System.Collections.Generic;

/// <summary>
/// Loads the help (instruct) table keyed by the id in column 0.
/// </summary>
public class InstructCsv : csvloader
{
    public Dictionary<int, InstructCsvStruct> Dict = new Dictionary<int, InstructCsvStruct>();

    public InstructCsv()
    {
    }

    public InstructCsv(string fileName) : base(fileName, true, false)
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

    public int GetAttrValueToInt(int id, string val)
    {
        string s = GetFiledData(id, val);
        // An empty cell reads as 0; any other text that is not a whole number makes int.Parse
        // throw.
        return (s != string.Empty) ? int.Parse(s) : 0;
    }

    /// <summary>
    /// The ids of one type in table order.
    /// </summary>
    public List<int> GetIdsByType(InstructTypeE type)
    {
        List<int> ids = new List<int>();
        foreach (KeyValuePair<int, InstructCsvStruct> pair in Dict)
        {
            if (pair.Value.type == (int)type)
            {
                ids.Add(pair.Key);
            }
        }
        return ids;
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

            InstructCsvStruct data = new InstructCsvStruct();
            data.id = idx;
            data.type = GetAttrValueToInt(idx, "type");
            data.mName = GetAttrValueToInt(idx, "name");
            data.descrition = GetAttrValueToInt(idx, "desc");
            data.spName = GetAttrValue(szIdx, "icon");
            data.multiplyingPower = GetAttrValue(szIdx, "power");
            // Dict.Add throws on a duplicate id, so each id may have only one row.
            Dict.Add(idx, data);
        }
    }
}
