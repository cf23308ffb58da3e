/// <summary>
/// Carries a net.CRankChatInfo array under the hash-based EventId; the array reference is kept as
/// passed, so later element changes show through RankChatInfos.
/// </summary>
public class PlayerChatRecordEventArgs : GameEventArgs
{
    public PlayerChatRecordEventArgs(net.CRankChatInfo[] rankChatInfos)
    {
        RankChatInfos = rankChatInfos;
    }

    public override int Id
    {
        get { return EventId; }
    }

    public net.CRankChatInfo[] RankChatInfos { get; private set; }

    public static readonly int EventId = typeof(PlayerChatRecordEventArgs).GetHashCode();
}
