/*
 * Holds the app's startup switches as a Unity ScriptableObject asset. A single shared instance is
 * reached through the static appConfig property, which stays null until some code assigns it.
 * ToString renders the switches, the web address and the preload list for logging.
 */
using System.Collections.Generic;

public class AppConfig : UnityEngine.ScriptableObject
{
    static private AppConfig s_appConfig = null;
    /// <summary>
    /// Plain get/set over s_appConfig with no lazy creation, so readers must run after the
    /// assignment.
    /// </summary>
    static public AppConfig appConfig
    {
        get
        {
            return s_appConfig;
        }
        set
        {
            s_appConfig = value;
        }
    }

    public bool isPlugin = false;
    public bool luaBundleMode = false;      //是否采用AssetBundle模式
    public string webUrl = "http://127.0.0.1/";

    public override string ToString()
    {
        var sb = new System.Text.StringBuilder();
        sb.AppendLine(string.Format("isPlugin{0} LuaBundleMode:{1} UpdateMode:{2} WebUrl:{3}",
            isPlugin, luaBundleMode, updateMode, webUrl));

        sb.Append("Preload Dll Libraries:");
        for (var i = 0; i < preloadDllLibraries.Count; i++)
        {
            sb.Append(" " + preloadDllLibraries[i]);
        }
        // Ends the preload line, which may be only the prefix when the list is empty.
        sb.AppendLine(string.Empty);
        return sb.ToString();
    }
    public bool updateMode = false;        //是否使用资源更新模式
    /// <summary>
    /// Not serialized, so the list is never stored in the asset and starts empty on every load
    /// until runtime code fills it.
    /// </summary>
    [System.NonSerialized]
    public List<string> preloadDllLibraries = new List<string>(); //需要预加载的动态链接库辅助lua模块，例如：LuaSQLite3
    public string[] cacheFonts = new [] { "FZCYJT" };//字体资源静态加载，如果动态加载可能造成镖旗（渲染不出最新字库）问题。
}
