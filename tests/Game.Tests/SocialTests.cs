extern alias server;
using System;
using System.IO;
using System.Text.RegularExpressions;
using UnityEngine;
using Xunit;
using static TestSupport;

// The lobby's social jobs from the start against the server stand-in (its accounts player1 and
// friend1): the seven-day awards, the rank and signatures, friends, a bag gift through the SMS
// step, the marine-baby chests and the fly page.
public class SocialTests : IDisposable
{
    private const string C = "UI Root/Camera/";
    private readonly server::GameServer.Server srv;

    public SocialTests()
    {
        srv = StartServer();
        NewMain();
    }

    public void Dispose()
    {
        StopServer(srv);
    }

    // The entry shows from the server's status; today's award is claimed and counted; a make-up at VIP 0 is refused.
    [Fact]
    public void TheSevenDayEntryClaimsTodaysAwardAndRefusesAMakeUpAtVipZero()
    {
        LogInAs("player1");
        Until(() => PlayerLoop.FindActive("UI Root/middleScene/ButtonPanel/SuperWeaponButton") != null, "the seven-day entry");
        Do("click UI Root/middleScene/ButtonPanel/SuperWeaponButton");
        Until(() => PlayerLoop.FindActive(C + "SevenDaysPanel/GetButton") != null, "the seven-day panel");
        string award = Text(C + "SevenDaysPanel/Days/Day0/ItemNumLabel");
        int props = gameInfo.getInstance().UserSelf.PropAmount[0];

        Do("click " + C + "SevenDaysPanel/GetButton");
        Until(() => gameInfo.getInstance().UserSelf.PropAmount[0] == props + int.Parse(award), "today's award counted");
        UntilTip(Str(5607));
        Assert.NotNull(PlayerLoop.FindActive(C + "SevenDaysPanel/Days/Day0/ArGet"));
        Assert.Null(PlayerLoop.FindActive(C + "SevenDaysPanel/GetButton"));

        Do("click " + C + "TipDialogUI/ok");
        Do("click " + C + "SevenDaysPanel/Days/Day3/CallBackButton");
        UntilTip(Str(6643));
        Assert.Null(PlayerLoop.FindActive(C + "SevenDaysPanel/Days/Day3/ArGet"));
    }

    // player2 (VIP 1) joined three days ago: a missed day's make-up pays once and its button goes; a day to come is refused.
    [Fact]
    public void AVipMakesUpAMissedSevenDayAwardOnce()
    {
        LogInAs("player2");
        Until(() => PlayerLoop.FindActive("UI Root/middleScene/ButtonPanel/SuperWeaponButton") != null, "the seven-day entry");
        Do("click UI Root/middleScene/ButtonPanel/SuperWeaponButton");
        Until(() => PlayerLoop.FindActive(C + "SevenDaysPanel/Days/Day1/CallBackButton") != null, "the missed day");
        int props = gameInfo.getInstance().UserSelf.PropAmount[1];

        Do("click " + C + "SevenDaysPanel/Days/Day1/CallBackButton");
        Until(() => gameInfo.getInstance().UserSelf.PropAmount[1] == props + int.Parse(Text(C + "SevenDaysPanel/Days/Day1/ItemNumLabel")), "the missed day's award");
        UntilTip(Str(5607));
        Assert.NotNull(PlayerLoop.FindActive(C + "SevenDaysPanel/Days/Day1/ArGet"));
        Assert.Null(PlayerLoop.FindActive(C + "SevenDaysPanel/Days/Day1/CallBackButton"));

        Do("click " + C + "TipDialogUI/ok");
        Do("click " + C + "SevenDaysPanel/Days/Day5/CallBackButton");
        UntilTip(Str(6645));
        Assert.Null(PlayerLoop.FindActive(C + "SevenDaysPanel/Days/Day5/ArGet"));
    }

    // Each tab lists by its own value (friend1 has fewer coins but the bombs); the open tab stays on; a
    // row shows that player's signature, and one's own signature is saved for its diamonds.
    [Fact]
    public void TheRankListsEachKindByItsValueAndShowsTheSignatures()
    {
        const string R = C + "RankDialogUI/";
        LogInAs("player1");
        Do("click " + C + "MainMenuUI/Menu_Column/Button_Top");
        Until(() => Text(R + "Scroll View/Item1/Sprite_Name/Label_Name") == "Player One", "the coin rank");
        Assert.Equal("Player Two", Text(R + "Scroll View/Item2/Sprite_Name/Label_Name"));
        Assert.Equal("Friend One", Text(R + "Scroll View/Item3/Sprite_Name/Label_Name"));

        // friend1's five bombs before player2's three; player1 has none and is left out
        Do("click " + R + "Sprite_Tabs/Sprite_Bomb");
        Until(() => Text(R + "Scroll View/Item1/Sprite_Name/Label_Name") == "Friend One", "the bomb rank");
        Assert.Equal("Player Two", Text(R + "Scroll View/Item2/Sprite_Name/Label_Name"));
        Assert.Null(PlayerLoop.FindActive(R + "Scroll View/Item3"));
        Assert.Equal("5", PlayerLoop.FindActive(R + "Scroll View/Item1").transform.Find("Sprite_ShowCoin/Label_CoinNum").GetComponent<UILabel>().text);
        Do("click " + R + "Sprite_Tabs/Sprite_Bomb");
        Assert.Contains(R + "Sprite_Tabs/Sprite_Bomb = toggle on", PlayerLoop.Show());
        Assert.Contains(R + "Sprite_Tabs/Sprite_Coin = toggle off", PlayerLoop.Show());

        Do("click " + R + "Scroll View/Item1/Sprite_Bg");
        Until(() => Text(R + "Scroll View/Item1/ObjSign/ObjSignInfo/Label") == "Gone fishing", "friend1's signature");

        int diamonds = gameInfo.getInstance().UserSelf.DiamondCount;
        Do("click " + R + "BtnMySign");
        Do("type " + R + "UIAlterSign/Input_Sign Big catch today");
        Do("click " + R + "UIAlterSign/BtnSave");
        UntilTip(Str(6640));
        Until(() => gameInfo.getInstance().UserSelf.DiamondCount == diamonds - 10, "the signature's 10 diamonds");
        Do("click " + R + "Sprite_Tabs/Sprite_Coin");
        Until(() => Text(R + "Scroll View/Item1/Sprite_Name/Label_Name") == "Player One", "the coin rank again");
        Do("click " + R + "Scroll View/Item1/Sprite_Bg");
        Until(() => Text(R + "Scroll View/Item1/ObjSign/ObjSignInfo/Label") == "Big catch today", "the saved signature");
    }

    // player1 asks friend1 from the recommendations (a request to itself is refused with its text);
    // friend1 accepts from its request list, and each then lists the other.
    [Fact]
    public void AFriendRequestAcceptedByTheOtherAccountListsBoth()
    {
        const string F = C + "FriendsUI/";
        LogInAs("player1");
        Do("click " + C + "PersonalInfoUI/Button_Friend");
        Until(() => Text(F + "Friend/FriendLabel") == "0/50", "the friend list");
        Do("click " + F + "Sprite_Tabs/Sprite_Search");
        Until(() => Text(F + "Search/Scroll View/SearchItem0/Label_Name") == "Friend One", "the recommendations");
        Do("click " + F + "Search/Scroll View/SearchItem0/ApplyForBtn");
        Do("type " + F + "Search/InputFriendId m" + gameInfo.getInstance().UserId);
        Do("click " + F + "Search/SearchBtn");
        UntilTip(Util.FindErrorContentFromErrorType(MileZa.Net.LOCAL_ERROR_CODE.EC_CAN_NOT_REQUEST_SELF_FOR_FRIEND));
        Do("click " + C + "TipDialogUI/ok");
        Do("click " + F + "Button_Close");
        LogOut();

        LogInAs("friend1");
        Do("click " + C + "PersonalInfoUI/Button_Friend");
        Until(() => Text(F + "Friend/FriendLabel") == "0/50", "friend1's friend list");
        Do("click " + F + "Sprite_Tabs/Sprite_ApplyFor");
        Until(() => Text(F + "ApplyFor/Scroll View/ApplyForItem0/Label_Name") == "Player One", "the request");
        Do("click " + F + "ApplyFor/Scroll View/ApplyForItem0/PresentedBtn");
        UntilTip(string.Format(Str(6671), "Player One"));
        Do("click " + F + "Sprite_Tabs/Sprite_Friend");
        Assert.Equal("Player One", Text(F + "Friend/Scroll View/FriendItem0/Label_Name"));
        Assert.Null(PlayerLoop.FindActive(F + "ApplyFor"));
        Do("click " + C + "TipDialogUI/ok");
        Do("click " + F + "Button_Close");
        LogOut();

        LogInAs("player1");
        Do("click " + C + "PersonalInfoUI/Button_Friend");
        Until(() => Text(F + "Friend/Scroll View/FriendItem0/Label_Name") == "Friend One", "player1's friend");
        Assert.Equal("1/50", Text(F + "Friend/FriendLabel"));
    }

    // friend1 gives two kinds of bombs to player1: the gift asks for the SMS check, so a mobile is bound
    // first (its code comes on the server's console, as an SMS gateway would send it), then the code
    // for the gift; the bag's counts move. More than owned is refused.
    [Fact]
    public void ABagGiftOfSeveralItemsGoesThroughTheSmsStep()
    {
        const string B = C + "BagDialogUI/";
        TextWriter console = Console.Out;
        StringWriter sms = new StringWriter();
        Console.SetOut(TextWriter.Synchronized(sms));
        try
        {
            LogInAs("friend1");
            Do("click " + C + "MainMenuUI/Menu_Column/Button_Bag");
            // the bag sorts by id: Item0 the silver bombs (2), Item1 the bronze ones (3)
            Until(() => Text(B + "Sprite_Item/Scroll View/Item1/Label_Num") == "3", "the bag");

            Do("click " + B + "Sprite_One/Sprite_GiveBtn");
            Until(() => PlayerLoop.FindActive(B + "Sprite_OneInfo") != null, "the single gift");
            Do("type " + B + "Sprite_OneInfo/Input_Email m10001");
            Do("type " + B + "Sprite_OneInfo/Input_Num 99");
            Do("click " + B + "Sprite_OneInfo/Sprite_OkBtn");
            UntilTip(Str(5656));
            Do("click " + B + "Sprite_OneInfo/Button_Close");

            Action give = () =>
            {
                Do("click " + B + "Sprite_Item/Sprite_GiveMoreBtn");
                Until(() => PlayerLoop.FindActive(B + "Sprite_More") != null, "the gift of several items");
                Do("click " + B + "Sprite_Item/Scroll View/Item0");
                Do("click " + B + "Sprite_Item/Scroll View/Item1");
                Do("click " + B + "Sprite_More/Item1/Sprite_AddBtn");
                Assert.Equal("2", Text(B + "Sprite_More/Item1/Sprite_NumBg/Label_Num"));
                Do("type " + B + "Sprite_More/Input_Email m10001");
                Do("click " + B + "Sprite_More/Sprite_GiveBtn");
            };
            Func<string> code = () => Regex.Match(sms.ToString(), @"SMS to 13800000002: (\d+)\s*$").Groups[1].Value;
            give();
            Until(() => PlayerLoop.FindActive(B + "Sprite_Bind") != null, "the mobile to bind");
            Do("type " + B + "Sprite_Bind/Checked/Input_mobile 13800000002");
            Do("click " + B + "Sprite_Bind/Checked/Sprite_GetSMSBt");
            UntilTip(Str(6590));
            Do("type " + B + "Sprite_Bind/Checked/Input_SMS " + code());
            Do("click " + B + "Sprite_Bind/Sprite_OkBtn");
            UntilTip(Str(6597));

            give();
            Until(() => (Text(B + "Sprite_GiveConfirm/Checked/Label_Mobile") ?? "").EndsWith("138****0002"), "the gift's SMS check");
            Do("click " + B + "Sprite_GiveConfirm/Checked/Sprite_GetSMSBt");
            Until(() => sms.ToString().Split("SMS to 13800000002").Length == 3, "the gift's code");
            Do("type " + B + "Sprite_GiveConfirm/Checked/Input_SMS " + code());
            Do("click " + B + "Sprite_GiveConfirm/Sprite_OkBtn");
            UntilTip(Str(6005));
            Assert.Equal(1, Singleton<ItemDataMgr>.Instance.GetItemCount(42));
            Assert.Equal(1, Singleton<ItemDataMgr>.Instance.GetItemCount(41));
            Assert.Equal("1", Text(B + "Sprite_Item/Scroll View/Item1/Label_Num"));
            Assert.Null(PlayerLoop.FindActive(B + "Sprite_GiveConfirm"));

            // the last entry, chosen and given away whole: the bag shows the one left
            Do("click " + B + "Sprite_More/Sprite_CancleBtn");
            Do("click " + B + "Sprite_Item/Scroll View/Item1");
            Do("click " + B + "Sprite_One/Sprite_GiveBtn");
            Until(() => PlayerLoop.FindActive(B + "Sprite_OneInfo") != null, "the single gift");
            Do("type " + B + "Sprite_OneInfo/Input_Email m10001");
            Do("type " + B + "Sprite_OneInfo/Input_Num 1");
            Do("click " + B + "Sprite_OneInfo/Sprite_OkBtn");
            Until(() => PlayerLoop.FindActive(B + "Sprite_GiveConfirm") != null, "the single gift's SMS check");
            PlayerLoop.RunSeconds(60);
            Do("click " + B + "Sprite_GiveConfirm/Checked/Sprite_GetSMSBt");
            Until(() => sms.ToString().Split("SMS to 13800000002").Length == 4, "the single gift's code");
            Do("type " + B + "Sprite_GiveConfirm/Checked/Input_SMS " + code());
            Do("click " + B + "Sprite_GiveConfirm/Sprite_OkBtn");
            Until(() => Text(B + "Sprite_Item/Scroll View/Item1/Label_Num") == null, "the bronze bombs gone");
            Assert.StartsWith(CSVLoadMgr.Instance.m_ItemCsv.GetItemName(42) + " x1", Text(B + "Sprite_One/Label_Desc"));
        }
        finally { Console.SetOut(console); }
    }

    // A chest opens for its price: the reward flies in and is counted; a chest the coins do not pay for
    // opens the coin shop instead.
    [Fact]
    public void AMarineBabyChestOpensForItsPriceAndOneTooDearOpensTheShop()
    {
        const string M = C + "MarineBabyUI/";
        LogInAs("friend1");
        long coins = gameInfo.getInstance().UserSelf.CoinCount;
        Do("click " + C + "PersonalInfoUI/Button_MarineBaby");
        Until(() => Text(M + "Scroll View/BaoXiangGrid/Item1/Sprite_GoldBg/Label") == "2000", "the chests");
        Do("click " + M + "Scroll View/BaoXiangGrid/Item1");
        Until(() => PlayerLoop.FindActive(M + "JiangLiBg/JiangLi/mJiangLiBtn_ok") != null, "the reward");
        int prop = Array.FindIndex(gameInfo.getInstance().UserSelf.PropAmount, n => n > 0);
        Assert.Equal("X" + gameInfo.getInstance().UserSelf.PropAmount[prop], Text(M + "JiangLiBg/JiangLi/JiangLiLabel"));
        Assert.Equal(Singleton<CSVLoadMgr>.Instance.m_ItemCsv.GetIconName(prop), PlayerLoop.FindActive(M + "JiangLiBg/JiangLi").GetComponent<UISprite>().spriteName);
        Assert.Equal(coins - 2000, gameInfo.getInstance().UserSelf.CoinCount);
        Do("click " + M + "JiangLiBg/JiangLi/mJiangLiBtn_ok");

        Until(() => MarineBabyUI.Instance.IsCanClick, "the chest closed again");
        Do("click " + M + "Scroll View/BaoXiangGrid/Item2");
        Until(() => PlayerLoop.FindActive(C + "Panel_Shop") != null, "the coin shop");
        Assert.Equal(coins - 2000, gameInfo.getInstance().UserSelf.CoinCount);
    }

    // Fly's go button asks the server for its page (c89), which opens in the web view; Escape closes it
    // and stays in the lobby.
    [Fact]
    public void FlysGoButtonOpensTheServersPageInTheWebView()
    {
        LogInAs("player1");
        Do("click " + C + "MainMenuUI/Button_Menu");
        PlayerLoop.RunFrames(30);
        Do("click " + C + "MainMenuUI/Button_Menu");
        PlayerLoop.RunFrames(30);
        Do("click " + C + "MainMenuUI/Button");
        Do("click " + C + "Panel_Fly/GoToBtn");
        Jing.ULiteWebView.ULiteWebView view = Jing.ULiteWebView.ULiteWebView.Ins;
        Until(() => view.url != null, "the page");
        Assert.Equal("https://fly.example/?user=" + gameInfo.getInstance().UserId, view.url);
        Assert.True(view.isShown);

        Do("key Escape");
        PlayerLoop.RunFrames(5);
        Assert.False(view.isShown);
        Assert.Equal(gameConfig.GameState.OnMiddleUI, gameInfo.getInstance().CurrentState);
    }
}
