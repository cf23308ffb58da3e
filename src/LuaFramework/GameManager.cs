namespace LuaFramework {
    /// <summary>
    /// The last manager StartUpCommand adds; it starts the game side (the Lua start comes with
    /// LuaManager's state).
    /// </summary>
    public class GameManager : Manager {
    }
}
