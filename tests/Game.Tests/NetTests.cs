extern alias server;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using MileZa.Net;
using Xunit;
using static TestSupport;

// The network job: NetMgr -> GFSocket -> server stand-in -> GFSocket -> MessageControl, read as netManager.Update reads it.
public class NetTests
{
    private static NetMgr Connect(int port)
    {
        NetMgr netMgr = new NetMgr();
        netMgr.StartNet("test-device", "127.0.0.1", port);
        Assert.Equal(0, ((MsgEntityConnect)Next(netMgr, "MSGENTITY_TYPE_CONNECT")["obj"]).result);
        return netMgr;
    }

    [Fact]
    public void LosingTheServerIsReportedAsDisconnected()
    {
        server::GameServer.Server srv = new server::GameServer.Server(0);
        NetMgr netMgr = Connect(srv.Port);
        srv.Stop();
        // CONNECT 2 is what NetStateHandle.handleNet turns into the "connection lost" tip.
        Assert.Equal(2, ((MsgEntityConnect)Next(netMgr, "MSGENTITY_TYPE_CONNECT")["obj"]).result);
        Assert.False(netMgr.GetNetConnect());
        Assert.False(netMgr.SendNORDETIALogin("player1", "123456"));
        netMgr.StopNet();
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
