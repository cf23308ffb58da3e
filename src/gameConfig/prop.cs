namespace gameConfig
{
    /// <summary>Bits of gameInfo.CurrentProp, the same bits as gameConfig.PropType (AutoFire 2, Lock 4, FastFire 8).</summary>
    public enum prop
    {
        AUTO_FIRE = 2,
        LOCK = 4,
        DOUBLE_ATTACK = 8,
    }
}
