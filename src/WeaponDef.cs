/// <summary>The special batteries (Util.IsSpecialBattery): 23 the drill, 24 the laser.</summary>
public enum WeaponDef
{
    WEAPON_PTZD = 23,
    WEAPON_JGZD = 24,
}
