/*
 * Reads per-gate material names from the tollgate table through the loader's field lookup, with
 * the gate index as the row id.
 */
using config;
using UnityEngine;

public class TollgateCSV : csvloader
{
    public TollgateCSV(string fileName)
        : base(fileName, true, false)
    {
    }

    /// <summary>
    /// An empty id or column returns empty without a lookup; a non-numeric id throws in int.Parse.
    /// </summary>
    protected string GetAttrValue(string id, string val)
    {
        if ((id == string.Empty) || (val == string.Empty))
        {
            return string.Empty;
        }
        return GetFiledData(int.Parse(id), val);
    }

    public string GetMaterial1Name(int iGateIdx, int iMatIdx)
    {
        return GetFiledData(iGateIdx, "mat1");
    }

    public string GetMaterial2Name(int iGateIdx, int iMatIdx)
    {
        return GetFiledData(iGateIdx, "mat2");
    }

    public string GetMaterial3Name(int iGateIdx, int iMatIdx)
    {
        return GetFiledData(iGateIdx, "mat3");
    }
}
