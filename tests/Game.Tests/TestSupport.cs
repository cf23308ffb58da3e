extern alias server;
using System;
using System.Collections;
using System.IO;
using System.Reflection;
using System.Threading;
using MileZa.Net;
using UnityEngine;
using Xunit;

// Engine state is static: the test classes must not run at the same time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

// The steps the job tests share: the server stand-in, the net queue, the device lines and the login screen.
public static class TestSupport
{
    // a fresh engine and a server stand-in on a free loopback port that the game's address setting points at
    // (its tides and continuous-play limit as the server's arguments give them)
    public static server::GameServer.Server StartServer(double tideSeconds = 60, double tideLengthSeconds = 0, double playLimitSeconds = 1200)
    {
        PlayerLoop.Reset();
        FreshStatics();
        server::GameServer.Server srv = new server::GameServer.Server(0, 5, 1, tideSeconds, tideLengthSeconds, playLimitSeconds);
        Environment.SetEnvironmentVariable("GAME_MAIN_URL", "http://127.0.0.1:" + srv.Port + "/ip2.txt");
        CenterDataRoot.Clear();
        return srv;
    }

    // the statics a new process starts with: the notice opens once per login (only the menu's Out button sets
    // it again), and the first GameEvent that wakes takes the events (its static field is no engine object, so
    // an earlier test's destroyed one would keep them)
    public static void FreshStatics()
    {
        typeof(MainMenuUI).GetField("_isShowNotice", BindingFlags.NonPublic | BindingFlags.Static).SetValue(null, true);
        typeof(GameEvent).GetField("m_instance", BindingFlags.NonPublic | BindingFlags.Static).SetValue(null, null);
    }

    public static void StopServer(server::GameServer.Server srv)
    {
        NetMgr.GetSingletonPtr().StopNet();
        srv.Stop();
        PlayerLoop.Reset();
    }

    // What netManager.Update does (MSGENTITY_TYPE is internal to the game, so its name is compared): GetOneNetRecvData until the message of that type comes.
    public static Hashtable Next(NetMgr netMgr, string type)
    {
        DateTime end = DateTime.Now.AddSeconds(5);
        while (DateTime.Now < end)
        {
            Hashtable table = null;
            if (netMgr.GetOneNetRecvData(ref table))
            {
                if (table["type"].ToString() == type)
                    return table;
            }
            else
                Thread.Sleep(5);
        }
        throw new TimeoutException("no " + type);
    }

    public static void Do(string line)
    {
        StringWriter output = new StringWriter();
        PlayerLoop.RunFrames(PlayerLoop.Execute(line, output));
        Assert.Equal("", output.ToString());
    }

    // runs frames (the socket answers on its own thread) until the condition holds
    public static void Until(Func<bool> done, string what, int seconds = 10)
    {
        DateTime end = DateTime.Now.AddSeconds(seconds);
        while (!done())
        {
            Assert.True(DateTime.Now < end, "timed out waiting for " + what);
            PlayerLoop.RunFrame();
            Thread.Sleep(2);
        }
    }

    // the first scene's Main, as the host makes it: the config asset set as in the inspector; its Start runs the start chain
    public static GameObject NewMain()
    {
        GameObject go = new GameObject("Main");
        go.AddComponent<LuaFramework.Main>().appConfig = Resources.Load<AppConfig>("appConfig");
        return go;
    }

    // the login screen: the NORDETIA account form filled in and sent
    public static void LogIn(string password, string user = "player1")
    {
        Until(() => PlayerLoop.FindActive("UI Root/Camera/LoginUI") != null, "the login screen");
        Do("click UI Root/Camera/LoginUI/Button_NORDETIA");
        Do("type UI Root/Camera/LoginUI/NORDETIALogin/Input_Account " + user);
        Do("type UI Root/Camera/LoginUI/NORDETIALogin/Input_Password " + password);
        Do("click UI Root/Camera/LoginUI/NORDETIALogin/Button_Login");
    }

    // an account of the server stand-in logged in, up to its lobby
    public static void LogInAs(string user, string password = "123456")
    {
        LogIn(password, user);
        UntilLobby();
    }

    // until the lobby shows with its header
    public static void UntilLobby()
    {
        Until(() => gameInfo.getInstance().MiddleScene != null && PlayerLoop.FindActive("UI Root/Camera/PersonalInfoUI/Label_Name") != null, "the lobby");
    }

    // the menu row's out button, back to the login screen
    public static void LogOut()
    {
        Do("click UI Root/Camera/MainMenuUI/Button_Menu");
        PlayerLoop.RunFrames(30);
        Do("click UI Root/Camera/MainMenuUI/Menu_Row/Button_Out");
        Until(() => PlayerLoop.FindActive("UI Root/Camera/LoginUI") != null, "the login screen");
    }

    // a label's text, null while it is not shown
    public static string Text(string path)
    {
        GameObject go = PlayerLoop.FindActive(path);
        return go == null ? null : go.GetComponent<UILabel>().text;
    }

    public static string Str(int id)
    {
        return Util.LoadStringCsvFromDict(id);
    }

    // until the tip dialog shows that text
    public static void UntilTip(string text)
    {
        Until(() => (Text("UI Root/Camera/TipDialogUI/Label") ?? "").Contains(text), "the tip " + text);
    }

    // start → log in as the account (the lobby, where inLobby runs) → the header's start button → the tutorial's
    // dialog: Skip sends SendInDesk (c2) and waits for the room, Enter loads the tutorial
    public static void EnterRoom(string user = "player1", string choice = "Skip", Action inLobby = null)
    {
        NewMain();
        LogInAs(user);
        if (inLobby != null) inLobby();
        Do("click UI Root/Camera/PersonalInfoUI/Button_Start");
        Do("click UI Root/Camera/GuideDialogUI/" + choice);
        if (choice == "Skip")
            Until(() => gameInfo.getInstance().CurrentState == gameConfig.GameState.OnGame && gameInfo.getInstance().GameScene != null, "the room");
    }
}
