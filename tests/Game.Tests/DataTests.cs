using System;
using System.IO;
using System.Linq;
using MileZa.Net;
using UnityEngine;
using Xunit;

// The table rules the panels rest on, read through the first commit's loaders and the shipped tables.
public class DataTests
{
    [Fact]
    public void HeaderRowsAreNotData()
    {
        // rows 0-1 are the column names and their descriptions; VipCsv keys its first data row 1
        VipCsv vip = new VipCsv("Vip");
        Assert.Equal(vip.Dict.Count + 2, vip.RowCount);
        Assert.Equal(500, vip.VipPrice(1));
        Assert.False(vip.Dict.ContainsKey(0));
    }

    [Fact]
    public void CellIsFoundByIdAndColumnName()
    {
        // rows are found by column 0, columns by their header; WeaponInfoCsv keys them by ServerIndex
        WeaponInfoCsv weapons = new WeaponInfoCsv("WeaponInfo");
        Assert.Equal("24", weapons.GetFiledData(6, "ServerIndex"));
        Assert.Equal(4, weapons.Dict[3].LevelOffset);
        Assert.Equal("1:1:1", weapons.Dict[23].BatteryScale);
        Assert.Equal(string.Empty, weapons.GetFiledData(3, "NoSuchColumn"));
        Assert.Equal(string.Empty, weapons.GetFiledData(99, "LevelOffset"));
    }

    [Fact]
    public void EmptyCellReadsAsEmptyText()
    {
        // a normal cannon has no bomb size: the cell is empty and the loader reads it as 0
        WeaponInfoCsv weapons = new WeaponInfoCsv("WeaponInfo");
        Assert.Equal(string.Empty, weapons.GetFiledData(1, "BombSize"));
        Assert.Equal(0, weapons.Dict[0].BombSize);
        Assert.Equal(12, weapons.Dict[23].BombSize);
    }

    [Fact]
    public void QuotedCellKeepsItsCommas()
    {
        ItemCsv items = new ItemCsv("Item");
        Assert.Equal("bag,room", items.m_dicItem[41].m_showPosition);
        Assert.Equal("Bronze bomb", items.GetItemName(41));
    }

    static MsgEntityLogin LoginReply()
    {
        MsgEntityLogin entity = new MsgEntityLogin();
        entity.user.id = 1001;
        entity.user.nickName = "tester";
        entity.user.coin = 12345;
        entity.user.diamond = 50;
        entity.user.level = 3;
        entity.user.maxExp = 100;
        entity.isBind = 1;
        entity.jjhgameid = 77;
        // by weapon type: 0, 2 and 4 owned, 1 is no weapon of the table, 3 not owned
        entity.weaponforceinfo = new int[] { 2, 0, 1, -1, 0 };
        entity.awardCount = 1;
        entity.awards[0] = new net.CAward { id = 9, type = (int)gameConfig.AwardType.Login, param1 = 2, param2 = 1 };
        entity.daojus = new int[] { 1, 2, 3, 4 };
        return entity;
    }

    /// <summary>
    /// The login reply as netManager.parseMessage hands it on: mGameInfo.handleLogin((MsgEntityLogin)table["obj"]).
    /// </summary>
    [Fact]
    public void LoginReplyTakesTheAccountAndLeadsToTheLobby()
    {
        PlayerLoop.Reset();
        gameInfo info = gameInfo.getInstance();
        info.CurrentState = gameConfig.GameState.OnLogin;

        info.handleLogin(LoginReply());

        Assert.Equal("tester", info.UserSelf.NickName);
        Assert.Equal(12345L, info.UserSelf.CoinCount);
        Assert.Equal(1001, info.UserId);
        Assert.Equal(77, info.NORDETIAGameId);
        Assert.Equal(3, info.UserSelf.PropAmount[2]);
        Assert.Equal(new byte[] { 0, 2, 4 }, info.WeaponInfo.Keys.OrderBy(k => k).ToArray());
        Assert.Equal(2, info.WeaponInfo[(byte)0].Level);
        Assert.Equal(9, info.LoginAward.Id);
        Assert.Equal(2, info.LoginAward.LastDays);
        // the reply leads to the lobby through the loading scene
        Assert.Equal(gameConfig.GameState.OnLoadingScene, info.CurrentState);
        Assert.Equal("middleScene", LoadingScene.NEXTSCENENAME);
    }
}
