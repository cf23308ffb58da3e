extern alias server;
using System;
using System.IO;
using System.Threading;
using UnityEngine;
using Xunit;
using static TestSupport;

// From the start to the lobby and the room through the code's own calls (Global.Init, the scenes,
// LoginUI, gameInfo.handleLogin, SendInDesk, Escape) against the server stand-in on a free
// loopback port, driven by the device lines the host reads.
public class FlowTests : IDisposable
{
    private readonly server::GameServer.Server srv;

    public FlowTests()
    {
        srv = StartServer();
    }

    public void Dispose()
    {
        StopServer(srv);
    }

    private static void Login(string password)
    {
        // the first scene's Main, as the host makes it: its Start runs Lua (the room's Fish3D, the fish table) and Global.Init
        NewMain();
        LogIn(password);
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
