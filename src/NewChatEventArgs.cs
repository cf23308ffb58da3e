/// <summary>
/// Holds one integer status, fixed at construction, with Id returning the shared hash-based
/// EventId.
/// </summary>
public class NewChatEventArgs : GameEventArgs
{
    public NewChatEventArgs(int status)
    {
        Status = status;
    }

    public override int Id
    {
        get { return EventId; }
    }

    public int Status { get; private set; }

    public static readonly int EventId = typeof(NewChatEventArgs).GetHashCode();
}
