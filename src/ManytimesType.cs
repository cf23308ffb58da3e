/*
 * Multiplier kinds, ExplodeRate = 1 and DoubleCoin = 2, numbered like DoubleStyle.
 */
using DG.Tweening;
using UnityEngine;


public enum ManytimesType
{
    // 暴击
    ExplodeRate = 1,
    // 双倍金币
    DoubleCoin = 2,
}
