using System;
using System.IO;
using System.Linq;
using MileZa.Net;
using UnityEngine;
using Xunit;

// The table rules the panels rest on, read through the loaders and the shipped tables.
public class DataTests
{
    [Fact]
    public void QuotedCellKeepsItsCommas()
    {
        ItemCsv items = new ItemCsv("Item");
        Assert.Equal("bag,room", items.m_dicItem[41].m_showPosition);
        Assert.Equal("Bronze bomb", items.GetItemName(41));
    }

    // The weapon table's fire rate (shots a second) reads the same where the decimal mark is a comma.
    [Fact]
    public void FireRateReadsAlikeInACommaLocale()
    {
        System.Globalization.CultureInfo was = System.Globalization.CultureInfo.CurrentCulture;
        System.Globalization.CultureInfo.CurrentCulture = new System.Globalization.CultureInfo("de-DE");
        try { Assert.Equal(3.3f, new WeaponInfoCsv("WeaponInfo").Dict[0].fireRate); }
        finally { System.Globalization.CultureInfo.CurrentCulture = was; }
    }
}
