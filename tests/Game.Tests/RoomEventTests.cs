extern alias server;
// Tests of what happens in a fishing room against the server stand-in: another player sits down and
// fires, in-room chat, a torpedo, the drill and laser batteries, the lizi cannon and its hand-over to the
// drill, the fish tide. The first client is the full game, its fish caught by taps on the sea; a second
// player at the desk is a plain NetMgr peer driven by the test.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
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

    // taps the sea at a fish of that kind while it swims in front of the gun, as a player aims, until the catch (one
    // hit in its rate) shows
    static void Catch(Func<fishObject, bool> kind, Func<bool> caught, string what)
    {
        Until(() =>
        {
            TapAt(kind, float.Parse(bulletManager.Instance.getWeaponInfo(gameInfo.getInstance().CurrentBatteryType, 5)));
            return caught();
        }, what, 60);
    }

    // a tap on the sea where a shot of that speed meets a fish of that kind on its straight path in front of the gun
    // (ahead of it by the time the shot takes, as a player leads a swift fish), if one is there; whether it was
    static bool TapAt(Func<fishObject, bool> kind, float speed)
    {
        bulletManager bullets = bulletManager.Instance;
        Camera sea = Camera.main, ui = PlayerLoop.FindActive("UI Root/Camera").GetComponent<Camera>();
        Vector3 gun = sea.ScreenToWorldPoint(ui.WorldToScreenPoint(bullets.Muzzles[bullets.OwnDeskIndex].position) + Vector3.forward * 4);
        foreach (fishObject fish in fishManager.Instance.fishTable.Values.Where(kind))
        {
            Transform[] path = fish.Hm.pathContainer.waypoints;
            Vector3 d = fish.transform.position - gun, v = (path[path.Length - 1].position - path[0].position).normalized * fish.Hm.speed;
            d.y = 0;
            // |d + v t| = speed t
            float a = v.sqrMagnitude - speed * speed, b = 2 * (d.x * v.x + d.z * v.z), c = d.sqrMagnitude, disc = b * b - 4 * a * c;
            if (disc < 0) continue;
            float t = Math.Abs(a) < 1e-3f ? -c / b : (-b - (float)Math.Sqrt(disc)) / (2 * a);
            if (t < 0) t = (-b + (float)Math.Sqrt(disc)) / (2 * a);
            Vector3 at = sea.WorldToScreenPoint(fish.transform.position + v * t);
            if (t < 0 || at.x < 40 || at.x > 1240 || at.y < 140 || at.y > 700) continue;
            Do("click UI Root/Camera/backCollider " + (int)at.x + " " + (int)at.y);
            return true;
        }
        return false;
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
    // seat's line shows in that seat's bubble. friend1 (level 10, as ChatDialog asks to show others' lines)
    // sees player2's line; as a VIP 0 player it is refused with the VIP tip and keeps its text.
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

            // friend1 (level 10, VIP 0) sees player2's line, and is refused its own
            srv = StartServer();
            EnterRoom("friend1");
            peer = Peer(srv.Port, server::GameServer.World.ChatUser, out seat);
            peer.SendChat(0, seat, "hello friend");
            Until(() => Room.areas[seat].bubbleLabel.text == "hello friend", "player2's line in friend1's room");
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
    // stake (addGun does nothing). Its one shot (c93), aimed at a fish, flies; the fish it goes
    // through (c94) and those where it stops (c95) pay the stake of the catch; at its end the reward
    // dialog shows those coins and the battery and stake come back.
    [Fact]
    public void TheDrillFishGivesTheDrillBatteryWhoseShotPaysAndEnds()
    {
        server::GameServer.Server srv = StartServer();
        try
        {
            EnterRoom("player1");
            int stake = gameInfo.getInstance().UserGameInfo.GunValue;
            Catch(f => f.Type == 32, () => gameInfo.getInstance().CurrentSpecialBatteryType == 23, "the drill battery");
            Transform muzzle = bulletManager.Instance.Muzzles[bulletManager.Instance.OwnDeskIndex];
            Assert.NotNull(muzzle.Find("battery/paotong"));
            Do("click UI Root/gameScene/area0/addGun");
            Assert.Equal(stake, gameInfo.getInstance().UserGameInfo.GunValue);

            // the drill flies at 180
            Until(() => TapAt(f => true, 180) && bulletManager.Instance.IsSuperWeaponFiring, "the drill's shot");
            // it flies until the server ends it, frames at the player's pace (the sea as full as the server fills it)
            Until(() => { Thread.Sleep(30); return gameInfo.getInstance().CurrentSpecialBatteryType == -1; }, "the drill's end", 30);
            Assert.NotNull(PlayerLoop.FindActive("UI Root/Camera/BombRewardUI"));
            // with those where it stops
            Until(() => bulletManager.Instance.superWeaponCoin >= stake, "the drill's coins");
            Assert.Equal(stake, gameInfo.getInstance().UserGameInfo.GunValue);
            Assert.NotNull(muzzle.Find("battery/paoguan"));
            Assert.True(errors.Count == 0, string.Join("\n", errors));
        }
        finally { StopServer(srv); }
    }

    // The laser fish (type 33), caught, gives the laser battery (24); its one shot, aimed at a fish,
    // stands in front of the gun for a moment and takes the fish in its line (c94), which pay; at its
    // end the reward dialog shows those coins and the battery comes back.
    [Fact]
    public void TheLaserFishGivesTheLaserWhoseBeamTakesTheFishInItsLine()
    {
        server::GameServer.Server srv = StartServer();
        try
        {
            EnterRoom("player1");
            Catch(f => f.Type == 33, () => gameInfo.getInstance().CurrentSpecialBatteryType == 24, "the laser battery");
            // the beam stands at once
            Until(() => TapAt(f => true, 1e6f) && bulletManager.Instance.IsSuperWeaponFiring, "the laser's shot");
            Until(() => gameInfo.getInstance().CurrentSpecialBatteryType == -1, "the laser's end", 30);
            Assert.True(bulletManager.Instance.superWeaponCoin > 0);
            Assert.Equal(bulletManager.Instance.superWeaponCoin.ToString(), Text("UI Root/Camera/BombRewardUI/Label_RewardCount"));
            Assert.NotNull(bulletManager.Instance.Muzzles[bulletManager.Instance.OwnDeskIndex].Find("battery/paoguan"));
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
        server::GameServer.Server srv = StartServer(3);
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
            int stake = gameInfo.getInstance().UserGameInfo.GunValue;
            byte own = bulletManager.Instance.OwnDeskIndex;
            Catch(f => f.PropType == 6, () => bulletManager.Instance.mSeatGetLiZiPao == own, "the lizi cannon");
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

    // The drill fish caught while the lizi cannon is up: the lizi cannon ends (LIZIWEAPON 1) and the drill battery
    // takes its place for its shot; at the drill's end the battery held before both comes back and taps fire
    // plain shots.
    [Fact]
    public void TheDrillCaughtWithTheLiziCannonTakesItsPlaceAndHandsBackThePlainBattery()
    {
        server::GameServer.Server srv = StartServer();
        try
        {
            EnterRoom("player1");
            byte own = bulletManager.Instance.OwnDeskIndex;
            Catch(f => f.PropType == 6, () => bulletManager.Instance.mSeatGetLiZiPao == own, "the lizi cannon");
            // the lizi cannon ends at the drill fish's catch, its battery follows
            Catch(f => f.Type == 32, () => bulletManager.Instance.mSeatGetLiZiPao == -1, "the drill fish's catch");
            Until(() => gameInfo.getInstance().CurrentSpecialBatteryType == 23, "the drill battery", 3);
            Transform muzzle = bulletManager.Instance.Muzzles[own];
            Assert.Equal(-1, bulletManager.Instance.mSeatGetLiZiPao);
            Assert.NotNull(muzzle.Find("battery/paotong"));

            // the drill flies at 180
            Until(() => TapAt(f => true, 180) && bulletManager.Instance.IsSuperWeaponFiring, "the drill's shot");
            Until(() => gameInfo.getInstance().CurrentSpecialBatteryType == -1, "the drill's end", 30);
            Assert.NotNull(muzzle.Find("battery/paoguan"));
            int shots = bulletManager.Instance.BulletId;
            Until(() => { Do("click UI Root/Camera/backCollider 390 600"); return bulletManager.Instance.BulletId > shots; }, "a plain shot");
            Assert.Contains(bulletManager.Instance._allBulletTransforms, b => b.name == "bullet");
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
}
