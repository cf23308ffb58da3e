extern alias server;
using System;
using System.Collections;
using System.Threading;
using MileZa.Net;
using UnityEngine;
using Xunit;

// The SDK jobs: SDKManager / Panel_Shop -> the Android stand-in -> a named-object message -> the game's handler -> the server stand-in.
[Collection("engine")]
public class SdkTests
{
    // What netManager.Update does: GetOneNetRecvData until the message of that type comes.
    private static Hashtable Next(NetMgr netMgr, string type)
    {
        DateTime end = DateTime.Now.AddSeconds(5);
        while (DateTime.Now < end)
        {
            Hashtable table = null;
            if (netMgr.GetOneNetRecvData(ref table))
            {
                if (table["type"].ToString() == type)
                    return table;
            }
            else
                Thread.Sleep(5);
        }
        throw new TimeoutException("no " + type);
    }

    private static NetMgr Connect(int port)
    {
        NetMgr netMgr = NetMgr.GetSingletonPtr();
        netMgr.StartNetToCenter("127.0.0.1", port, "test-device");
        Next(netMgr, "MSGENTITY_TYPE_CONNECT");
        return netMgr;
    }

    private static AndroidJavaObject.JavaCall Called(string method)
    {
        return AndroidJavaObject.calls.Find(c => c.method == method);
    }

    [Fact]
    public void SdkLoginIsAnsweredThroughNativeInterfaceAndSignsInWithC19()
    {
        PlayerLoop.Reset();
        AndroidJavaObject.Reset();
        server::GameServer.Server srv = new server::GameServer.Server(0);
        try
        {
            NetMgr netMgr = Connect(srv.Port);
            new GameObject(AndroidJavaObject.nativeObject).AddComponent<NativeInterface>();

            // "1" is the QQ button: SdkOfficial asks the activity for a QQ sign-in.
            Singleton<SDKManager>.Instance.DoSdkLogin("1");
            Assert.Equal("currentActivity", Called("doQQLogin").className);
            Hashtable none = null;
            Assert.False(netMgr.GetOneNetRecvData(ref none));

            // The activity's answer arrives on the next frame; SDKBase.LoginCallBack sends it as c19.
            PlayerLoop.RunFrame();
            MsgEntityLogin login = (MsgEntityLogin)Next(netMgr, "MSGENTITY_TYPE_LOGIN")["obj"];
            Assert.True(login.user.id > 0);
            netMgr.StopNet();
        }
        finally
        {
            srv.Stop();
        }
    }

    [Fact]
    public void ShopPurchaseGetsItsOrderAndEndsUnpaid()
    {
        PlayerLoop.Reset();
        AndroidJavaObject.Reset();
        server::GameServer.Server srv = new server::GameServer.Server(0);
        try
        {
            NetMgr netMgr = Connect(srv.Port);
            netMgr.SendNORDETIALogin("player1", "123456");
            Next(netMgr, "MSGENTITY_TYPE_LOGIN");
            GameObject root = new GameObject("UI Root");
            new GameObject("Camera").transform.parent = root.transform;
            root.transform.Find("Camera").gameObject.AddComponent<Camera>();
            dynamic sceneMgr = Game.GetType("SceneMgr").GetProperty("Instance").GetValue(null);
            sceneMgr.SetUIRoot(root.AddComponent<UIRoot>());
            dynamic loading = Game.GetType("LoadingUI").GetProperty("Instance").GetValue(null);
            dynamic shop = new GameObject("Panel_Shop").AddComponent(Game.GetType("Panel_Shop"));

            // As ShopDataMgr.SynShopBuyMaxTest does once the server allows the purchase.
            loading.ShowLoading(10f, (dynamic)Enum.Parse(Game.GetType("LoadingTypeE"), "em_Type_Shop"));
            shop.SubmitBuy(1, 101, "coins", 6f, "", 100);
            Assert.Equal("Panel_Shop", Called("acceptOrderGoods").args[0]);
            // The pay chooser asks the panel for the order (applyOrderParams), which the panel sends as c35.
            PlayerLoop.RunFrame();
            Assert.NotNull(Next(netMgr, "MSGENTITY_TYPE_PayInfo")["obj"]);

            shop.acceptOrderParams("order-1", "params");
            Assert.Equal(new object[] { "order-1", "params" }, Called("acceptOrderParams").args);
            PlayerLoop.RunFrame();
            // Nobody paid: passOrderResult leaves the overlay to the server's word or its time-out.
            Assert.True((bool)shop.bPaying);
            Assert.True((bool)loading.IsLoading);
            netMgr.StopNet();
        }
        finally
        {
            srv.Stop();
        }
    }

    [Fact]
    public void CenterIpChangeReconnectsToTheAddressTheActivityGives()
    {
        PlayerLoop.Reset();
        AndroidJavaObject.Reset();
        server::GameServer.Server srv = new server::GameServer.Server(0);
        try
        {
            new GameObject(AndroidJavaObject.nativeObject).AddComponent<NativeInterface>();
            NetMgr netMgr = NetMgr.GetSingletonPtr();
            netMgr.StopNet();

            Singleton<IPChangeMgr>.Instance.ChangeCenterIP("127.0.0.1", srv.Port);
            Assert.Equal(new object[] { "127.0.0.1", srv.Port }, Called("ChangeCenterIP").args);
            // The activity answers "ip,port"; NativeInterface adds the device id and IPChangeMgr connects there.
            PlayerLoop.RunFrame();
            DateTime end = DateTime.Now.AddSeconds(5);
            while (!netMgr.GetNetConnect() && DateTime.Now < end)
                Thread.Sleep(5);
            Assert.True(netMgr.GetNetConnect());
            netMgr.StopNet();
        }
        finally
        {
            srv.Stop();
        }
    }
}
