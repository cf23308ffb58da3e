using System.Collections;
using MileZa.Net;
using UnityEngine;

/// <summary>
/// The first scene after the start: it reads the centre file and connects (NetMgr.StartNet), asks
/// the centre for the version and the work server (cs0: VerInfo goes to gameInfo.checkVersion,
/// GETWORKIP to netManager, which connects there), and once the work server is connected the login
/// scene follows, unless a newer version's prompt is up. While the server cannot be reached the
/// reconnecting tip shows and the connect is tried again.
/// </summary>
public class loadScene : MonoBehaviour
{
    // seconds between tries while the server cannot be reached
    const float RetrySeconds = 3f;

    void Awake()
    {
        // the sound manager plays the background music on its own object's AudioSource; it is made
        // here, with the game, and goes with the net when the game starts again (EnterToLoadSceneAsync)
        if (GameObject.Find("soundManager") == null)
        {
            GameObject go = new GameObject("soundManager");
            go.AddComponent<AudioSource>();
            DontDestroyOnLoad(go);
            go.AddComponent<soundManager>();
        }
    }

    void Start()
    {
        SceneMgr.Instance.SetUIRoot(GetComponentInChildren<UIRoot>());
        gameInfo.getInstance().CurrentState = gameConfig.GameState.OnLoad;
        Singleton<NetStateHandle>.Instance.HasConnectService = false;
        NetMgr.GetSingletonPtr().StartNet(MonoSingleton<netManager>.Instance.getUDID());
        StartCoroutine(WaitConnect(NetMgr.GetSingletonPtr().MYGFSOCKET));
    }

    IEnumerator WaitConnect(GFSocket centre)
    {
        float retryAt = Time.time + RetrySeconds;
        while (!Singleton<NetStateHandle>.Instance.HasConnectService)
        {
            // no centre file or no connection (NetStateHandle.handleNet(2) has no branch for this
            // scene): try again, as the load tip's OK does
            if (Time.time >= retryAt)
            {
                retryAt = Time.time + RetrySeconds;
                NetMgr.GetSingletonPtr().StartNet(MonoSingleton<netManager>.Instance.getUDID());
                centre = NetMgr.GetSingletonPtr().MYGFSOCKET;
            }
            yield return null;
        }
        NetMgr.GetSingletonPtr().SendGetGameServerIP(MonoSingleton<netManager>.Instance.getUDID(), gameInfo.getInstance().VerCode);
        // on GETWORKIP netManager connects to the work server, where the login goes
        while (NetMgr.GetSingletonPtr().MYGFSOCKET == centre || !NetMgr.GetSingletonPtr().GetNetConnect())
        {
            yield return null;
        }
        // a newer version on the server (gameInfo.checkVersion) holds the player here until its prompt is closed
        while (UpdateVersionUI.m_Instance != null && UpdateVersionUI.m_Instance.gameObject.activeSelf)
        {
            yield return null;
        }
        SceneMgr.Instance.EnterAsyncSceneByName(gameInfo.LoginSceneName);
    }
}
