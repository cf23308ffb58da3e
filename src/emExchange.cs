/// <summary>
/// Where an exchange panel is opened from; the value is passed to the panel's Show.
/// </summary>
public enum emExchange
{
    em_BoyExchange_Mohe = 1,  //魔盒兑换
}
