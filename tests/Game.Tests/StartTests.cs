extern alias server;
using System;
using System.Collections.Generic;
using System.Threading;
using LuaFramework;
using UnityEngine;
using Xunit;
using static TestSupport;

public class StartTests
{
    [Fact]
    public void MainStartsTheGame()
    {
        PlayerLoop.Reset();
        // What the first scene holds: Main with the config asset set in the inspector.
        GameObject go = NewMain();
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

    // The net pump and the sound manager come with the load scene; when the game starts again
    // (EnterToLoadSceneAsync destroys both by name) the load scene makes them again, one of each.
    [Fact]
    public void TheGameStartsAgainWithNewManagers()
    {
        PlayerLoop.Reset();
        server::GameServer.Server srv = new server::GameServer.Server(0);
        Environment.SetEnvironmentVariable("GAME_MAIN_URL", "http://127.0.0.1:" + srv.Port + "/ip2.txt");
        try
        {
            Global.Instance.Init();
            UntilLogin();
            netManager net = MonoSingleton<netManager>.Instance;
            soundManager sound = MonoSingleton<soundManager>.Instance;
            Assert.NotNull(net);
            Assert.NotNull(sound);

            SceneMgr.Instance.EnterToLoadSceneAsync();
            PlayerLoop.RunFrames(3);
            UntilLogin();
            Assert.True(net == null && sound == null);
            Assert.Single(UnityEngine.Object.FindObjectsOfType<netManager>());
            Assert.Single(UnityEngine.Object.FindObjectsOfType<soundManager>());
            Assert.Null(MonoSingleton<gameScene>.Instance);
        }
        finally
        {
            MileZa.Net.NetMgr.GetSingletonPtr().StopNet();
            srv.Stop();
            PlayerLoop.Reset();
        }
    }

    static void UntilLogin()
    {
        DateTime end = DateTime.Now.AddSeconds(10);
        while (PlayerLoop.FindActive("UI Root/Camera/LoginUI") == null)
        {
            Assert.True(DateTime.Now < end, "timed out waiting for the login screen");
            PlayerLoop.RunFrame();
            Thread.Sleep(2);
        }
    }
}
