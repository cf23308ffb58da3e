namespace LuaFramework {
    /// <summary>
    /// The last manager StartUpCommand adds; once every manager is there it starts Lua: the entry
    /// script and its Main().
    /// </summary>
    public class GameManager : Manager {
        void Start() {
            AppFacade.Instance.GetManager<LuaManager>(ManagerName.Lua).InitStart();
        }
    }
}
