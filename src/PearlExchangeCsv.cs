using config;
using System.Collections.Generic;

/// <summary>
/// Loads the pearl exchange table: name, description, icon and UI type of each good the server lists.
/// </summary>
public class PearlExchangeCsv : csvloader
{
    public Dictionary<int, pearlExCsvData> Dict = new Dictionary<int, pearlExCsvData>();

    public PearlExchangeCsv()
    {
    }

    public PearlExchangeCsv(string fileName) : base(fileName, true, false)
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

    /// <summary>
    /// null for a good the table does not hold; the callers check for it.
    /// </summary>
    public pearlExCsvData GetGoodInfo(int id)
    {
        pearlExCsvData data;
        Dict.TryGetValue(id, out data);
        return data;
    }

    protected override void postProcess()
    {
        for (int i = 2; i < RowCount; ++i)
        {
            var szIdx = this[i, 0];
            if (szIdx.Equals(string.Empty))
                continue;
            var idx = int.Parse(szIdx);

            pearlExCsvData data = new pearlExCsvData();
            data.iGoodID = idx;
            string uiType = GetAttrValue(szIdx, "uiType");
            data.bUIType = uiType == string.Empty ? (byte)0 : byte.Parse(uiType);
            data.strName = GetAttrValue(szIdx, "name");
            data.strDesc = GetAttrValue(szIdx, "desc");
            data.strIcon = GetAttrValue(szIdx, "icon");
            Dict.Add(idx, data);
        }
    }
}
