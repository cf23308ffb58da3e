extern alias server;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using MileZa.Net;
using UnityEngine;
using Xunit;
using static TestSupport;

// The network jobs: NetMgr -> GFSocket -> server stand-in -> GFSocket -> MessageControl, read as netManager.Update reads it;
// from the start, the version prompt, the load scene without a server, and a lost heartbeat or server.
public class NetTests
{
    private const string Prompt = "loadScene/UI Root/Camera/UpdateVersionUI";

    // A newer version on the server (GAME_LATEST_VERSION) shows the update prompt on the load scene, which
    // waits; OK opens the download page, and only closing the prompt goes on.
    [Fact]
    public void ANewerServerVersionHoldsTheLoadSceneOnTheUpdatePrompt()
    {
        Environment.SetEnvironmentVariable("GAME_LATEST_VERSION", (gameInfo.getInstance().VerCode + 1).ToString());
        server::GameServer.Server srv = StartServer();
        Environment.SetEnvironmentVariable("GAME_LATEST_VERSION", null);
        try
        {
            NewMain();
            Until(() => PlayerLoop.FindActive(Prompt) != null, "the update prompt");
            PlayerLoop.RunSeconds(5);
            Assert.Null(PlayerLoop.FindActive("UI Root/Camera/LoginUI"));
            Do("click " + Prompt + "/Sprite_OKBt");
            // LocalDataMgr's data root: the centre file's download line (kept from the first run that read it)
            Assert.EndsWith("/client.apk", Assert.Single(Application.openedUrls));
            Assert.NotNull(PlayerLoop.FindActive(Prompt));
            Do("click " + Prompt + "/Sprite_CloseBt");
            Until(() => PlayerLoop.FindActive("UI Root/Camera/LoginUI") != null, "the login screen");
        }
        finally
        {
            StopServer(srv);
        }
    }

    // Started with the server down, the load scene shows the reconnecting tip and tries again; the server comes up: the login screen.
    [Fact]
    public void WithTheServerDownTheLoadSceneReconnectsUntilItComesUp()
    {
        TcpListener free = new TcpListener(IPAddress.Loopback, 0);
        free.Start();
        int port = ((IPEndPoint)free.LocalEndpoint).Port;
        free.Stop();
        PlayerLoop.Reset();
        Environment.SetEnvironmentVariable("GAME_MAIN_URL", "http://127.0.0.1:" + port + "/ip2.txt");
        CenterDataRoot.Clear();
        NewMain();
        Until(() => PlayerLoop.FindActive("loadScene/UI Root/Camera/NetStateTips") != null, "the reconnecting tip");
        PlayerLoop.RunSeconds(10);
        Assert.Contains("Reconnecting", Text("loadScene/UI Root/Camera/NetStateTips/Label"));

        server::GameServer.Server srv = new server::GameServer.Server(port);
        try
        {
            Until(() => PlayerLoop.FindActive("UI Root/Camera/LoginUI") != null, "the login screen");
        }
        finally
        {
            StopServer(srv);
        }
    }

    // In the lobby, no heartbeat for Global.HeartOutTime of the game's clock (waitNextHeart), or the server
    // stopped: the "connection lost" tip (1505).
    [Theory]
    [InlineData(false)]
    [InlineData(true)]
    public void ALostHeartbeatOrServerShowsTheConnectionLostTip(bool stopServer)
    {
        DateTime started = DateTime.Now;
        server::GameServer.Server srv = StartServer();
        try
        {
            NewMain();
            LogIn("123456");
            Until(() => gameInfo.getInstance().MiddleScene != null, "the lobby");
            if (stopServer)
            {
                srv.Stop();
            }
            else
            {
                // the server's first heartbeat (5 s of real time) starts the wait; the frames then run on
                // past it faster than the next beat comes
                Until(() => DateTime.Now > started.AddSeconds(5.5), "the server's first heartbeat");
                Assert.Null(PlayerLoop.FindActive("UI Root/Camera/TipDialogUI"));
                PlayerLoop.RunSeconds(Global.HeartOutTime + 1);
                Assert.True(NetMgr.GetSingletonPtr().GetNetConnect());
            }
            Until(() => PlayerLoop.FindActive("UI Root/Camera/TipDialogUI") != null, "the tip");
            Assert.Contains(Util.LoadStringCsvFromDict(1505), Text("UI Root/Camera/TipDialogUI/Label"));
        }
        finally
        {
            StopServer(srv);
        }
    }

    private static NetMgr Connect(int port)
    {
        NetMgr netMgr = new NetMgr();
        netMgr.StartNet("test-device", "127.0.0.1", port);
        Assert.Equal(0, ((MsgEntityConnect)Next(netMgr, "MSGENTITY_TYPE_CONNECT")["obj"]).result);
        return netMgr;
    }

    [Fact]
    public void FramesSplitAcrossReadsAreJoined()
    {
        TcpListener listener = new TcpListener(IPAddress.Loopback, 0);
        listener.Start();
        try
        {
            int port = ((IPEndPoint)listener.LocalEndpoint).Port;
            NetMgr netMgr = new NetMgr();
            netMgr.StartNet("test-device", "127.0.0.1", port);
            using (Socket peer = listener.AcceptSocket())
            {
                Next(netMgr, "MSGENTITY_TYPE_CONNECT");
                byte[] first = server::GameServer.Wire.Frame("SynSellItem", new object[] { 1 });
                byte[] second = server::GameServer.Wire.Frame("OnSynGetSMS", new object[] { 2 });
                List<byte> both = new List<byte>(first);
                both.AddRange(second);
                int cut = first.Length + second.Length / 2;
                // One read holds a whole frame and half of the next; the rest comes in a later read.
                peer.Send(both.GetRange(0, cut).ToArray());
                Assert.Equal(1, (int)Next(netMgr, "MSGENTITY_TYPE_SynSellItem")["result"]);
                Thread.Sleep(50);
                Hashtable early = null;
                Assert.False(netMgr.GetOneNetRecvData(ref early));
                peer.Send(both.GetRange(cut, both.Count - cut).ToArray());
                Assert.Equal(2, (int)Next(netMgr, "MSGENTITY_TYPE_SynGetSMS")["result"]);
            }
            netMgr.StopNet();
        }
        finally
        {
            listener.Stop();
        }
    }

    // The special battery's shot (c93) carries its angle as a float; sent where the decimal mark is a
    // comma, it still reaches the server as that angle.
    [Fact]
    public void AFloatArgumentReachesTheServerFromACommaLocale()
    {
        TcpListener listener = new TcpListener(IPAddress.Loopback, 0);
        listener.Start();
        try
        {
            NetMgr netMgr = new NetMgr();
            netMgr.StartNet("test-device", "127.0.0.1", ((IPEndPoint)listener.LocalEndpoint).Port);
            using (Socket peer = listener.AcceptSocket())
            {
                Next(netMgr, "MSGENTITY_TYPE_CONNECT");
                System.Globalization.CultureInfo was = System.Globalization.CultureInfo.CurrentCulture;
                System.Globalization.CultureInfo.CurrentCulture = new System.Globalization.CultureInfo("de-DE");
                try { netMgr.SendSpecialWeapon(12.5f); }
                finally { System.Globalization.CultureInfo.CurrentCulture = was; }
                byte[] buf = new byte[8192];
                List<byte> pending = new List<byte>();
                List<KeyValuePair<string, object[]>> msgs = new List<KeyValuePair<string, object[]>>();
                while (msgs.Count == 0)
                {
                    pending.AddRange(new ArraySegment<byte>(buf, 0, peer.Receive(buf)));
                    msgs = server::GameServer.Wire.Take(pending);
                }
                Assert.Equal("c93", msgs[0].Key);
                Assert.Equal(12.5f, msgs[0].Value[0]);
            }
            netMgr.StopNet();
        }
        finally
        {
            listener.Stop();
        }
    }
}
