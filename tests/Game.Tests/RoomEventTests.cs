extern alias server;
// Tests of what happens in a fishing room against the server stand-in: another player sits down and
// fires, in-room chat, a torpedo, a special battery from the drill fish, the fish tide. The first
// client is the full game; a second player at the desk is a plain NetMgr peer driven by the test.
using System;
using System.Collections.Generic;
using System.Linq;
using MileZa.Net;
using UnityEngine;
using Xunit;
using static TestSupport;

public class RoomEventTests : IDisposable
{
    // the exceptions the engine logs while the test runs
    readonly List<string> errors = new List<string>();
    readonly Application.LogCallback onLog;

    public RoomEventTests()
    {
        onLog = (message, stack, type) => { if (type == LogType.Exception) errors.Add(message); };
        Application.logMessageReceived += onLog;
    }

    public void Dispose()
    {
        Application.logMessageReceived -= onLog;
    }

    // start → log in as user → the header's start button → skip the tutorial: the room
    static void EnterRoom(string user)
    {
        NewMain();
        LogInAs(user);
        Do("click UI Root/Camera/PersonalInfoUI/Button_Start");
        Do("click UI Root/Camera/GuideDialogUI/Skip");
        Until(() => gameInfo.getInstance().CurrentState == gameConfig.GameState.OnGame && gameInfo.getInstance().GameScene != null, "the room");
    }

    // a second player at the full client's desk: logged in, entered and ready (c30); its seat
    static NetMgr Peer(int port, string user, out byte seat)
    {
        NetMgr peer = new NetMgr();
        peer.StartNet("peer-device", "127.0.0.1", port);
        Next(peer, "MSGENTITY_TYPE_CONNECT");
        peer.SendNORDETIALogin(user, "123456");
        Next(peer, "MSGENTITY_TYPE_LOGIN");
        peer.SendInDesk(gameInfo.getInstance().CurrentSceneIndex, 0);
        seat = ((MsgEntityInDeskOwn)Next(peer, "MSGENTITY_TYPE_INDESKOWN")["obj"]).userofdesk.seatNo;
        peer.SendInDeskOk();
        return peer;
    }

    static gameScene Room { get { return gameInfo.getInstance().GameScene; } }

    // fires, and reports each shot's bullet on the fish, as its hit would be, until the catch (one in its rate) shows
    static void Catch(int fishId, Func<bool> caught, string what)
    {
        Until(() =>
        {
            int shot = bulletManager.Instance.BulletId;
            Do("click UI Root/Camera/backCollider");
            if (bulletManager.Instance.BulletId > shot)
                fishContext.getInstace().CallFish3DDataMethod("SendHitFish", new object[] { fishContext.getInstace().fish3DData, shot, fishId, null });
            return caught();
        }, what, 60);
    }

    // Another player enters: its seat shows its name and gun; its shot turns that gun to the shot's
    // angle, is drawn as a bullet of that seat, and its coins drop by the stake; when it leaves, the
    // seat is empty again.
    [Fact]
    public void AnotherPlayerSitsDownWithItsGunAndItsShotsAreDrawn()
    {
        server::GameServer.Server srv = StartServer();
        NetMgr peer = null;
        try
        {
            EnterRoom("player1");
            byte seat;
            peer = Peer(srv.Port, server::GameServer.World.ChatUser, out seat);
            Until(() => Room.areas[seat].area.activeSelf, "the other seat");
            Assert.Equal("Player Two", Room.areas[seat].nickName.text);
            Assert.NotNull(bulletManager.Instance.Muzzles[seat].Find("battery/paoguan"));

            peer.SendShootFish(5, new[] { new net.CBall { id = 1, pos = 30, type = -1 } }, 0);
            Until(() => bulletManager.Instance._allBulletTransforms.Any(b => b.GetComponent<bulletObject>().Index == seat), "the other seat's bullet");
            Assert.Equal(30f, bulletManager.Instance.Muzzles[seat].localEulerAngles.z, 1);
            Until(() => Room.areas[seat].coinCount.text == "9995", "the other seat's coins");

            peer.SendQuitGamescene(0);
            Until(() => !Room.areas[seat].area.activeSelf, "the seat left empty");
            Assert.True(errors.Count == 0, string.Join("\n", errors));
        }
        finally
        {
            if (peer != null) peer.StopNet();
            StopServer(srv);
        }
    }

    // The chat account's line goes to the desk (c15) and shows in its own seat's bubble; the other
    // seat's line shows in that seat's bubble. A level 1, VIP 0 player is refused with the VIP tip
    // and keeps its text.
    [Fact]
    public void AChatLineReachesTheSeatsAndAPlayerWithoutVipIsRefused()
    {
        server::GameServer.Server srv = StartServer();
        NetMgr peer = null;
        try
        {
            EnterRoom(server::GameServer.World.ChatUser);
            byte seat;
            peer = Peer(srv.Port, "player1", out seat);
            Do("click UI Root/gameScene/Menu/buttonBar/chatButton");
            Do("type UI Root/Camera/chatDialog/input hello there");
            Do("click UI Root/Camera/chatDialog/send");
            // the first send asks to confirm (string 5763)
            Do("click UI Root/Camera/TipDialogUI/ok");
            MsgEntityChatinfo line = (MsgEntityChatinfo)Next(peer, "MSGENTITY_TYPE_CHATINFO")["obj"];
            Assert.Equal("hello there", line.chatinfo);
            Assert.Equal(bulletManager.Instance.OwnDeskIndex, line.zuoweihao);
            Until(() => Room.mArea.bubbleLabel.text == "hello there", "the own bubble");

            peer.SendChat(0, seat, "hi back");
            Until(() => Room.areas[seat].bubbleLabel.text == "hi back", "the other seat's bubble");
            peer.StopNet();
            StopServer(srv);

            srv = StartServer();
            EnterRoom("player1");
            Do("click UI Root/gameScene/Menu/buttonBar/chatButton");
            Do("type UI Root/Camera/chatDialog/input hi");
            Do("click UI Root/Camera/chatDialog/send");
            Do("click UI Root/Camera/TipDialogUI/ok");
            Assert.Equal(Util.LoadStringCsvFromDict(5761), PlayerLoop.FindActive("UI Root/Camera/TipDialogUI/Label").GetComponent<UILabel>().text);
            Assert.Equal("hi", PlayerLoop.FindActive("UI Root/Camera/chatDialog/input").GetComponent<UIInput>().value);
            Assert.True(errors.Count == 0, string.Join("\n", errors));
        }
        finally
        {
            if (peer != null) peer.StopNet();
            StopServer(srv);
        }
    }

    // The bomb menu counts the player's torpedoes; a tier it has none of does nothing. A bronze
    // torpedo (item 41) flies and explodes: the server takes the item and pays 10000 coins, which the
    // reward dialog and the seat's coins show, and the count drops by one.
    [Fact]
    public void ATorpedoExplodesForItsRewardAndTheCountDrops()
    {
        server::GameServer.Server srv = StartServer();
        try
        {
            EnterRoom(server::GameServer.World.ChatUser);
            const string menu = "UI Root/gameScene/prop/Bomb/BombMenu/";
            Do("click UI Root/gameScene/prop/Bomb/BombButton");
            Assert.Equal(server::GameServer.World.ChatBombs.ToString(), PlayerLoop.FindActive(menu + "Bomb0/SpriteNumBg/LabelNum").GetComponent<UILabel>().text);
            long coins = gameInfo.getInstance().UserSelf.CoinCount;

            Do("click " + menu + "Bomb1");
            Do("wait 0.5");
            Assert.Empty(bulletManager.Instance._allBulletTransforms);

            Do("click " + menu + "Bomb0");
            Until(() => PlayerLoop.FindActive("UI Root/Camera/BombRewardUI") != null, "the reward dialog");
            Assert.Equal("10000", PlayerLoop.FindActive("UI Root/Camera/BombRewardUI/Label_RewardCount").GetComponent<UILabel>().text);
            Assert.Equal(coins + 10000, gameInfo.getInstance().UserSelf.CoinCount);
            Assert.Equal(server::GameServer.World.ChatBombs - 1, Singleton<ItemDataMgr>.Instance.GetItemCount(41));
            Assert.True(errors.Count == 0, string.Join("\n", errors));
        }
        finally { StopServer(srv); }
    }

    // The drill fish (type 32), caught, turns the seat's battery into the drill (23) and fixes the
    // stake (addGun does nothing). Its one shot (c93) flies; the fish it goes through (c94) and
    // those where it stops (c95) pay the stake of the catch; at its end the reward dialog shows
    // those coins and the battery and stake come back.
    [Fact]
    public void TheDrillFishGivesTheDrillBatteryWhoseShotPaysAndEnds()
    {
        server::GameServer.Server srv = StartServer();
        try
        {
            EnterRoom("player1");
            Until(() => fishManager.Instance.fishTable.Values.Any(f => f.Type == 32), "the drill fish", 15);
            int drill = fishManager.Instance.fishTable.Values.First(f => f.Type == 32).Id;
            int stake = gameInfo.getInstance().UserGameInfo.GunValue;
            Catch(drill, () => gameInfo.getInstance().CurrentSpecialBatteryType == 23, "the drill battery");
            Transform muzzle = bulletManager.Instance.Muzzles[bulletManager.Instance.OwnDeskIndex];
            Assert.NotNull(muzzle.Find("battery/paotong"));
            Do("click UI Root/gameScene/area0/addGun");
            Assert.Equal(stake, gameInfo.getInstance().UserGameInfo.GunValue);

            long coins = gameInfo.getInstance().UserSelf.CoinCount;
            Until(() => fishManager.Instance.fishTable.Count > 0, "a fish");
            int fishId = fishManager.Instance.fishTable.Values.First().Id, odds = fishManager.Instance.fishTable[fishId].Odds;
            Until(() => { Do("click UI Root/Camera/backCollider"); return bulletManager.Instance.IsSuperWeaponFiring; }, "the drill's shot");
            // the drill goes through that fish, as its pass would report it
            NetMgr.GetSingletonPtr().SendSpecialFishDead(0, new[] { fishId });
            Until(() => gameInfo.getInstance().CurrentSpecialBatteryType == -1, "the drill's end", 30);
            Until(() => gameInfo.getInstance().UserSelf.CoinCount == coins + bulletManager.Instance.superWeaponCoin, "the drill's coins");
            Assert.True(bulletManager.Instance.superWeaponCoin >= stake * odds);
            Assert.NotNull(PlayerLoop.FindActive("UI Root/Camera/BombRewardUI"));
            Assert.Equal(stake, gameInfo.getInstance().UserGameInfo.GunValue);
            Assert.NotNull(muzzle.Find("battery/paoguan"));
            Assert.True(errors.Count == 0, string.Join("\n", errors));
        }
        finally { StopServer(srv); }
    }

    // A fish tide (SynCreateFish state 1, the pyramids; the server's tide every 3 s here): the banner
    // shows, the room's fish make way and the tide's own fish come in on its path, a pyramid of 13
    // riding its carrier.
    [Fact]
    public void AFishTideComesOnItsPath()
    {
        PlayerLoop.Reset();
        server::GameServer.Server srv = new server::GameServer.Server(0, 5, 1, 3);
        Environment.SetEnvironmentVariable("GAME_MAIN_URL", "http://127.0.0.1:" + srv.Port + "/ip2.txt");
        CenterDataRoot.Clear();
        try
        {
            EnterRoom("player1");
            Until(() => PlayerLoop.FindActive("UI Root/Camera/TideFishComingUI/Sprite_Animation/Sprite_Fish") != null, "the tide's banner", 15);
            Assert.Equal("boss-img-yuqun", PlayerLoop.FindActive("UI Root/Camera/TideFishComingUI/Sprite_Animation/Sprite_Fish").GetComponent<UISprite>().spriteName);
            Until(() => fishManager.Instance.fishTable.ContainsKey(10008), "the first pyramid", 30);
            Assert.Equal(gameConfig.GameModel.Tide, gameInfo.getInstance().CurrentModel);
            fishObject carrier = fishManager.Instance.fishTable[10008];
            Assert.Same(tideFishManager.Instance.arrowFishPath[0], carrier.Hm.pathContainer);
            Assert.Equal(13, carrier.transform.Find("Children").childCount);
            Assert.Equal(14, fishManager.Instance.fishTable.Count);
            Assert.True(errors.Count == 0, string.Join("\n", errors));
        }
        finally { StopServer(srv); }
    }

    // A fish carrying the ray cannon (item 6), caught, gives the lizi cannon: the seat's battery
    // becomes the double or triple cannon showing the stake, the stake is fixed, and the seat's
    // shots leave as that cannon's bullets.
    [Fact]
    public void TheRayCannonFishGivesTheLiziCannon()
    {
        server::GameServer.Server srv = StartServer();
        try
        {
            EnterRoom("player1");
            Until(() => fishManager.Instance.fishTable.Values.Any(f => f.PropType == 6), "the ray cannon fish", 20);
            int ray = fishManager.Instance.fishTable.Values.First(f => f.PropType == 6).Id;
            int stake = gameInfo.getInstance().UserGameInfo.GunValue;
            byte own = bulletManager.Instance.OwnDeskIndex;
            Catch(ray, () => bulletManager.Instance.mSeatGetLiZiPao == own, "the lizi cannon");
            int rate = bulletManager.Instance.mWeaponRate;
            Assert.Contains(rate, new[] { 2, 3 });
            Assert.Equal(stake.ToString(), bulletManager.Instance.Muzzles[own].Find("battery/paoValue").GetComponent<UILabel>().text);
            Do("click UI Root/gameScene/area0/addGun");
            Assert.Equal(stake, gameInfo.getInstance().UserGameInfo.GunValue);

            int shots = bulletManager.Instance.BulletId;
            Until(() => { Do("click UI Root/Camera/backCollider"); return bulletManager.Instance.BulletId > shots; }, "a lizi shot");
            Assert.Contains(bulletManager.Instance._allBulletTransforms, b => b.name == "lizipao_" + rate);
            Assert.True(errors.Count == 0, string.Join("\n", errors));
        }
        finally { StopServer(srv); }
    }

    // The tide's formations, the forced leave, chat seen by another player.

    // The tides take tideFishManager's formations in turn (here a tide half a second after the last, for 1.5 s):
    // each one's fish swim (types 1-9) with no exception, and after each the plain fish come back on the room's paths.
    [Fact]
    public void TheTidesTakeTheFormationsInTurn()
    {
        server::GameServer.Server srv = StartServer(0.5, 1.5);
        System.Reflection.FieldInfo tideType = typeof(tideFishManager).GetField("currentTideType", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance);
        try
        {
            EnterRoom("player1");
            for (int formation = 1; formation <= 9; formation++)
            {
                Until(() => gameInfo.getInstance().CurrentModel == gameConfig.GameModel.Tide && fishManager.Instance.fishTable.Count > 0, "formation " + formation, 20);
                Assert.Equal(formation, tideType.GetValue(tideFishManager.Instance));
                Until(() => gameInfo.getInstance().CurrentModel == gameConfig.GameModel.Normal && fishManager.Instance.fishTable.Values.Any(f => f.Hm.pathContainer != null && f.Hm.pathContainer.transform.parent.name == "middle"), "the plain fish after formation " + formation, 20);
            }
            Assert.True(errors.Count == 0, string.Join("\n", errors));
        }
        finally { StopServer(srv); }
    }

    // At the continuous-play limit (4 s here) the server counts down (string 6605, its seconds formatted in), then sends the player from
    // the desk back to the lobby, which tells why (string 6604).
    [Fact]
    public void AtThePlayLimitThePlayerIsSentBackToTheLobby()
    {
        server::GameServer.Server srv = StartServer(playLimitSeconds: 4);
        try
        {
            EnterRoom("player1");
            UntilTip(Str(6605).Split('{')[0]);
            Until(() => gameInfo.getInstance().MiddleScene != null && gameInfo.getInstance().GameScene == null, "the lobby", 15);
            UntilTip(Str(6604));
            Assert.True(errors.Count == 0, string.Join("\n", errors));
        }
        finally { StopServer(srv); }
    }

    // friend1 (level 10, as ChatDialog asks to show others' lines) sees the chat line of another player at its
    // desk in that seat's bubble.
    [Fact]
    public void AnotherPlayersChatLineShowsInTheRoom()
    {
        server::GameServer.Server srv = StartServer();
        NetMgr peer = null;
        try
        {
            EnterRoom("friend1");
            byte seat;
            peer = Peer(srv.Port, server::GameServer.World.ChatUser, out seat);
            peer.SendChat(0, seat, "hello friend");
            Until(() => Room.areas[seat].bubbleLabel.text == "hello friend", "the other seat's bubble");
            Assert.True(errors.Count == 0, string.Join("\n", errors));
        }
        finally
        {
            if (peer != null) peer.StopNet();
            StopServer(srv);
        }
    }
}
