extern alias server;
using System;
using System.Collections;
using System.Linq;
using System.Threading;
using MileZa.Net;
using UnityEngine;
using Xunit;
using static TestSupport;

// The SDK jobs: SDKManager / Panel_Shop -> the Android stand-in -> a named-object message -> the game's handler -> the server stand-in.
public class SdkTests
{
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

            // The activity's answer arrives on the next frame; SDKBase.LoginCallBack sends it as c19, and the server logs it in.
            PlayerLoop.RunFrame();
            Next(netMgr, "MSGENTITY_TYPE_LOGIN");
            netMgr.StopNet();
        }
        finally
        {
            srv.Stop();
        }
    }

    // From the lobby's shop (a coin good's icon, a gift pack's items by name): a tap on a goods sends the buy test (c53), the server's go-ahead,
    // SubmitBuy to the activity, the order (c35) it asks for, the pay info handed to the activity, and its
    // unpaid result: the payment ends (the room takes new fish again), nothing is credited and the panel stays in its paying state.
    [Fact]
    public void ShopPurchaseGetsItsOrderAndEndsUnpaid()
    {
        AndroidJavaObject.Reset();
        server::GameServer.Server srv = StartServer();
        gameInfo.getInstance().IsInPaying = false;
        // the shop's goods of an earlier test's session would pass the wait below before this shop is open
        Singleton<ShopDataMgr>.Instance.Reset();
        try
        {
            Global.Instance.Init();
            LogIn("123456");
            Until(() => gameInfo.getInstance().MiddleScene != null, "the lobby");
            long coins = gameInfo.getInstance().UserSelf.CoinCount;
            Do("click UI Root/Camera/MainMenuUI/Menu_Column/Button_Recharge");
            Until(() => Singleton<ShopDataMgr>.Instance.GetCoinGood(0) != null && !LoadingUI.Instance.IsLoading, "the shop's goods");
            string shelf = "UI Root/Camera/Panel_Shop/Sprite_CenterBg/Obj_ScrollView/";
            Assert.Equal("icon01", PlayerLoop.FindActive(shelf + "Obj_Coin/Panel/Template1/Img1/Sprite_Icon").GetComponent<UISprite>().spriteName);
            // The gift tab: a pack lists its items by their Item.csv names, count first.
            Do("click UI Root/Camera/Panel_Shop/Obj_Tabs/Toggle_Gift");
            Until(() => Singleton<ShopDataMgr>.Instance.GetGiftGood(0) != null && !LoadingUI.Instance.IsLoading, "the gift packs");
            Assert.Equal("3Bronze bomb", Text(shelf + "Obj_Gift/Panel/Template1/Img2/Sprite_Item1/Label_Name"));
            Assert.Equal("5Freeze", Text(shelf + "Obj_Gift/Panel/Template1/Img2/Sprite_Item2/Label_Name"));
            Assert.Null(PlayerLoop.FindActive(shelf + "Obj_Gift/Panel/Template1/Img2/Sprite_Item3"));
            Do("click UI Root/Camera/Panel_Shop/Obj_Tabs/Toggle_Coin");

            // A tap on the first coin goods: Panel_Shop.SendShopTestMaxBuy sends the buy test (the server's UI tag allows it).
            Do("click UI Root/Camera/Panel_Shop/Sprite_CenterBg/Obj_ScrollView/Obj_Coin/Panel/Template1/Img1");
            Until(() => Called("acceptOrderGoods") != null, "the order to the activity");
            Assert.Equal(new object[] { "Panel_Shop", 1, 101 }, Called("acceptOrderGoods").args.Take(3).ToArray());
            // The activity asks the panel for the order (applyOrderParams, c35); the pay info goes to the
            // activity's payment (acceptOrderParams: order id, "order,goods"), answered unpaid (passOrderResult "-1").
            Until(() => Called("acceptOrderParams") != null, "the order's payment");
            object[] pay = Called("acceptOrderParams").args;
            Assert.Equal(pay[0] + ",101", pay[1]);
            PlayerLoop.RunFrames(5);
            Assert.False(LoadingUI.Instance.IsLoading);
            Assert.True(Panel_Shop.Instance.bPaying);
            Assert.False(gameInfo.getInstance().IsInPaying);
            Assert.Equal(coins, gameInfo.getInstance().UserSelf.CoinCount);
        }
        finally
        {
            StopServer(srv);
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
            // the net pump that the load scene makes (NativeInterface reads the device id from it)
            new GameObject("netManager").AddComponent<netManager>();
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
