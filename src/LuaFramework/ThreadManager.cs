namespace LuaFramework {
    /// <summary>
    /// Thread manager, kept under ManagerName.Thread.
    /// </summary>
    public class ThreadManager : Manager {
    }
}
