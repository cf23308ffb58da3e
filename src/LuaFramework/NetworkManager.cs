namespace LuaFramework {
    /// <summary>
    /// Network manager, kept under ManagerName.Network; the game's socket is GFSocket, driven by netManager.
    /// </summary>
    public class NetworkManager : Manager {
    }
}
