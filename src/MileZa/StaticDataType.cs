namespace MileZa
{
    /// <summary>
    /// The config tables that Lua's StaticDataMgr.GetDataValue reads, by number.
    /// </summary>
    public enum StaticDataType
    {
        LuaTableConfigFish = 1,
    }
}
