/// <summary>
/// Wraps a net.CRankChatBill array, kept by reference as passed, as a payload whose Id is this
/// type's hash-based EventId.
/// </summary>
public class AllChatRecordEventArgs : GameEventArgs
{
    public AllChatRecordEventArgs(net.CRankChatBill[] bills)
    {
        Bills = bills;
    }

    public override int Id
    {
        get { return EventId; }
    }

    public net.CRankChatBill[] Bills { get; private set; }

    public static readonly int EventId = typeof(AllChatRecordEventArgs).GetHashCode();
}
