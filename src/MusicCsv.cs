using config;
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Loads the music table: the Resources path of each sound clip by id (column "path").
/// </summary>
public class MusicCsv : csvloader
{
    public Dictionary<int, string> Dict = new Dictionary<int, string>();

    public MusicCsv()
    {
    }

    public MusicCsv(string fileName) : base(fileName, true, false)
    {
    }

    /// <summary>
    /// The clip path of the id, or null when the table has no such row.
    /// </summary>
    public string GetString(int id)
    {
        string s;
        if (Dict.TryGetValue(id, out s))
        {
            return s;
        }
        return null;
    }

    protected override void postProcess()
    {
        for (int i = 2; i < RowCount; ++i)
        {
            var szIdx = this[i, 0];
            if (szIdx.Equals(string.Empty))
                continue;
            var idx = int.Parse(szIdx);
            Dict[idx] = GetFiledData(idx, "path");
        }
    }
}
