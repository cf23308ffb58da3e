/// <summary>
/// Item ids that the code names.
/// </summary>
public enum itemid
{
    CHARM = 3,  //魅力值
}
