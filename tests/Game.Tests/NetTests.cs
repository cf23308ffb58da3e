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
// from the start, the version prompt.
public class NetTests
{
    private const string Prompt = "loadScene/UI Root/Camera/UpdateVersionUI";

    private static string Text(string path)
    {
        GameObject go = PlayerLoop.FindActive(path);
        return go == null ? null : go.GetComponent<UILabel>().text;
    }

    // A newer version on the server (GAME_LATEST_VERSION) shows the update prompt on the load scene, which
    // waits; OK opens the download page, and only closing the prompt goes on. The same version goes on at once.
    [Theory]
    [InlineData(true)]
    [InlineData(false)]
    public void ANewerServerVersionHoldsTheLoadSceneOnTheUpdatePrompt(bool newer)
    {
        Environment.SetEnvironmentVariable("GAME_LATEST_VERSION", newer ? (gameInfo.getInstance().VerCode + 1).ToString() : null);
        server::GameServer.Server srv = StartServer();
        Environment.SetEnvironmentVariable("GAME_LATEST_VERSION", null);
        try
        {
            NewMain();
            if (newer)
            {
                Until(() => PlayerLoop.FindActive(Prompt) != null, "the update prompt");
                PlayerLoop.RunSeconds(5);
                Assert.Null(PlayerLoop.FindActive("UI Root/Camera/LoginUI"));
                Do("click " + Prompt + "/Sprite_OKBt");
                // LocalDataMgr's data root: the centre file's download line (kept from the first run that read it)
                Assert.EndsWith("/client.apk", Assert.Single(Application.openedUrls));
                Assert.NotNull(PlayerLoop.FindActive(Prompt));
                Do("click " + Prompt + "/Sprite_CloseBt");
            }
            Until(() => PlayerLoop.FindActive("UI Root/Camera/LoginUI") != null, "the login screen");
        }
        finally
        {
            StopServer(srv);
        }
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
}
