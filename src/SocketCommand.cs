 /*
  * Command that forwards a socket event from the message body to its Lua table's OnSocketEvent,
  * passing the event id and argument.
  */
 using LuaFramework;

public class SocketCommand : ControllerCommand
{
	public SocketCommand()
	{
	}
	
	public override void Execute(IMessage message)
	{
        object body = message.Body;
        if (body == null) return;
        // Any body that is not a MessgeEvent throws here.
        MessgeEvent evt = (MessgeEvent)body;
		if (evt.luaTable != null)
        {
            Util.CallTableMethod(evt.luaTable, "OnSocketEvent", evt.luaTable, evt.evtId, evt.arg);
        }
	}
}
