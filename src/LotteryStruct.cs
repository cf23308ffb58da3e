/// <summary>
/// One reward of the lottery table: an item and its count.
/// </summary>
public class LotteryStruct
{
    public int id;
    public int itemId;
    public int num;
}
