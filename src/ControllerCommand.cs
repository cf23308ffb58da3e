/*
 * Base command with an empty Execute; subclasses override it to handle a message.
 */
using LuaFramework;

public class ControllerCommand : ICommand
{
    public virtual void Execute(IMessage message)
    {

    }
}
