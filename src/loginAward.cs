/*
 * Login award holding an id, a day count and an int flag.
 */
using UnityEngine;

public class loginAward : baseAward {
    private byte mLastDays;

    private int mAwardThroughGun;
    public loginAward(int id, byte days, int flag)
    {
        mId = id;
        mLastDays = days;
        mAwardThroughGun = flag;
        // As a side effect, each construction overwrites the global login day count.
        Global.Instance.GLoginDays = days; 
    }
    public byte LastDays { get { return mLastDays; } }
    public int  AwardThroughGun { get { return mAwardThroughGun;} }
}
