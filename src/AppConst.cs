/// <summary>
/// Constants of the module (Mudle) loading.
/// </summary>
public static class AppConst
{
    /// <summary>
    /// Suffix of every asset bundle file, as in the module scene path "&lt;mudle&gt;.unity.ab".
    /// </summary>
    public const string AssetBundleSuffix = ".ab";

    /// <summary>
    /// The base module (the lobby); its files sit in the data root instead of Mudle/&lt;name&gt;/.
    /// </summary>
    public const string MudleBase = "Base";

    /// <summary>
    /// Library modules carry no files of their own and are named with this prefix.
    /// </summary>
    public const string LibMudlePrefix = "Lib";

    public static bool IsLibMulde(string mudle)
    {
        return mudle != null && mudle.StartsWith(LibMudlePrefix);
    }
}
