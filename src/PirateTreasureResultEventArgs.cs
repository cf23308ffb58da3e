/// <summary>
/// Pairs a lottery id with a status integer, both fixed at construction; Id returns EventId,
/// computed once from the type's hash code.
/// </summary>
public class PirateTreasureResultEventArgs : GameEventArgs
{
    public PirateTreasureResultEventArgs(int lotteryId, int status)
    {
        LotteryId = lotteryId;
        Status = status;
    }

    public override int Id
    {
        get { return EventId; }
    }

    public int LotteryId { get; private set; }
    public int Status { get; private set; }

    public static readonly int EventId = typeof(PirateTreasureResultEventArgs).GetHashCode();
}
