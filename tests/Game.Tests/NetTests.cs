extern alias server;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using System.Threading;
using Xunit;

// The network job: NetMgr -> GFSocket -> server stand-in -> GFSocket -> MessageControl, read as netManager.Update reads it.
// NetMgr, GFSocket and MessageControl are reached by name: until they build (Game.csproj NotYetBuilt) these tests fail saying so.
public class NetTests
{
    private static readonly Assembly Game = typeof(MileZa.Net.LitJsonMapper).Assembly;

    private static Type Built(string name)
    {
        Type t = Game.GetType(name);
        Assert.True(t != null, name + " is not built yet (Game.csproj NotYetBuilt)");
        return t;
    }

    // What netManager.Update does: GetOneNetRecvData until the message of that type comes.
    private static Hashtable Next(dynamic netMgr, string type)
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

    private static dynamic Connect(int port)
    {
        dynamic netMgr = Activator.CreateInstance(Built("MileZa.Net.NetMgr"));
        Built("MileZa.Net.GFSocket");
        netMgr.StartNet("test-device", "127.0.0.1", port);
        dynamic connect = Next(netMgr, "MSGENTITY_TYPE_CONNECT")["obj"];
        Assert.Equal(0, (int)connect.result);
        return netMgr;
    }

    [Fact]
    public void LoginThenMailComesBackIntoTheQueue()
    {
        server::GameServer.Server srv = new server::GameServer.Server(0);
        try
        {
            dynamic netMgr = Connect(srv.Port);
            Assert.True(netMgr.GetNetConnect());
            Assert.True(netMgr.SendNORDETIALogin("player1", "123456"));
            dynamic login = Next(netMgr, "MSGENTITY_TYPE_LOGIN")["obj"];
            Assert.Equal(10001, (int)login.user.id);

            Assert.True(netMgr.sendQueryMailData());
            Array mails = (Array)Next(netMgr, "MSGENTITY_TYPE_SynMailData")["obj"];
            Assert.Equal("net.CMsg[]", mails.GetType().FullName);
            dynamic mail = mails.GetValue(0);
            Assert.Equal(1000, ((int[][])mail.attachment)[0][1]);

            netMgr.StopNet();
            Assert.False(netMgr.GetNetConnect());
        }
        finally
        {
            srv.Stop();
        }
    }

    [Fact]
    public void WrongPasswordIsAnsweredWithTheExceptionMessage()
    {
        server::GameServer.Server srv = new server::GameServer.Server(0);
        try
        {
            dynamic netMgr = Connect(srv.Port);
            netMgr.SendNORDETIALogin("player1", "wrong");
            dynamic error = Next(netMgr, "MSGENTITY_TYPE_EXCEPTION")["obj"];
            Assert.Equal("EC_Login_1", Enum.ToObject(Built("MileZa.Net.LOCAL_ERROR_CODE"), (int)error.type).ToString());
            Hashtable none = null;
            while (netMgr.GetOneNetRecvData(ref none))
                Assert.NotEqual("MSGENTITY_TYPE_LOGIN", none["type"].ToString());
            netMgr.StopNet();
        }
        finally
        {
            srv.Stop();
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
            dynamic netMgr = Activator.CreateInstance(Built("MileZa.Net.NetMgr"));
            Built("MileZa.Net.GFSocket");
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
