/// <summary>
/// A notification handed to a Lua callback (Action&lt;NotiData&gt;): the event name and its parameter.
/// </summary>
public class NotiData
{
}
