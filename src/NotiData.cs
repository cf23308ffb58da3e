/// <summary>
/// A notification handed to a Lua callback (Action&lt;NotiData&gt;): the event name and its parameter.
/// </summary>
public class NotiData
{
    public string evName;
    public object evParam;

    public NotiData(string name, object param)
    {
        this.evName = name;
        this.evParam = param;
    }
}
