/*
 * Passes server address changes between the game and the Android host activity. ChangeCenterIP and
 * ChangeWorkIP call the same-named Java methods on the current Unity activity through JNI. The two
 * callbacks receive a "host,port" string back and start the matching NetMgr connection with it.
 */
using System;
using UnityEngine;
using MileZa.Net;

/// <summary>
/// 专门管服务器IP变更
/// </summary>
public class IPChangeMgr : Singleton<IPChangeMgr> {

    public void ChangeCenterIP(string strIP, int iPort)
    {
        string exception = null;

        // Any exception from the JNI call is caught here, for example when no Android player class
        // is available. The method then returns without effect instead of throwing.
        try
        {
            AndroidJavaClass player = new AndroidJavaClass("com.unity3d.player.UnityPlayer");
            AndroidJavaObject activity = player.GetStatic<AndroidJavaObject>("currentActivity");
            activity.Call("ChangeCenterIP", strIP, iPort);
        }
        catch (UnityException e)
        {
            exception += e.StackTrace;
        }
        catch (Exception e) 
        {
            exception += e.StackTrace;
        }
    }

    public void ChangeWorkIP(string strIP, int iPort)
    {
        string exception = null;

        try
        {
            AndroidJavaClass player = new AndroidJavaClass("com.unity3d.player.UnityPlayer");
            AndroidJavaObject activity = player.GetStatic<AndroidJavaObject>("currentActivity");
            activity.Call("ChangeWorkIP", strIP, iPort);
        }
        catch (UnityException e)
        {
            exception += e.StackTrace;
        }
        catch (Exception e)
        {
            exception += e.StackTrace;
        }
    }

    public void ChangeCenterIPCallback(string strParam, string strUdid)
    {
        // strParam must have the form "host,port"; for example, "host,8000" gives host "host" and
        // port 8000. A missing comma throws IndexOutOfRangeException, and a non-numeric port makes
        // int.Parse throw FormatException.
        string[] arr = strParam.Split(',');

        string strIP = arr[0];
        int iPort = int.Parse(arr[1]);

        NetMgr.GetSingletonPtr().StartNetToCenter(strIP, iPort, strUdid);
    }

    public void ChangeWorkIPCallback(string strParam, string strUdid)
    {
        // Uses the same format as the center callback, but starts the work connection.
        string[] arr = strParam.Split(',');

        string strIP = arr[0];
        int iPort = int.Parse(arr[1]);

        NetMgr.GetSingletonPtr().StartNetToWork(strIP, iPort, strUdid);
    }
}
