/// <summary>
/// Bundles a user id, VipLevel, current and needed experience and a bankruptcy-open flag, all set
/// once by the constructor with no checks between them; Id returns EventId, the type's shared hash
/// code.
/// </summary>
public class VipEventArgs : GameEventArgs
{
    public VipEventArgs(int userId, int vipLevel, int vipCurExp,
        int vipNeedExp, bool bankruptcyOpen)
    {
        UserId = userId;
        VipLevel = vipLevel;
        VipCurExp = vipCurExp;
        VipNeedExp = vipNeedExp;
        BankruptcyOpen = bankruptcyOpen;
    }

    public override int Id
    {
        get { return EventId; }
    }

	public int UserId { get; private set; }
	public int VipLevel { get; private set; }
	public int VipCurExp { get; private set; }
    public int VipNeedExp { get; private set; }
    public bool BankruptcyOpen { get; private set; }

    public static readonly int EventId = typeof(VipEventArgs).GetHashCode();
}
