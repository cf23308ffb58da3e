/*
 * Base for the Android channel SDKs. Both constructors take the current Unity activity as a Java
 * object, and the login, upload, exit and channel-info calls invoke named Java methods on it.
 * Results come back through virtual callback hooks, which are mostly empty here for subclasses to
 * fill. LoginCallBack forwards the login data to the server with loginId, while logout and account
 * switch return to the login scene. Payment requests go to the server through NetMgr, and the SDK
 * payment step itself is left abstract.
 */
using System.Collections;
using UnityEngine;

using MileZa;
using MileZa.Net;
using GameX;


public abstract class SDKBase:ISdk {
	/// <summary>
	/// Ids sent with server login and pay-info requests; the parameterless constructor leaves both
	/// at 0.
	/// </summary>
	protected int loginId = 0;
    protected int payId = 0;

    protected AndroidJavaObject jo;
	protected const string LOGIN_METHOD = "doSdkLogin";
	protected const string PAY_METHOD = "doSdkPay";
	protected const string UPLOAD_USER_INFO = "doUploadUserInfo";
	protected const string EXIT_METHOD = "doSdkExit";

    Defines.PayChannelE m_emPayChannel;

	public SDKBase ()
	{
		AndroidJavaClass jc = new AndroidJavaClass("com.unity3d.player.UnityPlayer");
		jo = jc.GetStatic<AndroidJavaObject>("currentActivity");
	}

    public SDKBase(int loginId, int payId)
    {
		this.loginId = loginId;
		this.payId = payId;
		AndroidJavaClass jc = new AndroidJavaClass("com.unity3d.player.UnityPlayer");
		jo = jc.GetStatic<AndroidJavaObject>("currentActivity");
    }

    public Defines.PayChannelE PayChannel
    {
        get { return m_emPayChannel; }
        set { m_emPayChannel = value; }
    }

    public virtual void DoSwitchAccount(string strParam)
    {

    }

    public virtual void DoSDKGaoGaoRegister()
    {
		
    }
		
    public virtual void DoPay(string strParam)
    {

    }

    public virtual void DoQuit(string strParam)
    {

    }

    public virtual void DoLogout(string strParam)
    {

    }

    public virtual void DoSDKLoginCallback(string strParam)
    {

    }

    public virtual void DoGetUserInfoCallback(int reqID, cn.sharesdk.unity3d.ResponseState state, cn.sharesdk.unity3d.PlatformType type, Hashtable result)
    {

    }

    public virtual void DoSDKSwitchAccountCallback(string strParam)
    {

    }

    public virtual void DoSDKQuitCallback(string strParam)
    {

    }

    public virtual void DoSDKLogoutCallback(string strParam)
    {

    }
	
    public abstract void DoSdkPay(SdkPayInfo payInfo);

    public virtual void DoChannelInfoCallback(string channelInfo)
    {
        
    }
    public virtual void DoSdkLogin(string info)
	{
		// The info argument is not passed on; the Java method is called with no arguments.
		jo.Call (LOGIN_METHOD);
	}

    public virtual void LoginCallBack(string info)
	{
        NetMgr.GetSingletonPtr().SendSDKLogin(info, loginId);
	}

	public virtual void DoSdkSwitchAccountCallback(string info)
	{
		SceneMgr.Instance.EnterToLoginSceneAsync(LoadingUI.Instance.gameObject, 5);
	}

	public virtual void PayToServer(int shopId, int goodsId, int channelId,string ext)
	{
        // Unlike SendGetPayInfo below, the caller supplies the channel id here instead of payId.
        NetMgr.GetSingletonPtr().SendGetPayInfo(shopId, goodsId, channelId, 0, ext);
	} 

	public void DoSdkLogout(string info)
	{
        SceneMgr.Instance.EnterToLoginSceneAsync(null, 0);
	} 

	public virtual void DoUploadUserInfo(string userInfo)
	{
		jo.Call(UPLOAD_USER_INFO, userInfo);
	}

	public virtual void DoSdkExit()
	{
		jo.Call(EXIT_METHOD);
	}

	public virtual bool IsGuestLogin(){
		return false;
	}

	public void SendGetPayInfo(int shopId, int goodsId, string ext)
	{
        NetMgr.GetSingletonPtr().SendGetPayInfo(shopId, goodsId, payId, 0, ext);
	}

	public virtual void doChannelInfo()
	{
		jo.Call("doChannelInfo");
	}

}
