/*
 * Online award holding an id and a byte level.
 */
using UnityEngine;

public class onlineAward : baseAward {
    private byte mLevel;
    public onlineAward(int id, byte level)
    {
        mId = id;
        mLevel = level; 
    }

    public byte Level { get { return mLevel; } }
}
