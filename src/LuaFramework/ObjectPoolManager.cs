namespace LuaFramework {
    /// <summary>
    /// Object pool manager, kept under ManagerName.ObjectPool.
    /// </summary>
    public class ObjectPoolManager : Manager {
    }
}
