namespace gameConfig
{
    /// <summary>Battery prefab indexes of the special batteries (Util.ChangeSpecialBatteryIndex: 23 gives 7, 24 gives 8).</summary>
    public enum SpecialWeaponType
    {
        NewYear = 7,
        LightningChain = 8,
    }
}
