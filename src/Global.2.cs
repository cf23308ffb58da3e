using System.Collections;
using cn.sharesdk.unity3d;
using UnityEngine;

/// <summary>
/// The part of Global that reaches the net pump, the scenes and the SDKs.
/// </summary>
public partial class Global
{
    /// <summary>
    /// Seconds without a heartbeat after which the connection counts as down (see waitNextHeart).
    /// </summary>
    public static float HeartOutTime = 30f;

    /// <summary>
    /// Starts the net pump (its own object, kept over scene loads) and puts ShareSDK on this object,
    /// where SDKShare looks for it.
    /// </summary>
    partial void InitParts()
    {
        netManager net = MonoSingleton<netManager>.Instance;
        if (GetComponent<ShareSDK>() == null)
        {
            gameObject.AddComponent<ShareSDK>();
        }
        // the start's own scene has done its part: on to the load scene (centre file, connect, login);
        // its NativeInterface, where the Java side sends its callbacks, stays
        NativeInterface native = FindObjectOfType<NativeInterface>();
        if (native != null)
        {
            DontDestroyOnLoad(native.gameObject);
        }
        SceneMgr.Instance.EnterToLoadSceneByHeadMov();
    }

    /// <summary>
    /// The logged-in player's id, which the heartbeat key carries.
    /// </summary>
    public int GetCustID()
    {
        return gameInfo.getInstance().UserId;
    }

    /// <summary>
    /// Starts the game again from the load scene (after the net was stopped).
    /// </summary>
    public void ReloadGame()
    {
        SceneMgr.Instance.EnterToLoadSceneAsync();
    }

    /// <summary>
    /// Restarted on every heartbeat (NetStateHandle); when no next beat comes in time, the
    /// connection is handled as down.
    /// </summary>
    IEnumerator waitNextHeart()
    {
        yield return new WaitForSeconds(HeartOutTime);
        Singleton<NetStateHandle>.Instance.handleNet(2);
    }

    /// <summary>
    /// ShareSDK's user-info answer, handed to the SDK in use.
    /// </summary>
    public void DoGetUserInfoCallback(int reqID, ResponseState state, PlatformType type, Hashtable result)
    {
        Singleton<SDKManager>.Instance.DoGetUserInfoCallback(reqID, state, type, result);
    }
}
