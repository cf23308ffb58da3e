extern alias server;
using System;
using System.IO;
using System.Threading;
using UnityEngine;
using Xunit;

// From the start to the lobby and the room through the code's own calls (Global.Init, the scenes,
// LoginUI, gameInfo.handleLogin, SendInDesk, Escape) against the server stand-in on a free
// loopback port, driven by the device lines the host reads.
public class FlowTests : IDisposable
{
    private readonly server::GameServer.Server srv;

    public FlowTests()
    {
        PlayerLoop.Reset();
        srv = new server::GameServer.Server(0);
        Environment.SetEnvironmentVariable("GAME_MAIN_URL", "http://127.0.0.1:" + srv.Port + "/ip2.txt");
        CenterDataRoot.Clear();
    }

    public void Dispose()
    {
        MileZa.Net.NetMgr.GetSingletonPtr().StopNet();
        srv.Stop();
        PlayerLoop.Reset();
    }

    private static void Do(string line)
    {
        StringWriter output = new StringWriter();
        PlayerLoop.RunFrames(PlayerLoop.Execute(line, output));
        Assert.Equal("", output.ToString());
    }

    // runs frames (the socket answers on its own thread) until the condition holds
    private static void Until(Func<bool> done, string what)
    {
        DateTime end = DateTime.Now.AddSeconds(10);
        while (!done())
        {
            Assert.True(DateTime.Now < end, "timed out waiting for " + what);
            PlayerLoop.RunFrame();
            Thread.Sleep(2);
        }
    }

    private static string Text(string path)
    {
        GameObject go = PlayerLoop.FindActive(path);
        return go == null ? null : go.GetComponent<UILabel>().text;
    }

    private static void Login(string password)
    {
        Global.Instance.Init();
        Until(() => PlayerLoop.FindActive("UI Root/Camera/LoginUI") != null, "the login screen");
        Do("click UI Root/Camera/LoginUI/Button_NORDETIA");
        Do("type UI Root/Camera/LoginUI/NORDETIALogin/Input_Account player1");
        Do("type UI Root/Camera/LoginUI/NORDETIALogin/Input_Password " + password);
        Do("click UI Root/Camera/LoginUI/NORDETIALogin/Button_Login");
    }

    [Fact]
    public void LoginLeadsToTheLobbyWithTheAccountInTheHeader()
    {
        Login("123456");
        Until(() => Text("UI Root/Camera/PersonalInfoUI/Label_Name") != null, "the lobby header");

        Assert.Equal("Player One", Text("UI Root/Camera/PersonalInfoUI/Label_Name"));
        Assert.Equal(gameInfo.getInstance().UserSelf.CoinCount.ToString(), Text("UI Root/Camera/PersonalInfoUI/Label_Coin"));
        Assert.Equal(gameConfig.GameState.OnMiddleUI, gameInfo.getInstance().CurrentState);
        Assert.NotNull(PlayerLoop.FindActive("UI Root/Camera/MainMenuUI"));
    }

    [Fact]
    public void AWrongPasswordShowsTheErrorAndStaysOnTheLoginScreen()
    {
        Login("wrong");
        Until(() => PlayerLoop.FindActive("UI Root/Camera/TipDialogUI") != null, "the error tip");
        PlayerLoop.RunFrames(30);

        Assert.Contains(Util.FindErrorContentFromErrorType(MileZa.Net.LOCAL_ERROR_CODE.EC_Login_1), Text("UI Root/Camera/TipDialogUI/Label"));
        Assert.NotNull(PlayerLoop.FindActive("UI Root/Camera/LoginUI/NORDETIALogin"));
        Assert.Equal(gameConfig.GameState.OnLogin, gameInfo.getInstance().CurrentState);
    }

    [Fact]
    public void TheLobbyLeadsToARoomAndBackAndOutToLogin()
    {
        Login("123456");
        Until(() => gameInfo.getInstance().MiddleScene != null, "the lobby");
        Do("click UI Root/Camera/PersonalInfoUI/Button_Start");
        Do("click UI Root/Camera/GuideDialogUI/Skip");
        Until(() => gameInfo.getInstance().CurrentState == gameConfig.GameState.OnGame, "the room");
        Assert.NotNull(PlayerLoop.FindActive("UI Root/gameScene"));

        Do("key Escape");
        Until(() => gameInfo.getInstance().MiddleScene != null, "the lobby again");
        Assert.Equal("Player One", Text("UI Root/Camera/PersonalInfoUI/Label_Name"));

        Do("click UI Root/Camera/MainMenuUI/Button_Menu");
        PlayerLoop.RunFrames(30);
        Do("click UI Root/Camera/MainMenuUI/Menu_Row/Button_Out");
        Until(() => PlayerLoop.FindActive("UI Root/Camera/LoginUI") != null, "the login screen again");
        Assert.Equal(gameConfig.GameState.OnLogin, gameInfo.getInstance().CurrentState);
    }
}
