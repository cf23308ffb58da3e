/// <summary>
/// Marks a component that AppFacade keeps as a manager.
/// </summary>
public interface IManager
{
}
