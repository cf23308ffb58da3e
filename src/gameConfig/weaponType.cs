namespace gameConfig
{
    /// <summary>Battery kinds (battery prefab index); MINI_GUN fires three bullets and costs three stakes.</summary>
    public enum weaponType
    {
        BASIC = 0,
        SPREAD = 1,
        MACHINE_GUN = 2,
        TORPEDO = 3,
        MINI_GUN = 4,
    }
}
