extern alias server;
// Tests of the fishing room: from the
// lobby into a room against the server stand-in, a click on the background fires, the bullet hits a
// fish, the server's fish-dead reply removes it and adds the coins; the stake steps.
using System;
using System.Collections.Generic;
using System.IO;
using System.Threading;
using UnityEngine;
using Xunit;
using static TestSupport;

[Collection("engine")]
public class RoomTests
{
    // start → login as player1 → the header's start button → skip the tutorial: SendInDesk (c2) → the room
    static server::GameServer.Server EnterRoom(string choice = "Skip")
    {
        server::GameServer.Server srv = StartServer();
        // the first scene's Main, as the host makes it: its Start runs the start chain, Lua and Global.Init
        NewMain();
        LogIn("123456");
        Until(() => gameInfo.getInstance().MiddleScene != null, "the lobby");
        Do("click UI Root/Camera/PersonalInfoUI/Button_Start");
        Do("click UI Root/Camera/GuideDialogUI/" + choice);
        if (choice == "Skip")
            Until(() => gameInfo.getInstance().CurrentState == gameConfig.GameState.OnGame && gameInfo.getInstance().GameScene != null, "the room");
        return srv;
    }

    static void Leave(server::GameServer.Server srv)
    {
        StopServer(srv);
    }

    static string Text(string path) { return PlayerLoop.FindActive(path).GetComponent<UILabel>().text; }

    // A click on the background fires (c3, the cost leaves the seat's coins at once); the bullet flies
    // until it hits a fish, the hit goes to the server, and its fish-dead reply removes the fish and
    // adds the coins on screen.
    [Fact]
    public void AClickOnTheRoomFiresAndAHitFishDiesForCoins()
    {
        server::GameServer.Server srv = EnterRoom();
        try
        {
            Until(() => fishManager.Instance.fishTable.Count > 0, "the server's fish");
            const string coins = "UI Root/gameScene/area0/userInfo/coinCount";
            long start = long.Parse(Text(coins));
            int shots = 0;
            HashSet<int> seen = new HashSet<int>();
            DateTime end = DateTime.Now.AddSeconds(20);
            // the fish-dead reply sets the player's coins at once; the seat's label counts up to them
            while (gameInfo.getInstance().UserSelf.CoinCount <= start - shots)
            {
                Assert.True(DateTime.Now < end, "no fish died");
                if (bulletManager.Instance._bulletTransforms.Count == 0)
                {
                    seen.UnionWith(fishManager.Instance.fishTable.Keys);
                    Do("click UI Root/Camera/backCollider");
                    if (bulletManager.Instance.BulletId > shots)
                    {
                        shots++;
                        Assert.Equal(start - shots, long.Parse(Text(coins)));
                    }
                }
                seen.UnionWith(fishManager.Instance.fishTable.Keys);
                PlayerLoop.RunFrame();
                Thread.Sleep(2);
            }
            Assert.True(shots > 0);
            Assert.Contains(seen, id => !fishManager.Instance.fishTable.ContainsKey(id));
            Until(() => Text(coins) == gameInfo.getInstance().UserSelf.CoinCount.ToString(), "the coins on screen");
            Assert.True(long.Parse(Text(coins)) > start - shots);
        }
        finally { Leave(srv); }
    }

    // The stake steps through the list 5, 10, 50...: a stake outside it (the server's 1) steps up to 5,
    // down never goes below 5, and the next shot costs the new stake.
    [Fact]
    public void TheStakeStepsUpAndDownTheListAndTheShotCostsIt()
    {
        server::GameServer.Server srv = EnterRoom();
        try
        {
            const string stake = "UI Root/gameScene/area0/muzzle/gunValue";
            Assert.Equal("1", Text(stake));
            Do("click UI Root/gameScene/area0/addGun");
            Assert.Equal("5", Text(stake));
            Do("click UI Root/gameScene/area0/addGun");
            Assert.Equal("10", Text(stake));
            Do("click UI Root/gameScene/area0/subGun");
            Do("click UI Root/gameScene/area0/subGun");
            Assert.Equal("5", Text(stake));
            Assert.Equal(5, gameInfo.getInstance().UserGameInfo.GunValue);

            long coins = long.Parse(Text("UI Root/gameScene/area0/userInfo/coinCount"));
            // the gun fires at its rate: clicks before the next shot is due do nothing
            Until(() => { Do("click UI Root/Camera/backCollider"); return bulletManager.Instance.BulletId > 0; }, "a shot");
            Assert.Equal(coins - 5, long.Parse(Text("UI Root/gameScene/area0/userInfo/coinCount")));
        }
        finally { Leave(srv); }
    }

    // The header's start button opens GuideDialogUI; entering loads the guide scene, whose table
    // highlights one thing at a time, and a tap on it goes on to the next step.
    [Fact]
    public void TheTutorialStartsFromTheDialogAndItsStepsAdvance()
    {
        server::GameServer.Server srv = EnterRoom("Enter");
        try
        {
            GuideDataMgr guide = Singleton<GuideDataMgr>.Instance;
            Until(() => gameInfo.getInstance().CurrentState == gameConfig.GameState.OnGuide && guide.nowIndex == 1, "the guide scene");
            string[] taps = { "area0/muzzle", "Menu/buttonBar/arrow", "prop/attribute0", "prop/attribute1", "prop/attribute3" };
            for (int i = 0; i < taps.Length; i++)
            {
                PlayerLoop.RunFrames(3);
                Do("click UIGame2/Camera/" + taps[i]);
                Assert.Equal(i + 2, guide.nowIndex);
            }
            // the last step is the lock: the guide's fish come one every 3 s, and the lock picks among them
            Until(() => fishManager.Instance.fishTable.Count >= 2, "the guide's fish");
            PlayerLoop.RunFrames(3);
            Do("click UIGame2/Camera/prop/attribute2");
            Assert.NotEqual(0, gameInfo.getInstance().CurrentProp & (int)gameConfig.prop.LOCK);
            // past the fifth step, the lock brings the guide angel's tip
            Until(() => PlayerLoop.FindActive("UIGame2/GuidePanel/Angel") != null, "the angel's tip");
        }
        finally { Leave(srv); }
    }
}
