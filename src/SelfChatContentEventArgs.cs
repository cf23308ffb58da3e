/// <summary>
/// Holds a result integer and content string, each set once in the constructor; Id returns EventId,
/// this type's hash code fixed at static initialization.
/// </summary>
public class SelfChatContentEventArgs : GameEventArgs
{
    public SelfChatContentEventArgs(int result, string content)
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

    public static readonly int EventId = typeof(SelfChatContentEventArgs).GetHashCode();
}
