namespace LuaFramework {
    /// <summary>
    /// 面板管理器: opens and closes the panels that Lua asks for.
    /// </summary>
    public class PanelManager : Manager {
    }
}
