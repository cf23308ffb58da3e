/// <summary>
/// One row of the super weapon table: the weapon id and the item that stands for it in the bag.
/// </summary>
public class SuperWeaponStruct
{
    public int ID;
    public int ItemID;
}
