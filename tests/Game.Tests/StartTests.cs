using System.Collections.Generic;
using LuaFramework;
using UnityEngine;
using Xunit;

public class StartTests
{
    [Fact]
    public void MainStartsTheGame()
    {
        PlayerLoop.Reset();
        // What the first scene holds: Main with the config asset set in the inspector.
        GameObject go = new GameObject("Main");
        Main main = go.AddComponent<Main>();
        main.appConfig = Resources.Load<AppConfig>("appConfig");
        PlayerLoop.RunFrame();

        Assert.NotNull(AppConfig.appConfig);
        Assert.NotNull(go.GetComponent<LocalResLoaderImpl>());
        Assert.NotNull(go.GetComponent<NativeInterface>());
        GameObject gm = GameObject.Find("GameManager");
        Assert.NotNull(gm);
        Assert.Same(gm, AppFacade.Instance.AppGameManager);
        Assert.Same(gm.GetComponent<LuaManager>(), AppFacade.Instance.GetManager<LuaManager>(ManagerName.Lua));
        Assert.NotNull(gm.GetComponent<PanelManager>());
        Assert.NotNull(gm.GetComponent<LuaFramework.SoundManager>());
        Assert.NotNull(gm.GetComponent<TimerManager>());
        Assert.NotNull(gm.GetComponent<NetworkManager>());
        Assert.NotNull(gm.GetComponent<MyResourceManager>());
        Assert.NotNull(gm.GetComponent<ThreadManager>());
        Assert.NotNull(gm.GetComponent<ObjectPoolManager>());
        Assert.NotNull(gm.GetComponent<GameManager>());
        Assert.Same(gm.GetComponent<AppMessageLooper>(), MonoSingleton<AppMessageLooper>.Instance);
        Assert.True(AppFacade.Instance.HasCommand("DispatchMessage"));
        Assert.Same(GameObject.Find("Global").GetComponent<Global>(), Global.Instance);
        Assert.NotNull(GameEvent.Instance);
    }

    class CountCommand : ControllerCommand
    {
        public static List<object> bodies = new List<object>();
        public override void Execute(IMessage message) { bodies.Add(message.Body); }
    }

    class CountView : IView
    {
        public List<string> names = new List<string>();
        public void OnMessage(IMessage message) { names.Add(message.Name); }
    }

    [Fact]
    public void FacadeRoutesByMessageName()
    {
        Controller controller = new Controller();
        CountView view = new CountView();
        controller.RegisterViewCommand(view, new[] { "A", "B" });
        controller.RegisterCommand("A", typeof(CountCommand));
        CountCommand.bodies.Clear();

        // A command wins over the views of the same name; views get the names with no command.
        controller.ExecuteCommand(new Message("A", 1));
        controller.ExecuteCommand(new Message("B", 2));
        controller.RemoveCommand("A");
        controller.ExecuteCommand(new Message("A", 3));
        controller.RemoveViewCommand(view, new[] { "B" });
        controller.ExecuteCommand(new Message("B", 4));

        Assert.Equal(new List<object> { 1 }, CountCommand.bodies);
        Assert.Equal(new List<string> { "B", "A" }, view.names);
    }
}
