/// <summary>
/// Holds a state integer and content string, read-only outside the class; Id yields EventId, this
/// type's hash code, identical for all instances.
/// </summary>
public class QuickReplyInitEventArgs : GameEventArgs
{
    public QuickReplyInitEventArgs(int state, string content)
    {
        State = state;
        Content = content;
    }

    public override int Id
    {
        get { return EventId; }
    }

    public int State { get; private set; }
    public string Content { get; private set; }

    public static readonly int EventId = typeof(QuickReplyInitEventArgs).GetHashCode();
}
