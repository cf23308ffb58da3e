/// <summary>
/// A notification handed to a Lua callback (Action&lt;NotiData&gt;); the code names only the type.
/// </summary>
public class NotiData
{
}
