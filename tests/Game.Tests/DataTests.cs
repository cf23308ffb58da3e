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
        // the weapon table is keyed by ServerIndex, and its columns are read by their header names
        WeaponInfoCsv weapons = new WeaponInfoCsv("WeaponInfo");
        Assert.Equal("4", weapons.GetFiledData(3, "LevelOffset"));
        Assert.Equal(4, weapons.Dict[3].LevelOffset);
        Assert.Equal("1:1:1", weapons.Dict[23].BatteryScale);
        Assert.Equal(string.Empty, weapons.GetFiledData(3, "NoSuchColumn"));
        Assert.Equal(string.Empty, weapons.GetFiledData(99, "LevelOffset"));
    }

    [Fact]
    public void EmptyCellReadsAsEmptyText()
    {
        CoinTurnCsv coins = new CoinTurnCsv("csv_coinTurn");
        Assert.Equal(6, coins.GetAniCount(1));
        InstructCsv help = new InstructCsv("Instruct");
        Assert.Equal(string.Empty, help.Dict[3].multiplyingPower);
        Assert.Equal(0, help.Dict[1].descrition);
    }

    [Fact]
    public void QuotedCellKeepsItsCommas()
    {
        ItemCsv items = new ItemCsv("Item");
        Assert.Equal("bag,room", items.m_dicItem[41].m_showPosition);
        Assert.Equal("Bronze bomb", items.GetItemName(41));
    }
}
