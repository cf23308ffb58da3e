extern alias server;
// Tests of the fishing room: from the
// lobby into a room against the server stand-in, a click on the background fires, the bullet hits a
// fish, the server's fish-dead reply removes it and adds the coins; the stake steps; aiming and held
// fire, the warehouse, props, the online award, double mode and the bankruptcy aid; the tutorial.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Threading;
using UnityEngine;
using Xunit;
using static TestSupport;

public class RoomTests
{
    static void Leave(server::GameServer.Server srv)
    {
        StopServer(srv);
    }

    const string Coins = "UI Root/gameScene/area0/userInfo/coinCount", Sea = "UI Root/Camera/backCollider";

    // the turn from a screen point (or the sea's x-z plane) toward another, counterclockwise from up the screen
    static float Aim(float dx, float dy) { return -Mathf.Atan2(dx, dy) * Mathf.Rad2Deg; }

    // how far the own barrel is turned off an aim, in degrees
    static float Off(bulletManager bullets, float aim)
    {
        float d = Math.Abs(bullets.Muzzles[0].localEulerAngles.z - aim) % 360;
        return Math.Min(d, 360 - d);
    }
    static gameInfo Info { get { return gameInfo.getInstance(); } }

    // A click on the background fires (c3, the cost leaves the seat's coins at once); the bullet flies
    // until it hits a fish, the hit goes to the server, and its fish-dead reply removes the fish and
    // adds the coins on screen.
    [Fact]
    public void AClickOnTheRoomFiresAndAHitFishDiesForCoins()
    {
        server::GameServer.Server srv = StartServer();
        try
        {
            EnterRoom();
            Until(() => fishManager.Instance.fishTable.Count > 0, "the server's fish");
            const string coins = Coins;
            long start = long.Parse(Text(coins));
            int stake = Info.UserGameInfo.GunValue;
            int shots = 0;
            HashSet<int> seen = new HashSet<int>();
            DateTime end = DateTime.Now.AddSeconds(20);
            // the fish-dead reply sets the player's coins at once; the seat's label counts up to them
            while (gameInfo.getInstance().UserSelf.CoinCount <= start - shots * stake)
            {
                Assert.True(DateTime.Now < end, "no fish died");
                if (bulletManager.Instance._bulletTransforms.Count == 0)
                {
                    seen.UnionWith(fishManager.Instance.fishTable.Keys);
                    // straight up the screen from the gun, across the fish's paths
                    Do("click " + Sea + " 390 600");
                    if (bulletManager.Instance.BulletId > shots)
                    {
                        shots++;
                        // the cost leaves the seat's coins at once (unless a catch came in that frame)
                        if (gameInfo.getInstance().UserSelf.CoinCount <= start - shots * stake)
                            Assert.Equal(start - shots * stake, long.Parse(Text(coins)));
                    }
                }
                seen.UnionWith(fishManager.Instance.fishTable.Keys);
                PlayerLoop.RunFrame();
                Thread.Sleep(2);
            }
            Assert.True(shots > 0);
            Assert.Contains(seen, id => !fishManager.Instance.fishTable.ContainsKey(id));
            Until(() => Text(coins) == gameInfo.getInstance().UserSelf.CoinCount.ToString(), "the coins on screen");
            Assert.True(long.Parse(Text(coins)) > start - shots * stake);
        }
        finally { Leave(srv); }
    }

    // The stake starts at the first of the list 5, 10, 50... and steps through it up to what the
    // cannon's level allows (level 0: 10); a step past that keeps the stake and opens the warehouse
    // with the level-up dialog; down never goes below 5, and the next shot costs the stake.
    [Fact]
    public void TheStakeStepsUpAndDownTheListAndTheShotCostsIt()
    {
        server::GameServer.Server srv = StartServer();
        try
        {
            EnterRoom();
            const string stake = "UI Root/gameScene/area0/muzzle/gunValue";
            Assert.Equal("5", Text(stake));
            Do("click UI Root/gameScene/area0/addGun");
            Assert.Equal("10", Text(stake));
            Assert.Null(PlayerLoop.FindActive("UI Root/Camera/wareHouseDialogUI"));
            Do("click UI Root/gameScene/area0/addGun");
            Assert.Equal("10", Text(stake));
            Assert.NotNull(PlayerLoop.FindActive("UI Root/Camera/wareHouseDialogUI/dialogPanel/levelUpDialog/rightPanel/Sprite_shengjibt"));
            Do("click UI Root/gameScene/area0/subGun");
            Do("click UI Root/gameScene/area0/subGun");
            Assert.Equal("5", Text(stake));
            Assert.Equal(5, gameInfo.getInstance().UserGameInfo.GunValue);

            long coins = long.Parse(Text(Coins));
            Do("click " + Sea);
            Assert.Equal(coins - 5, long.Parse(Text(Coins)));
        }
        finally { Leave(srv); }
    }

    // The header's start button opens GuideDialogUI; entering loads the guide scene, whose table
    // highlights one thing at a time under a mask that takes the taps off it (the lock tapped before
    // its step does nothing), and a tap on it goes on to the next step; past the last step a
    // tap on the sea fires at the locked fish, its catch pays the guide's 10 coins and brings the exit,
    // which ends the tutorial (c56) back in the lobby.
    [Fact]
    public void TheTutorialStartsFromTheDialogAndItsStepsAdvance()
    {
        server::GameServer.Server srv = StartServer();
        try
        {
            EnterRoom("player1", "Enter");
            GuideDataMgr guide = Singleton<GuideDataMgr>.Instance;
            Until(() => gameInfo.getInstance().CurrentState == gameConfig.GameState.OnGuide && guide.nowIndex == 1, "the guide scene");
            string[] taps = { "area0/muzzle", "Menu/buttonBar/arrow", "prop/attribute0", "prop/attribute1", "prop/attribute3" };
            for (int i = 0; i < taps.Length; i++)
            {
                PlayerLoop.RunFrames(3);
                // the mask takes a tap off the highlighted object: the lock under it stays off
                Do("click UIGame2/Camera/prop/attribute2");
                Assert.Equal(0, gameInfo.getInstance().CurrentProp & (int)gameConfig.prop.LOCK);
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

            const string coins = "UIGame2/Camera/area0/userInfo/coinCount", exit = "UIGame2/GuidePanel/ExitButton";
            long start = long.Parse(Text(coins));
            Assert.Null(PlayerLoop.FindActive(exit));
            // a point of the sea with no fish under it
            Until(() => { Do("click UIGame2/Camera/backCollider 640 600"); return Text(coins) == (start + 10).ToString(); }, "a catch", 20);
            Until(() => PlayerLoop.FindActive(exit) != null, "the exit");
            Do("click " + exit);
            Until(() => gameInfo.getInstance().HaveNORDETIAGuideAward == 1 && PlayerLoop.FindActive("UI Root/Camera/PersonalInfoUI") != null, "the lobby");
        }
        finally { Leave(srv); }
    }

    // A tap at a point of the sea turns the barrel toward it (the angle from the muzzle's screen
    // point) and the bullet flies that way; a second tap before the gun's next shot is due fires
    // nothing. With a fish locked (prop slot 2), a finger held on the sea fires at the gun's rate at it.
    [Fact]
    public void ATapAimsTheShotAndAHeldFingerFiresAtTheLockedFish()
    {
        server::GameServer.Server srv = StartServer();
        try
        {
            EnterRoom();
            bulletManager bullets = bulletManager.Instance;
            Camera ui = PlayerLoop.FindActive("UI Root/Camera").GetComponent<Camera>(), sea = Camera.main;
            Vector3 gun = ui.WorldToScreenPoint(bullets.Muzzles[0].position);
            Do("click " + Sea + " 900 500");
            float aim = Aim(900 - gun.x, 500 - gun.y);
            Assert.InRange(Off(bullets, aim), 0, 0.1);
            Assert.Equal(1, bullets.BulletId);
            // the bullet leaves the muzzle's point on the sea toward the tapped point
            Vector3 from = sea.ScreenToWorldPoint(new Vector3(gun.x, gun.y, 4)), to = sea.ScreenToWorldPoint(new Vector3(900, 500, 4));
            Vector3 flown = bullets._allBulletTransforms[0].position - from;
            Assert.Equal(Aim(to.x - from.x, to.z - from.z), Aim(flown.x, flown.z), 1);
            Do("click " + Sea + " 900 500");
            Assert.Equal(1, bullets.BulletId);

            // the lock takes the fish of the highest odds on screen: tapped while that one swims in front of the gun
            Until(() =>
            {
                fishObject first = fishManager.Instance.findLockNeedFish(-2);
                Vector3 at = first == null ? Vector3.zero : sea.WorldToScreenPoint(first.GetComponent<Collider>().bounds.center);
                return at.y > gun.y + 200 && at.y < 620 && at.x > 100 && at.x < 1180;
            }, "a fish to lock in front of the gun", 30);
            Do("click UI Root/gameScene/prop/attribute2");
            Until(() => bullets.LockFishId[0] > -1, "a locked fish");
            int shots = bullets.BulletId;
            // a finger above the fish's paths
            Do("press " + Sea + " 300 700");
            Until(() => bullets.BulletId > shots, "a shot of the held finger");
            // that shot goes at the locked fish (which swam on for a frame), not at the finger
            Vector3 fish = sea.WorldToScreenPoint(fishManager.Instance.fishTable[bullets.LockFishId[0]].GetComponent<Collider>().bounds.center);
            Assert.InRange(Off(bullets, Aim(fish.x - gun.x, fish.y - gun.y)), 0, 10);
            Do("wait 0.7");
            Do("release");
            Assert.InRange(bullets.BulletId - shots, 2, 4);

            // on equal odds the lock puts a big-number fish behind the others, wherever it stands
            List<fishObject> even = new List<fishObject>();
            for (int i = 0; i < 4; i++)
            {
                even.Add(new GameObject("even" + i).AddComponent<fishObject>());
                even[i].init(20000 + i, 10, 1, null, i == 0 ? (int)FishType.bignumFish : 0);
            }
            even.Sort(new fishManager.FishCompare());
            Assert.NotEqual((int)FishType.bignumFish, even[0].PropType);
            Assert.Equal((int)FishType.bignumFish, even[3].PropType);
            even.ForEach(f => UnityEngine.Object.Destroy(f.gameObject));
        }
        finally { Leave(srv); }
    }

    // The menu's warehouse button opens the warehouse: a cannon is bought for its price in diamonds
    // (c8), switched to (c10) and upgraded for its level's cost (c9, its reward in coins); a cannon
    // dearer than the diamonds left is refused and the diamond shop opens.
    [Fact]
    public void TheWarehouseBuysSwitchesToAndUpgradesACannonForDiamonds()
    {
        server::GameServer.Server srv = StartServer();
        try
        {
            EnterRoom();
            const string ware = "UI Root/Camera/wareHouseDialogUI/";
            HawkResource tables = Singleton<HawkResource>.Instance;
            int diamonds = Info.UserSelf.DiamondCount, price = tables.GetWeaponPrice(2);
            Do("click UI Root/gameScene/Menu/buttonBar/wareHouseButton");
            Do("click " + ware + "frame/Grid/item2/buttonBg");
            Do("click " + ware + "dialogPanel/purchaseDialog/Button_ok");
            Until(() => Info.WeaponInfo.ContainsKey(2) && Info.UserSelf.DiamondCount == diamonds - price, "the cannon bought");

            Do("click " + ware + "frame/Grid/item2");
            Assert.Equal(2, Info.CurrentBatteryType);
            Assert.Equal(2, bulletManager.Instance.GetWeaponType(0));

            WeaponFocusStruct level1 = tables.LoadWeaponFocus(tables.GetWeaponInfo(2).LevelOffset + 1);
            long coins = Info.UserSelf.CoinCount;
            Do("click " + ware + "frame/Grid/item2/buttonBg");
            Do("click " + ware + "dialogPanel/levelUpDialog/rightPanel/Sprite_shengjibt");
            Until(() => Info.WeaponInfo[2].Level == 1 && Info.UserSelf.DiamondCount == diamonds - price - level1.cost, "the upgrade");
            Until(() => Info.UserSelf.CoinCount == coins + level1.reward, "the upgrade's coins");

            Assert.True(Info.UserSelf.DiamondCount < tables.GetWeaponPrice(3));
            Do("click " + ware + "frame/Grid/item3/buttonBg");
            Do("click " + ware + "dialogPanel/purchaseDialog/Button_ok");
            Until(() => PlayerLoop.FindActive("UI Root/Camera/Panel_Shop") != null, "the diamond shop");
            Assert.False(Info.WeaponInfo.ContainsKey(3));
            Assert.Equal(diamonds - price - level1.cost, Info.UserSelf.DiamondCount);
        }
        finally { Leave(srv); }
    }

    // A prop in stock is used (c13) and the stock shown drops; a prop out of stock is bought at the
    // room's price (slot 3: 2 diamonds, c14) and runs for the duration the weapon focus table gives
    // its slot, bought once (a second tap at once is not heard).
    [Fact]
    public void APropInStockIsUsedAndOneOutOfStockIsBoughtAtItsPriceForItsDuration()
    {
        server::GameServer.Server srv = StartServer();
        try
        {
            EnterRoom();
            const string props = "UI Root/gameScene/prop/";
            int stock = Info.UserSelf.PropAmount[0], diamonds = Info.UserSelf.DiamondCount;
            Assert.True(stock > 0);
            Do("click " + props + "attribute0");
            Until(() => Text(props + "attributeAmount0") == (stock - 1).ToString(), "the stock used");
            Assert.NotEqual(0, Info.CurrentProp & 1);

            Assert.Equal(0, Info.UserSelf.PropAmount[3]);
            Do("wait 0.5");
            Do("click " + props + "attribute3");
            Do("click " + props + "attribute3");
            Until(() => (Info.CurrentProp & 8) != 0, "the prop bought");
            Do("wait 1");
            Assert.Equal(diamonds - 2, Info.UserSelf.DiamondCount);
            float duration = Singleton<HawkResource>.Instance.LoadWeaponFocus(0).exp;
            Assert.InRange(PlayerLoop.FindActive(props + "progress3").GetComponent<UISprite>().fillAmount, 1 - 1.5f / duration, 1 - 0.9f / duration);
        }
        finally { Leave(srv); }
    }

    // The login brings the online award: the room's award button counts down to it, is off until then
    // (a tap takes nothing), and once due a tap takes its coins (c32) and the next one counts down.
    [Fact]
    public void TheOnlineAwardCountsDownAndPaysWhenDueNotBefore()
    {
        server::GameServer.Server srv = StartServer();
        try
        {
            EnterRoom();
            const string award = "UI Root/gameScene/awardButton";
            Assert.Equal("100", Text(award + "/awardAmount"));
            int left = Info.getOnlineAwardTimeLeft();
            Assert.InRange(left, 1, 10);
            PlayerLoop.RunFrame();
            Assert.Equal(Global.Instance.getTimeFormat(Info.getOnlineAwardTimeLeft()), Text(award + "/awardTime"));
            long coins = Info.UserSelf.CoinCount;
            Do("click " + award);
            Do("wait 0.5");
            Assert.Equal(coins, Info.UserSelf.CoinCount);

            Until(() => Text(award + "/awardTime") == Util.LoadStringCsvFromDict(1556), "the award due", 15);
            Do("click " + award);
            Until(() => Info.UserSelf.CoinCount == coins + 100, "the award paid");
            Assert.Equal("200", Text(award + "/awardAmount"));
            Assert.InRange(Info.getOnlineAwardTimeLeft(), 55, 60);
        }
        finally { Leave(srv); }
    }

    // Double mode (the explode-rate button): locked, its tip unlocks it for diamonds (c60); then its
    // tip turns it on (c59) and a shot costs twice the stake; a tap turns it off and the shot costs
    // the stake again.
    [Fact]
    public void DoubleModeIsUnlockedForDiamondsAndTurnedOnAndOff()
    {
        server::GameServer.Server srv = StartServer();
        try
        {
            EnterRoom();
            const string button = "UI Root/gameScene/area0/doubleBtn", ok = "UI Root/Camera/TipDialogUI/ok";
            int diamonds = Info.UserSelf.DiamondCount, stake = Info.UserGameInfo.GunValue;
            Do("click " + button);
            Do("click " + ok);
            // the stand-in server's price is 50 diamonds
            Until(() => Info.UserSelf.IsUnlockDouble == 1 && Info.UserSelf.DiamondCount == diamonds - 50, "double mode unlocked");
            Do("click " + button);
            Do("click " + ok);
            Until(() => Info.UserGameInfo.IsOpenDouble == 1, "double mode on");
            long coins = long.Parse(Text(Coins));
            Do("click " + Sea);
            Assert.Equal(coins - 2 * stake, long.Parse(Text(Coins)));

            Do("click " + button);
            Until(() => Info.UserGameInfo.IsOpenDouble == 0, "double mode off");
            Do("wait 0.5");
            coins = long.Parse(Text(Coins));
            Do("click " + Sea);
            Assert.Equal(coins - stake, long.Parse(Text(Coins)));
        }
        finally { Leave(srv); }
    }

    // Below 5 coins (all but 4 of the coins go to the bank in the lobby) the room shows the bankruptcy
    // aid with its 15 s countdown; a tap before it ends takes nothing, after it the aid pays (c88).
    [Fact]
    public void TheBankruptcyAidPaysAfterItsCountdown()
    {
        server::GameServer.Server srv = StartServer();
        try
        {
            EnterRoom("player1", "Skip", () =>
            {
                // all but 4 of player1's 100,000 coins go to the bank
                const string F = "UI Root/Camera/FortuneCenterUI/MainContent/Sprite_ContentFortune/";
                Do("click UI Root/Camera/MainMenuUI/Menu_Column/Button_bank");
                Until(() => PlayerLoop.FindActive(F + "Input_AccessCoinInput") != null, "the bank");
                Do("type " + F + "Input_AccessCoinInput 99996");
                Do("click " + F + "Button_Storage");
                Until(() => gameInfo.getInstance().UserSelf.CoinCount < 5, "the coins banked");
                Do("click UI Root/Camera/FortuneCenterUI/Button_Close");
            });
            const string aid = "UI Root/gameScene/area0/GoBrokePanel/GoBroke/";
            long coins = Info.UserSelf.CoinCount;
            Assert.NotNull(PlayerLoop.FindActive(aid + "GoBrokeBgSprite/GoBrokeLabel"));
            Do("click " + aid + "GoBrokeButton");
            Do("wait 0.5");
            Assert.Equal(coins, Info.UserSelf.CoinCount);

            Do("wait 15");
            Assert.Null(PlayerLoop.FindActive(aid + "GoBrokeBgSprite"));
            Do("click " + aid + "GoBrokeButton");
            Until(() => Info.UserSelf.CoinCount == coins + 1000, "the aid");
        }
        finally { Leave(srv); }
    }
}
