/// <summary>
/// The super-weapon lookups of Util, callable on the weapon id (id.GetSuperIconNameByID()).
/// </summary>
public static class UtilIntExtensions
{
    public static string GetSuperIconNameByID(this int id)
    {
        return Util.GetSuperIconNameByID(id);
    }

    public static string GetSuperChineseNameByID(this int id)
    {
        return Util.GetSuperChineseNameByID(id);
    }

    public static float GetSuperSellPriceByID(this int id)
    {
        return Util.GetSuperSellPriceByID(id);
    }
}
