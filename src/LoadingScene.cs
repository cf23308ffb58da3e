using System.Collections;
using UnityEngine;

/// <summary>
/// The loading scene between two scenes (SceneMgr.EnterAsyncSceneByName): it loads NEXTSCENENAME
/// in the background and shows the progress on its load screen.
/// </summary>
public class LoadingScene : MonoBehaviour
{
    /// <summary>
    /// The scene to load next, set by SceneMgr before it loads this one.
    /// </summary>
    public static string NEXTSCENENAME = string.Empty;

    private UILoad mLoad;

    void Start()
    {
        gameInfo.getInstance().LoadScene = this;
        mLoad = GetComponentInChildren<UILoad>();
        StartCoroutine(LoadNext());
    }

    IEnumerator LoadNext()
    {
        AsyncOperation op = Application.LoadLevelAsync(NEXTSCENENAME);
        while (!op.isDone)
        {
            if (mLoad != null)
            {
                mLoad.UpdateProgress(op.progress);
            }
            yield return null;
        }
    }

    void OnDestroy()
    {
        if (gameInfo.getInstance().LoadScene == this)
        {
            gameInfo.getInstance().LoadScene = null;
        }
    }
}
