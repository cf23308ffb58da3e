using config;
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Loads the string table: the UI texts by id (column "id"), the text in column "content".
/// </summary>
public class StringCsv : csvloader
{
    public Dictionary<string, string> Dict = new Dictionary<string, string>();

    public StringCsv()
    {
    }

    public StringCsv(string fileName) : base(fileName, true, false)
    {
    }

    public string GetString(int id)
    {
        return GetString(id.ToString());
    }

    /// <summary>
    /// A label whose text is "@id" is filled through this key; an unknown key gives "".
    /// </summary>
    public string GetString(string key)
    {
        string s;
        if (key != null && Dict.TryGetValue(key.Trim(), out s))
        {
            return s;
        }
        Debug.LogWarning("string id not found: " + key);
        return string.Empty;
    }

    protected override void postProcess()
    {
        for (int i = 2; i < RowCount; ++i)
        {
            var szIdx = this[i, 0];
            if (szIdx.Equals(string.Empty))
                continue;
            if (!Dict.ContainsKey(szIdx))
            {
                // "\n" in a cell stands for a line break
                Dict.Add(szIdx, GetFiledData(int.Parse(szIdx), "content").Replace("\\n", "\n"));
            }
        }
    }
}
