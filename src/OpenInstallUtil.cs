/*
 * Wraps the OpenInstall component so static callers can request install data, register for wakeup
 * data and report events. Init must run first, because every other call goes through the
 * openinstall field it fills. Install results go to Lua as JSON, while wakeup results are only
 * logged.
 */
using UnityEngine;
using io.openinstall.unity;
using LuaFramework;

public class OpenInstallUtil
{
    private static OpenInstall openinstall;

    //获取安装数据回调方法
    private static OpenInstall.OpenInstallDelegate pi;

    //获取唤醒数据回调方法
    private static OpenInstall.OpenInstallDelegate pj;

    public static void Init()
    {
        Debug.Log("OpenInstallUtil Init");
        // If no GameObject named "OpenInstall" exists, Find returns null and GetComponent throws.
        openinstall = GameObject.Find("OpenInstall").GetComponent<OpenInstall>();
    }

    //注册如果app被拉起时，安装数据
    public static void RegisterWakeupHandler()
    {
        openinstall.RegisterWakeupHandler(getWakeupFinish);
    }

    //获取安装数据
    public static void GetInstall(int timeOut)
    {
        Debug.Log("OpenInstallUtil GetInstall");
        openinstall.GetInstall(timeOut, getInstallFinish);
    }

    //上报事件
    public static void reportRegister()
    {
        openinstall.ReportRegister();
    }

    //上报自定事件
    public static void reportEffectPointButtonClick(string effectpoint, long val)
    {
        openinstall.ReportEffectPoint(effectpoint, val);
    }

    //获取安装数据
    public static void getInstallFinish(OpenInstallData installData)
    {
        Debug.Log("OpenInstallSample getInstallFinish : 渠道编号=" + installData.channelCode + "，自定义数据=" + installData.bindData);

        //传递参数给Lua层
        Util.CallMethod("OpenInstall", "OnGetInstallFinish", JsonUtility.ToJson(installData));
    }

    //获取唤醒数据
    public static void getWakeupFinish(OpenInstallData wakeupData)
    {
        Debug.Log("OpenInstallSample getWakeupFinish : 渠道编号=" + wakeupData.channelCode + "， 自定义数据=" + wakeupData.bindData);
    }
}
