namespace LuaFramework {
    /// <summary>
    /// Timer manager, kept under ManagerName.Timer.
    /// </summary>
    public class TimerManager : Manager {
    }
}
