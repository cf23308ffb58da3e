/*
 * Builds the remote URLs and local file paths used when updating the hall and its game modules.
 * Most methods pick between two layouts: AppConst.MudleBase sits directly under the root, while
 * any other module sits under a "Mudle/<name>/" subfolder. Remote paths hang off
 * AppConfig.appConfig.webUrl and local ones mostly off Util.DataPath. The module name must be
 * non-null, since Equals is called on it. CreateMudleVersionInfo reuses
 * GetLocalMudleVerInfoFilePath to move the local version file aside.
 */
using UnityEngine;
using LuaFramework;
using System.IO;

public static class MudleUtil  //大厅更新处理函数
{
    //远程游戏列表版本文件路径
    public static string GetRemoteGameListVerInfoUrl()
    {
        // Takes no module, because the games version list sits at the web root.
        return AppConfig.appConfig.webUrl+"games_version.xml";
    }

    //远程游戏子模块版本文件路径
    public static string GetRemoteMudleVerInfoUrl(string mudle)
    {
        //大厅
        if (mudle.Equals(AppConst.MudleBase))
        {
            return AppConfig.appConfig.webUrl + "version.txt";
        }

        //版本号文件路径
        return AppConfig.appConfig.webUrl + "Mudle/" + mudle + "/version.txt";
    }

    //本地版本文件路径
    public static string GetLocalMudleVerInfoFilePath(string mudle)
    {
        //大厅
        if (mudle.Equals(AppConst.MudleBase))
        {
            return Util.DataPath + "version.txt";
        }
        //因为库模块是空的，所以将他的文件统一设置在Base目录下
        if (AppConst.IsLibMulde(mudle))
        {
            // A library module and the base resolve to the same file, so writing one changes what
            // the other reads.
            return Util.DataPath + "version.txt";
        }

        //游戏
        return Util.DataPath + "Mudle/" + mudle + "/version.txt";
    }

    //远程补丁包下载路径
    public static string GetRemotePatchUrl(string mudle)
    {
        //大厅
        if (mudle.Equals(AppConst.MudleBase))
        {
            // For base "X" this gives webUrl + "X_patch.zip"; a game "G" gives webUrl +
            // "Mudle/G/G_patch.zip".
            return AppConfig.appConfig.webUrl + mudle + "_patch.zip";
        }

        //补丁包路径
        return AppConfig.appConfig.webUrl + "Mudle/" + mudle + "/" + mudle + "_patch.zip";
    }

    //本地补丁包保存路径
    public static string GetLocalPathPath(string mudle)
    {
        //大厅
        if (mudle.Equals(AppConst.MudleBase))
            return Util.DataPath + mudle + "_patch.zip";

        return Util.DataPath + "Mudle/" + mudle + "/" + mudle + "_patch.zip";
    }

    //远程全量包下载路径
    public static string GetRemoteFullUrl(string mudle)
    {
        //大厅
        if (mudle.Equals(AppConst.MudleBase))
        {
            return AppConfig.appConfig.webUrl + mudle + "_full.zip";
        }

        //游戏
        return AppConfig.appConfig.webUrl + "Mudle/" + mudle + "/" + mudle + "_full.zip";
    }

    //本地全量包保存路径
    public static string GetLocalFullPath(string mudle)
    {
        //大厅
        if (mudle.Equals(AppConst.MudleBase))
            return Util.DataPath + mudle + "_full.zip";

        return Application.persistentDataPath + "/Mudle/" + mudle + "/" + mudle + "_full.zip";
    }

    /// <summary>
    /// Returns the folder that holds a game module's local version and patch files; for the base it
    /// is Util.DataPath itself.
    /// </summary>
    public static string GetLocalRootDir(string mudle)
    {
        //大厅
        if (mudle.Equals(AppConst.MudleBase))
            return Util.DataPath;

        return Util.DataPath + "Mudle/" + mudle + "/";
    }

    public static string GetFirstPath()
    {
        // Points at a full package inside the app's bundled content path, named MudleBase +
        // "Full.zip", with no underscore, unlike the downloaded "_full.zip".
        return Util.AppContentPath() + AppConst.MudleBase + "Full.zip";
    }

    public static string GetMudleScenePath(string mudle)
    {
        // For module "G" this gives Util.DataPath + "Mudle/G/Res/G.unity.ab"; the base gets no
        // special case here.
        return Util.DataPath + "Mudle/" + mudle + "/Res/" + mudle + ".unity.ab";
    }

    //创建临时版本文件信息
    public static void CreateMudleVersionInfo(string mudle)
    {
        string path = GetLocalMudleVerInfoFilePath(mudle);
        // Replace acts on every occurrence of "version.txt" in the path, which gives the sibling
        // file "version_.txt".
        string pathTmp = path.Replace("version.txt", "version_.txt");
        // File.Move throws if the destination exists, so a leftover temp copy is deleted first.
        if (File.Exists(pathTmp))
            File.Delete(pathTmp);

        // Afterward the original version file is gone; this also throws if that file does not
        // exist.
        File.Move(path, pathTmp);
    }
}
