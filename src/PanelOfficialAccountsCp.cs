/*
 * Copies text to the Android clipboard through JNI, or opens a web page instead for certain client
 * source types. Java handles for UnityPlayer, the current activity and its context are cached in
 * static fields, filled lazily by Start or by ToAndroidClipBoard, whichever runs first. The text
 * waits in a static field because the copy itself runs later on the Android UI thread via
 * runOnUiThread.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.EventSystems;

//主页公众号，复制文本
public class PanelOfficialAccountsCp : MonoBehaviour {

    //安卓系统层也可以调用，但是他们是分开的，需要先把字符串保存着
    static string s_CopyString;
    private static AndroidJavaObject currentActivity;
    private static AndroidJavaClass UnityPlayer;
    private static AndroidJavaObject context;

    //unity层可以调用的接口
    public static void CopyString(string str)
    {
        ToAndroidClipBoard(str);
    }

    //点击回调
    public void CopyToClipBoard()
    {
        // The four listed source types open a URL; any other value, including null, falls through
        // to the clipboard branch.
        if (LocalDataMgr.CLIENT_SRC_TYPE == "a76" ||
            LocalDataMgr.CLIENT_SRC_TYPE == "a77" ||
            LocalDataMgr.CLIENT_SRC_TYPE == "a78" ||
            LocalDataMgr.CLIENT_SRC_TYPE == "a79")
        {
            Application.OpenURL("https://www.gamehall.example/tg/gw/by/");
        }
        else
        {
            ToAndroidClipBoard("示例大厅");
        }
      
        
    }

	// Use this for initialization
	void Start () {
        // The null check means the handles load once per process and are shared by every instance.
        if (Application.platform == RuntimePlatform.Android && UnityPlayer == null)
        {
            UnityPlayer = new AndroidJavaClass("com.unity3d.player.UnityPlayer");
            currentActivity = UnityPlayer.GetStatic<AndroidJavaObject>("currentActivity");
            context = currentActivity.Call<AndroidJavaObject>("getApplicationContext");
        }
    }

    //unity层可以调用的接口
    public static void ToAndroidClipBoard(string s)
    {
        if (Application.platform == RuntimePlatform.Android && UnityPlayer == null)
        {
            UnityPlayer = new AndroidJavaClass("com.unity3d.player.UnityPlayer");
            currentActivity = UnityPlayer.GetStatic<AndroidJavaObject>("currentActivity");
            context = currentActivity.Call<AndroidJavaObject>("getApplicationContext");
        }

        if (Application.platform == RuntimePlatform.Android)
        {
            // Each call overwrites this, so if a second copy is requested before the first runs on
            // the UI thread, both runs copy the newer text.
            s_CopyString = s;
            currentActivity.Call("runOnUiThread", new AndroidJavaRunnable(toClipBoardOnUiThread));
        }
    }

    private static void toClipBoardOnUiThread()
    {
        AndroidJavaClass AndroidContent = new AndroidJavaClass("android.content.Context");
        AndroidJavaObject CLIPBOARD_SERVICE = AndroidContent.GetStatic<AndroidJavaObject>("CLIPBOARD_SERVICE");
        AndroidJavaObject clipboardManager = currentActivity.Call<AndroidJavaObject>("getSystemService", CLIPBOARD_SERVICE);


        AndroidJavaClass AndroidClipData = new AndroidJavaClass("android.content.ClipData");
        // The first argument is the clip's label; the second is the text placed on the clipboard.
        AndroidJavaObject AndroidClipDataNewPlainText = AndroidClipData.CallStatic<AndroidJavaObject>("newPlainText", "deltaBit", s_CopyString);
        clipboardManager.Call("setPrimaryClip", AndroidClipDataNewPlainText);
    }
}
