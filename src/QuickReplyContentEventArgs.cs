/// <summary>
/// Holds a result code and content string that only the constructor sets; Id returns EventId, this
/// type's hash code, read once when statics initialize.
/// </summary>
public class QuickReplyContentEventArgs : GameEventArgs
{
    public QuickReplyContentEventArgs(int result, string content)
    {
        Result = result;
        Content = content;
    }

    public override int Id
    {
        get { return EventId; }
    }

    public int Result { get; private set; }
    public string Content { get; private set; }

    public static readonly int EventId = typeof(QuickReplyContentEventArgs).GetHashCode();
}
