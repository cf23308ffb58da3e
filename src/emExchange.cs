/// <summary>
/// The lottery tiers of the pirate treasure exchange (1-based, as UIPirateTreasure.Show takes them).
/// </summary>
public enum emExchange
{
    em_BoyExchange_Mohe = 1,
}
