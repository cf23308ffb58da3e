/// <summary>
/// Carries a single status integer set at construction; Id returns the shared EventId from this
/// type's hash code.
/// </summary>
public class QuickReplyStateEventArgs : GameEventArgs
{
    public QuickReplyStateEventArgs(int status)
    {
        Status = status;
    }

    public override int Id
    {
        get { return EventId; }
    }

    public int Status { get; private set; }

    public static readonly int EventId = typeof(QuickReplyStateEventArgs).GetHashCode();
}
