/// <summary>
/// Holds iOS build constants: a client source-type tag, the app's URL scheme, the QQ, WeChat and
/// OpenInstall keys, and the in-app product identifiers. PLIST_ADD combines the scheme and key
/// constants into an Info.plist fragment that declares the URL schemes and the OpenInstall app key.
/// </summary>
public class IosBuildInfo
{
    public const string CLIENT_SRC_TYPE = "i100";

    // 应用协议
    public const string SCHEME_STR = "com.example.gameapp";

    // qq sdk 相关
    public const string QQ_APP_ID = "YOUR_QQ_APP_ID";
    public const string QQ_APP_KEY = "YOUR_QQ_APP_KEY";  

    // 微信
    public const string WX_APP_ID = "YOUR_WX_APP_ID";
    public const string WX_APP_SECRET = "YOUR_WX_APP_SECRET";

    // openinstall 的 app keys
    public const string OPENINSTALL_KEY = "YOUR_OPENINSTALL_KEY";

    public static string PLIST_ADD
    {
        get
        {
            // The QQ id fills {0} after the tencent prefix, the WeChat id fills {1} and the scheme
            // fills {2}; {3} appears twice, so the OpenInstall key is written both as a URL scheme
            // and as the APP_KEY value. The string is rebuilt on every read.
            return string.Format(
                "<key>CFBundleURLTypes</key>\r\n" +
                "\t<array>\r\n" +
                "\t<dict>\r\n" +
                "\t\t<key>CFBundleURLSchemes</key>\r\n" +
                "\t\t<array>\r\n" +
                "\t\t\t<string>tencent{0}</string>\r\n" +
                "\t\t\t<string>{1}</string>\r\n" +
                "\t\t\t<string>{2}</string>\r\n" +
                "\t\t\t<string>{3}</string>\r\n"+
                "\t\t</array>\r\n" +
                "\t</dict>\r\n" +
                "\t</array>\r\n"+
                "\t<key>com.openinstall.APP_KEY</key>\r\n" +
                "\t<string>{3}</string>",
                QQ_APP_ID,WX_APP_ID, SCHEME_STR,OPENINSTALL_KEY
                );
        }
    }

    /// <summary>
    /// The identifiers form three prefix groups of six, four and two.
    /// </summary>
    public static string[] PRODUCT_IDENTIFIERS = new string[]
    {
        "jb_0",
        "jb_1",
        "jb_2",
        "jb_3",
        "jb_4",
        "jb_5",

        "zs_0",
        "zs_1",
        "zs_2",
        "zs_3",

        "lb_0",
        "lb_1",
    };

}
