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
    public void QuotedCellKeepsItsCommas()
    {
        ItemCsv items = new ItemCsv("Item");
        Assert.Equal("bag,room", items.m_dicItem[41].m_showPosition);
        Assert.Equal("Bronze bomb", items.GetItemName(41));
    }
}
