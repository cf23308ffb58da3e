/*
 * Startup command that wires up the facade. It maps the "DispatchMessage" command name to
 * SocketCommand and registers each core manager under its ManagerName key. Last, it adds an
 * AppMessageLooper to the facade's game manager object.
 */
using UnityEngine;
using LuaFramework;

public class StartUpCommand : ControllerCommand {

    public StartUpCommand() : base() {
    }

    public override void Execute(IMessage message) {
        AppFacade.Instance.RegisterCommand("DispatchMessage", typeof(SocketCommand));
        // Managers are added in this order. Look them up through the ManagerName constants, since
        // the Timer key is "TimeManager".
        AppFacade.Instance.AddManager<LuaManager>(ManagerName.Lua);
        AppFacade.Instance.AddManager<PanelManager>(ManagerName.Panel);
        AppFacade.Instance.AddManager<SoundManager>(ManagerName.Sound);
        AppFacade.Instance.AddManager<TimerManager>(ManagerName.Timer);
        AppFacade.Instance.AddManager<NetworkManager>(ManagerName.Network);
        AppFacade.Instance.AddManager<MyResourceManager>(ManagerName.MyResource);
        AppFacade.Instance.AddManager<ThreadManager>(ManagerName.Thread);
        AppFacade.Instance.AddManager<ObjectPoolManager>(ManagerName.ObjectPool);
        AppFacade.Instance.AddManager<GameManager>(ManagerName.Game);
        AppFacade.Instance.AppGameManager.AddComponent<AppMessageLooper>();
    }
}
