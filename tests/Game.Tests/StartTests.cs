extern alias server;
using UnityEngine;
using Xunit;
using static TestSupport;

public class StartTests
{
    // The net pump and the sound manager come with the load scene; when the game starts again
    // (EnterToLoadSceneAsync destroys both by name) the load scene makes them again, one of each.
    [Fact]
    public void TheGameStartsAgainWithNewManagers()
    {
        server::GameServer.Server srv = StartServer();
        try
        {
            Global.Instance.Init();
            Until(() => PlayerLoop.FindActive("UI Root/Camera/LoginUI") != null, "the login screen");
            netManager net = MonoSingleton<netManager>.Instance;
            soundManager sound = MonoSingleton<soundManager>.Instance;
            Assert.NotNull(net);
            Assert.NotNull(sound);

            SceneMgr.Instance.EnterToLoadSceneAsync();
            PlayerLoop.RunFrames(3);
            Until(() => PlayerLoop.FindActive("UI Root/Camera/LoginUI") != null, "the login screen");
            Assert.True(net == null && sound == null);
            Assert.Single(UnityEngine.Object.FindObjectsOfType<netManager>());
            Assert.Single(UnityEngine.Object.FindObjectsOfType<soundManager>());
            Assert.Null(MonoSingleton<gameScene>.Instance);
        }
        finally
        {
            StopServer(srv);
        }
    }
}
