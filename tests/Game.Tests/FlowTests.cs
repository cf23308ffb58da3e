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
    // Each lobby panel the way a user opens it (the menu's column and row buttons, the header, the
    // lobby's own buttons), shown with its labels, and closed by its close button. Bind shows in the
    // column only for an unbound account (player1 is bound): the test adds it as that branch of
    // MainMenuUI.V_Init would.
    [Fact]
    public void EachLobbyPanelOpensFromItsButtonAndClosesWithItsCloseButton()
    {
        Login("123456");
        Until(() => gameInfo.getInstance().MiddleScene != null && PlayerLoop.FindActive("UI Root/Camera/UINotice") != null, "the lobby and its notice");
        Do("click UI Root/Camera/UINotice/BtnClose");
        MainMenuUI.Instance.SetColumeButton(MainMenuColume.Bind);
        const string M = "UI Root/Camera/MainMenuUI/", C = "UI Root/Camera/";
        string[][] panels =
        {
            new[] { M + "Menu_Column/Button_Mail", "Panel_Mail", "Sprite_CloseBt", "Sprite_MailBg/Panel/Template1/Label_Title = label \"Welcome\"" },
            new[] { M + "Menu_Column/Button_Top", "RankDialogUI", "Button_Close" },
            new[] { M + "Menu_Column/Button_exchange", "ExchangeCenterUI", "Sprite_CloseBt", "obj_Virtual/Panel/Template1/Img1/Label_Name = label" },
            new[] { M + "Menu_Column/Button_bank", "FortuneCenterUI", "Button_Close", "Sprite_ShowCoinNumber/Label_ConvertNumber = label" },
            new[] { M + "Menu_Column/Button_Bag", "BagDialogUI", "Sprite_CloseBtn" },
            new[] { M + "Menu_Column/Button_Recharge", "Panel_Shop", "Sprite_CloseBt" },
            new[] { M + "Menu_Column/Button_Bind", "Panel_BindNORDETIA", "Sprite_CloseBt" },
            new[] { M + "VipBtn", "VipPanel", "CloseBtn" },
            new[] { M + "Button_Menu|" + M + "Menu_Row/Button_Help", "InstructDialogUI", "Scroll View/close" },
            new[] { M + "Menu_Row/Button_Set", "SetDialogUI", "close" },
            new[] { M + "Menu_Row/Button_Service", "OfficialAccountsPanel", "Sprite_CloseBt" },
            new[] { M + "Menu_Row/Button_Notice", "UINotice", "BtnClose" },
            new[] { M + "Button_Menu|" + M + "Button", "Panel_Fly", "Sprite_CloseBt" },
            new[] { C + "PersonalInfoUI/Sprite_Head", "UserInfoModifyUI", "Obj_Modify/Button_Close" },
            new[] { C + "PersonalInfoUI/Button_Friend", "FriendsUI", "Button_Close" },
            new[] { C + "PersonalInfoUI/Button_MarineBaby", "MarineBabyUI", "prite_Collider/Sprite_btn_close", "BaoXiangGrid/Item1/Sprite_GoldBg/Label = label" },
            new[] { "UI Root/middleScene/ButtonPanel/turnTableButton", "TurntableUI", "Sprite_CloseBt" },
            new[] { "UI Root/middleScene/ButtonPanel/BtnPirateTreasure", "UIPirateTreasure", "BtnClose", "ObjItems/Item8/Label = label" },
        };
        foreach (string[] p in panels)
        {
            foreach (string click in p[0].Split('|'))
            {
                Do("click " + click);
                PlayerLoop.RunFrames(30);
            }
            Until(() => PlayerLoop.FindActive(C + p[1]) != null, p[1]);
            // What the panel shows once the server's reply has come.
            if (p.Length > 3)
                Until(() => PlayerLoop.Show().Contains(p[3]), p[1] + " showing " + p[3]);
            PlayerLoop.RunFrames(5);
            Assert.Contains("UI Root/Camera/" + p[1] + "/", PlayerLoop.Show());
            Do("click " + C + p[1] + "/" + p[2]);
            PlayerLoop.RunFrames(5);
            Assert.True(PlayerLoop.FindActive(C + p[1]) == null, p[1] + " stays open");
        }

        // The seven-day button shows while the server's status is not -1: its click asks the server
        // (c75), whose status reply opens the panel with the week's awards.
        Do("click UI Root/middleScene/ButtonPanel/SuperWeaponButton");
        Until(() => PlayerLoop.FindActive(C + "SevenDaysPanel") != null, "the seven-day panel");
        Assert.Contains(C + "SevenDaysPanel/Days/Day6/ItemNumLabel = label \"1\"", PlayerLoop.Show());
        Do("click " + C + "SevenDaysPanel/CloseButton");
        Assert.Null(PlayerLoop.FindActive(C + "SevenDaysPanel"));
    }
}
