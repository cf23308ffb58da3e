/*
 * Base view built on Base, whose OnMessage does nothing until a subclass overrides it.
 */
using LuaFramework;

public class View : Base, IView
{
    public View() : base() { }

    public virtual void OnMessage(IMessage message)
	{

    }
}
