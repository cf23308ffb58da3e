/*
 * Sparse int-keyed object bag backed by a dictionary.
 */
using System.Collections.Generic;


public class Parameters
{
    private Dictionary<int, object> mTable = new Dictionary<int, object>();

    public object this[int key]
    {
        get
        {
            // A missing key returns null instead of throwing, so a stored null and an absent key
            // look the same.
            if (mTable.ContainsKey(key))
            {
                return mTable[key];
            }

            return null;
        }

        set
        {
            if (mTable.ContainsKey(key))
            {
                mTable[key] = value;
            }
            else
            {
                mTable.Add(key, value);
            }
        }
    }
}
