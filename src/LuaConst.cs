using UnityEngine;

/// <summary>
/// lua常量设置
/// </summary>
public static class LuaConst
{
    /// <summary>
    /// Lua代码目录
    /// </summary>
    public static string luaDir = Application.dataPath + "/LuaFramework/Lua";
   
    /// <summary>
    /// ToLua代码目录
    /// </summary>
    public static string toluaDir = Application.dataPath + "/LuaFramework/ToLua/Lua";
    /// <summary>
    /// 平台目录名
    /// </summary>
    public static string osDir = "Android";

    /// <summary>
    /// 手机设备数据目录[AssetBundle方式]；如果为android或IOS平台，则为设备可读写路径
    /// </summary>
    public static string luaResDir = string.Format("{0}/{1}/Lua", Application.persistentDataPath, osDir);

    /// <summary>
    /// mobdebug调试目录
    /// </summary>
    public static string zbsDir = luaResDir + "/mobdebug/";

    /// <summary>
    /// 是否打开Socket(tcp/udp/http)
    /// </summary>
    public static bool openLuaSocket = true;

    /// <summary>
    /// 是否打开Lua调试器
    /// </summary>
    public static bool openLuaDebugger = false;
}
