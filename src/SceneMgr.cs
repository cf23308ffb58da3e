/*
 * Process-wide scene switcher. Each Enter method sets the game state and sends any quit message.
 * It then either loads a scene directly or goes through LoadingScene, with the target stored in
 * LoadingScene.NEXTSCENENAME. It also keeps the last requested scene name, which SceneRoot uses to
 * find a same-named root object, and holds the UIRoot passed to SetUIRoot.
 */
using MileZa.Net;
using UnityEngine;

public class SceneMgr
{
    public static SceneMgr Instance
    {
        get
        {
            return SceneMgr.Soloist.instance;
        }
    }

    public GameObject SceneRoot
    {
        get
        {
            if (this._sceneRoot == null)
            {
                // Looked up by the last requested name. While no object matches, a warning is
                // logged and the search repeats on every read.
                this._sceneRoot = GameObject.Find(this.m_strLoadName);
                if (this._sceneRoot == null)
                {
                    Debug.LogWarning("can't find sceneRoot:" + this.m_strLoadName);
                }
            }
            return this._sceneRoot;
        }
    }

    public UIRoot UIRoot
    {
        get
        {
            if (this.m_UIRoot == null && this.m_UIRoot == null)
            {
                Debug.LogWarning("UIRoot == null");
            }
            return this.m_UIRoot;
        }
    }

    public void SetUIRoot(UIRoot UIRoot)
    {
        this.m_UIRoot = UIRoot;
        // An existing UICamera.currentCamera is kept; the child Camera of the given root is used
        // only when none is set.
        if (UICamera.currentCamera != null)
        {
            return;
        }
        UICamera.currentCamera = UIRoot.transform.Find("Camera").GetComponent<Camera>();
    }

    public void EnterAsyncSceneByName(string strScene)
    {
        // The target name is stored here, but EnterToScene below overwrites it with LoadingScene,
        // so SceneRoot then looks for the loading scene's root.
        this.m_strLoadName = strScene;
        LoadingScene.NEXTSCENENAME = strScene;
        gameInfo.getInstance().CurrentState = gameConfig.GameState.OnLoadingScene;
        this.EnterToScene("LoadingScene");
    }

    public void EnterToLoadSceneAsync()
    {
        Singleton<NetStateHandle>.Instance.HasNetDown = true;
        Singleton<NetStateHandle>.Instance.HasConnectService = false;
        Global.Instance.DestroyObj("netManager");
        Global.Instance.DestroyObj("soundManager");
        if (gameInfo.getInstance().TimeThread != null)
        {
            gameInfo.getInstance().TimeThread.Abort();
        }
        this.EnterAsyncSceneByName("loadScene");
    }

    public void EnterToLoginSceneAsync(GameObject obj = null, float fTime = 0f)
    {
        gameInfo.getInstance().CurrentState = gameConfig.GameState.OnLogin;
        NetMgr.GetSingletonPtr().SendQuitLogin();
        if (obj != null)
        {
            Global.Instance.DelayDeactiveObj(obj, fTime);
        }
        this.EnterAsyncSceneByName("loginScene");
    }

    public void EnterToMiddleSceneAsync(int iTableID = -1)
    {
        // The default -1 makes the call do nothing, with no quit message and no scene change.
        if (iTableID == -1)
        {
            return;
        }
        NetMgr.GetSingletonPtr().SendQuitGamescene(iTableID);
        this.EnterAsyncSceneByName("middleScene");
    }

    public void EnterToScene(string strName)
    {
        this.m_strLoadName = strName;
        Application.LoadLevel(strName);
    }

    public void EnterToLoadSceneByHeadMov()
    {
        if (gameInfo.getInstance().TimeThread != null)
        {
            gameInfo.getInstance().TimeThread.Abort();
        }
        gameInfo.getInstance().CurrentState = gameConfig.GameState.OnLoad;
        this.EnterToScene("loadScene");
    }

    public bool IsTwentyMinutes
    {
        get
        {
            return this.m_IsTwentyMinutes;
        }
        set
        {
            this.m_IsTwentyMinutes = value;
        }
    }

    private GameObject _sceneRoot;

    private string m_strLoadName = string.Empty;

    private UIRoot m_UIRoot;

    private bool m_IsTwentyMinutes;

    private class Soloist
    {
        static Soloist()
        {
        }

        /// <summary>
        /// The empty static constructor stops this field from being initialised before Soloist is
        /// first touched, so the manager is created on the first read of Instance.
        /// </summary>
        internal static readonly SceneMgr instance = new SceneMgr();
    }
}
