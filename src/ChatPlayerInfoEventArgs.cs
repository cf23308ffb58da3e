/// <summary>
/// Packs a cust id, name and icon into a payload that only the constructor sets; Id returns
/// EventId, one hash-based key shared by all instances.
/// </summary>
public class ChatPlayerInfoEventArgs : GameEventArgs
{
    public ChatPlayerInfoEventArgs(int custId, string name, int icon)
    {
        CustId = custId;
        Name = name;
        Icon = icon;
    }

    public override int Id
    {
        get { return EventId; }
    }

    public int CustId { get; private set; }
    public string Name { get; private set; }
    public int Icon { get; private set; }

    public static readonly int EventId = typeof(ChatPlayerInfoEventArgs).GetHashCode();
}
