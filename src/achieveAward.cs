/*
 * Achievement award carrying an id, an achievement type and a level.
 */
using UnityEngine;

public class achieveAward : baseAward {
    private byte mAchieveType;
    private byte mLevel;
    public achieveAward(int id, byte type, byte level)
    {
        mId = id;
        mAchieveType = type;
        mLevel = level;
    }
    public byte AchieveType { get { return mAchieveType; } }
    public byte Level { get { return mLevel;} }

    /// <summary>
    /// Comparison for List.Sort, ascending by level: levels 2 and 5 give -1, and equal levels give
    /// 0.
    /// </summary>
    public static int compareByLevel(achieveAward t1, achieveAward t2)
    {
        return t1.Level < t2.Level ? -1 : (t1.Level > t2.Level ? 1 : 0);
    }
}
