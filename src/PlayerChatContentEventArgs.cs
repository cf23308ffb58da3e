/// <summary>
/// Carries a single net.CRankChatInfo, stored by reference without copying, under the per-type
/// EventId taken from the type's hash code.
/// </summary>
public class PlayerChatContentEventArgs : GameEventArgs
{
    public PlayerChatContentEventArgs(net.CRankChatInfo rankChatInfo)
    {
        RankChatInfo = rankChatInfo;
    }

    public override int Id
    {
        get { return EventId; }
    }

    public net.CRankChatInfo RankChatInfo { get; private set; }

    public static readonly int EventId = typeof(PlayerChatContentEventArgs).GetHashCode();
}
