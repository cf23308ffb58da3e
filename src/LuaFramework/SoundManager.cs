namespace LuaFramework {
    /// <summary>
    /// LuaFramework's sound manager, kept under ManagerName.Sound (the game's own audio is soundManager).
    /// </summary>
    public class SoundManager : Manager {
    }
}
