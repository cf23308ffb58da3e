extern alias server;
using System;
using System.IO;
using System.Linq;
using System.Reflection;
using MileZa.Net;
using UnityEngine;
using Xunit;
using static TestSupport;

// The lobby's own panels (exchange, settings, help, notice, service, pirate treasure, wheel) used
// as a user would, from the start through the server stand-in (player1 holds 60 pearls and
// 200000 charm there).
public class LobbyTests : IDisposable
{
    private const string C = "UI Root/Camera/";
    private readonly server::GameServer.Server srv;

    public LobbyTests()
    {
        srv = StartServer();
        FreshProcess();
    }

    // what a new process of the game starts with (beside TestSupport's): the pearls are asked for
    // once, the settings are read from the device
    private static void FreshProcess()
    {
        FreshStatics();
        Singleton<ExchangeDataMgr>.Instance.PearlNumInit = false;
        typeof(gameInfo).GetField("mInstance", BindingFlags.NonPublic | BindingFlags.Static).SetValue(null, null);
    }

    public void Dispose()
    {
        StopServer(srv);
    }

    private static bool On(string path)
    {
        return PlayerLoop.FindActive(path).GetComponent<UIToggle>().value;
    }

    private static userInfo Me
    {
        get { return gameInfo.getInstance().UserSelf; }
    }

    private static void ToLobby()
    {
        NewMain();
        LogIn("123456");
        Until(() => gameInfo.getInstance().MiddleScene != null && PlayerLoop.FindActive(C + "UINotice") != null, "the lobby and its notice");
    }

    [Fact]
    public void ExchangeTakesPearlsForTheGoodAndItsButtonRefusesWithoutEnough()
    {
        const string E = C + "ExchangeCenterUI/", Pack = E + "Obj_ScrollView/obj_Virtual/Panel/Template1/Img2/";
        ToLobby();
        Until(() => Me.PearlNum == 60, "the pearl count");
        Do("click " + C + "MainMenuUI/Menu_Column/Button_exchange");
        Until(() => Text(Pack + "Label_Name") == "Coin pack", "the goods");
        Assert.Equal("60", Text(E + "Sprite_DiamondBg/Label"));
        long coins = Me.CoinCount;

        // the coin pack (50 pearls for 60000 coins at the server) goes at once
        Do("click " + Pack + "Button");
        Until(() => Text(E + "Sprite_DiamondBg/Label") == "10", "the pearls taken");
        Assert.Equal(coins + 60000, Me.CoinCount);
        Assert.Equal(Me.CoinCount.ToString(), Text(C + "PersonalInfoUI/Label_Coin"));
        Assert.Equal(string.Format(Str(4835), 19), Text(Pack + "Sprite_Surplus/Label"));
        Assert.Contains(Str(4830), Text(C + "TipDialogUI/Label"));
        // the header shows the level as the room does
        Assert.Equal((Me.Level + 1).ToString(), Text(C + "PersonalInfoUI/Label_Level"));

        // 10 pearls are short of 50: the button is off and a tap sends nothing
        Assert.False(PlayerLoop.FindActive(Pack + "Button").GetComponent<UIButton>().isEnabled);
        Do("click " + Pack + "Button");
        PlayerLoop.RunFrames(30);
        Assert.Equal(coins + 60000, Me.CoinCount);
        Assert.Equal(10, Me.PearlNum);

        // one tab on at a time; the open tab stays on when tapped; the record lists the deal
        Do("click " + E + "obj_Tabs/Toggle_Record");
        Do("click " + E + "obj_Tabs/Toggle_Record");
        Until(() => Text(E + "Obj_ScrollView/obj_Record/Panel/Template1/Label_Name") == "Coin pack", "the record");
        Assert.Equal(new[] { false, false, true }, new[] { "Real", "Virtual", "Record" }.Select(t => On(E + "obj_Tabs/Toggle_" + t)));
    }

    [Fact]
    public void SettingsSetWithTheSlidersAndTogglesAreKeptOverARestart()
    {
        const string S = C + "SetDialogUI/";
        ToLobby();
        Do("click " + C + "MainMenuUI/Button_Menu");
        PlayerLoop.RunFrames(30);
        Do("click " + C + "MainMenuUI/Menu_Row/Button_Set");
        // mute zeroes both volumes; raising a volume clears it again
        Do("click " + S + "mute");
        Assert.Equal("slider 0", PlayerLoop.FindActive(S + "buttonVolumBar").GetComponent<UISlider>().ScreenText);
        Do("type " + S + "gameVolumBar 0.3");
        Do("type " + S + "buttonVolumBar 0.75");
        Do("click " + S + "forbidChat");
        Assert.False(On(S + "mute"));
        Do("click " + S + "close");

        // the game closed and started again: a new process reads the settings back from the device
        NetMgr.GetSingletonPtr().StopNet();
        PlayerLoop.Reset();
        FreshProcess();
        ToLobby();
        Do("click " + C + "MainMenuUI/Button_Menu");
        PlayerLoop.RunFrames(30);
        Do("click " + C + "MainMenuUI/Menu_Row/Button_Set");
        Assert.Equal(0.3f, PlayerLoop.FindActive(S + "gameVolumBar").GetComponent<UISlider>().value);
        Assert.Equal(0.75f, PlayerLoop.FindActive(S + "buttonVolumBar").GetComponent<UISlider>().value);
        Assert.True(On(S + "forbidChat"));
        Assert.False(On(S + "mute"));

        // the device's settings as a first run has them, for the other tests
        setInfo set = gameInfo.getInstance().SetInfo;
        set.GameVolum = set.SoundEffectVolum = 1f;
        set.isForbidChat = set.isMute = false;
        localData.getInstance().saveUserSetting();
    }

    [Fact]
    public void HelpTabsListTheirRowsOfTheTableWithTheirIcons()
    {
        const string H = C + "InstructDialogUI/";
        string[][] rows = Resources.Load<TextAsset>("Res/Tables/Instruct").text.Split('\n').Skip(2)
            .Select(l => l.Trim().Split(',')).Where(r => r.Length > 4).ToArray();
        ToLobby();
        Do("click " + C + "MainMenuUI/Button_Menu");
        PlayerLoop.RunFrames(30);
        Do("click " + C + "MainMenuUI/Menu_Row/Button_Help");
        string[] tabs = { "Sprite_Fish", "Sprite_Weapon", "Sprite_Prop" };
        for (int type = 1; type <= 3; type++)
        {
            // a tap on the tab, and one more on the open tab, which stays on
            Do("click " + H + "Sprite_Tabs/" + tabs[type - 1]);
            Do("click " + H + "Sprite_Tabs/" + tabs[type - 1]);
            Assert.Equal(tabs.Select((t, i) => i == type - 1), tabs.Select(t => On(H + "Sprite_Tabs/" + t)));
            string[][] mine = rows.Where(r => r[1] == type.ToString()).ToArray();
            for (int i = 0; i < 4; i++)
            {
                string cell = H + "Scroll View/Panel/Template1/Item" + (i + 1) + "/";
                Assert.Equal(i < mine.Length ? Str(int.Parse(mine[i][2])) : null, Text(cell + "Label_Name"));
                if (i < mine.Length)
                    Assert.Equal(mine[i][4], PlayerLoop.FindActive(cell + "Sprite_Icon").GetComponent<UISprite>().spriteName);
            }
        }
    }

    [Fact]
    public void NoticeTabsShowTheirOwnTextOneTabOnAtATime()
    {
        const string N = C + "UINotice/";
        ToLobby();
        Assert.Null(PlayerLoop.FindActive(N + "Togglewuyi"));
        Assert.Equal(Str(6655), Text(N + "Scroll View/LabInfo"));
        Assert.True(On(N + "Toggle"));

        Do("click " + N + "BtnDoubleCharge");
        Do("click " + N + "BtnDoubleCharge");
        Assert.Equal(Str(6641), Text(N + "Scroll View/LabInfo"));
        Assert.True(On(N + "BtnDoubleCharge"));
        Assert.False(On(N + "Toggle"));

        Do("click " + N + "Toggle");
        Assert.Equal(Str(6655), Text(N + "Scroll View/LabInfo"));
        Assert.False(On(N + "BtnDoubleCharge"));
    }

    [Fact]
    public void TheServiceCopyPutsTheAccountNameOnTheClipboard()
    {
        ToLobby();
        AndroidJavaObject.Reset();
        Do("click " + C + "MainMenuUI/Button_Menu");
        PlayerLoop.RunFrames(30);
        Do("click " + C + "MainMenuUI/Menu_Row/Button_Service");
        Do("click " + C + "OfficialAccountsPanel/Sprite_CopyBt");

        AndroidJavaObject.JavaCall clip = AndroidJavaObject.calls.Single(c => c.method == "newPlainText");
        Assert.Equal("示例大厅", clip.args[1]);
        Assert.Equal("setPrimaryClip", AndroidJavaObject.calls.Last().method);
    }

    [Fact]
    public void PirateTreasureDrawTakesCharmAndADrawForTheServersPrizeUntilTheyRunOut()
    {
        const string P = C + "UIPirateTreasure/";
        ToLobby();
        Until(() => Singleton<BankDataMgr>.Instance.CharmNum == 200000, "the charm");
        Do("click UI Root/middleScene/ButtonPanel/BtnPirateTreasure");
        Assert.Equal("200000", Text(P + "LabCount"));
        Assert.Equal("3", Text(P + "residueSprite/residueLabel"));

        // three draws of the first tier (50000 charm each): the first from the wheel, the next from the prize dialog
        for (int draw = 1; draw <= 3; draw++)
        {
            long coins = Me.CoinCount;
            Do("click " + P + (draw == 1 ? "BtnLottery" : "PirateDialog/BtnContinue"));
            Until(() => PlayerLoop.FindActive(P + "PirateDialog") != null && Me.CoinCount > coins, "the prize");
            Assert.Equal(string.Format("恭喜！获得{0}个Coins", Me.CoinCount - coins), Text(P + "PirateDialog/LabInfo"));
            Assert.Equal((200000 - 50000 * draw).ToString(), Text(P + "LabCount"));
            Assert.Equal((3 - draw).ToString(), Text(P + "residueSprite/residueLabel"));
        }

        // no draws left: the server refuses another, and the wheel's own button checks it first
        long left = Me.CoinCount;
        Do("click " + P + "PirateDialog/BtnContinue");
        Until(() => Text(C + "TipDialogUI/Label") != null && Text(C + "TipDialogUI/Label").Contains("剩余抽奖次数不足。"), "the server's refusal");
        Do("click " + P + "BtnLottery");
        Assert.Contains("今日抽奖次数已用完！", Text(C + "TipDialogUI/Label"));
        Assert.Equal(left, Me.CoinCount);
        Assert.Equal("50000", Text(P + "LabCount"));
    }

    [Fact]
    public void WheelSpinCostsPearlsAndPaysTheFieldWithItsSoundUntilThePearlsRunOut()
    {
        const string T = C + "TurntableUI/";
        // after another account (friend1, with torpedoes) logs out, its bag is gone and the pearls are asked for again
        NewMain();
        LogInAs("friend1");
        LogOut();
        LogInAs("player1");
        Do("click " + C + "MainMenuUI/Menu_Column/Button_Bag");
        Until(() => PlayerLoop.FindActive(C + "BagDialogUI/Sprite_None") != null, "player1's empty bag");
        Do("click " + C + "BagDialogUI/Sprite_CloseBtn");
        Until(() => Me.PearlNum == 60, "the pearl count");
        Do("click UI Root/middleScene/ButtonPanel/turnTableButton");
        Until(() => Text(T + "Items/Item8") != "0", "the wheel's fields");
        Assert.Equal("60", Text(T + "Label_Pearl"));
        soundManager sound = MonoSingleton<soundManager>.Instance;
        AudioSource music = sound.GetComponent<AudioSource>();
        AudioClip turning = sound.LoadAudioClip(Singleton<CSVLoadMgr>.Instance.m_MusicCsv.GetString(1009));

        // 60 pearls are twelve spins of 5: each turns with the wheel's sound, then pays its field
        for (int spin = 1; spin <= 12; spin++)
        {
            long coins = Me.CoinCount;
            Do("click " + T + "Sprite_SpinBt");
            // the loading overlay waits for the field with no text of its own
            StringWriter screen = new StringWriter();
            PlayerLoop.Execute("show", screen);
            Assert.DoesNotContain("em_Type", screen.ToString());
            Until(() => music.clip == turning && music.isPlaying, "the wheel's sound");
            Until(() => Text(T + "Label_Result") != "", "the field");
            Assert.NotSame(turning, music.clip);
            Assert.Equal((Me.CoinCount - coins) + " x1", Text(T + "Label_Result"));
            Assert.Contains(Text(T + "Items/Item" + Singleton<TurntableUIDataMgr>.Instance.SelectID), Text(T + "Label_Result"));
            Assert.Equal((60 - 5 * spin).ToString(), Text(T + "Label_Pearl"));
        }

        long left = Me.CoinCount;
        Do("click " + T + "Sprite_SpinBt");
        Until(() => PlayerLoop.FindActive(C + "TipDialogUI") != null, "the refusal");
        Assert.Contains(Util.FindErrorContentFromErrorType(LOCAL_ERROR_CODE.EC_Pearl_NotEnough), Text(C + "TipDialogUI/Label"));
        Assert.Equal(left, Me.CoinCount);
        Assert.NotSame(turning, music.clip);
    }
}
