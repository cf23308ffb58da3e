/// <summary>
/// One wheel slot of the pirate treasure table; LotteryType groups the slots of one tier.
/// </summary>
public class PirateTreasure
{
    public int Id;
    public int LotteryType;        //档位
    public string LotteryBtnStr;   //档位按钮文字
    public int LotteryNeedCount;   //每次消耗魅力值
    public string ItemName;
    public int ItemCount;
    public string IconName;
    public int IconWidth;
    public float IconRotate;
}
