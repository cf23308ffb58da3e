using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Security.Cryptography;
using System.Security.Cryptography.X509Certificates;
using LuaFramework;
using LuaInterface;
using UnityEngine;
using Xunit;
using static TestSupport;

public class LuaTests
{
    // The start as the first scene runs it; GameManager starts Lua on its first frame.
    static LuaManager StartGame()
    {
        PlayerLoop.Reset();
        NewMain();
        PlayerLoop.RunFrame();
        PlayerLoop.RunFrame();
        return AppFacade.Instance.GetManager<LuaManager>(ManagerName.Lua);
    }

    static object[] RunLua(LuaManager luaMgr, string chunk)
    {
        string file = Path.Combine(Path.GetTempPath(), "luatest_" + Guid.NewGuid().ToString("N") + ".lua");
        File.WriteAllText(file, chunk);
        try { return luaMgr.DoFile(file); }
        finally { File.Delete(file); }
    }

    [Fact]
    public void StartBindsWrapsAndRunsEntryScript()
    {
        LuaManager luaMgr = StartGame();
        // Main.lua loaded the modules: Util.CallMethod reaches one
        Assert.Equal(true, LuaFramework.Util.CallMethod("NetMesageHandler", "HasHanlder", "HasHanlder")[0]);
        Assert.Equal(false, LuaFramework.Util.CallMethod("NetMesageHandler", "HasHanlder", "NoSuchHandler")[0]);
        object[] r = RunLua(luaMgr, "return type(System.Int32.Parse), type(TideFishInfo.New), " +
            "type(System.Security.Cryptography.X509Certificates.X509Certificate2.New), type(UIInput.InputType.IntToEnum), UIInput.InputType.Password");
        Assert.Equal(new object[] { "function", "function", "function", "function", (int)UIInput.InputType.Password }, r);
    }

    [Fact]
    public void LuaCreatesAndCallsWrappedObjects()
    {
        LuaManager luaMgr = StartGame();
        using (RSA rsa = RSA.Create(1024))
        {
            X509Certificate2 cert = new CertificateRequest("CN=lua-test", rsa, HashAlgorithmName.SHA256, RSASignaturePadding.Pkcs1)
                .CreateSelfSigned(DateTimeOffset.Now.AddDays(-1), DateTimeOffset.Now.AddDays(1));
            net.CFish fish = new net.CFish();
            fish.id = 5;
            fish.num = 2;
            LuaFunction f = (LuaFunction)RunLua(luaMgr,
                "return function(fish, cert) local tide = TideFishInfo.New(fish) " +
                "local copy = System.Security.Cryptography.X509Certificates.X509Certificate2.New(cert.RawData) " +
                "return tide, tide:GetNextID(), tide:GetNextID(), tide:GetNextID(), tide.FishInfo == fish, " +
                "System.Int32.Parse('41') + 1, copy.Thumbprint, cert.Subject end")[0];
            object[] r = f.Call(fish, cert);
            Assert.Same(fish, ((TideFishInfo)r[0]).FishInfo);
            Assert.Equal(new object[] { 5, 6, -1, true, 42, cert.Thumbprint, "CN=lua-test" }, r[1..]);
        }
        // the room's shot as Lua sends it (Fish3DData:SendShootFish): the bullets that LitJsonMapper wrote come back
        // as object[] and go to NetMgr.SendShootFish as CBall[]; AMFSerialize and NetStateHandle from Lua too
        TcpListener server = new TcpListener(IPAddress.Loopback, 0);
        server.Start();
        MileZa.Net.NetMgr netMgr = new MileZa.Net.NetMgr();
        try
        {
            netMgr.StartNetToWork("127.0.0.1", ((IPEndPoint)server.LocalEndpoint).Port, "udid");
            using (Socket peer = server.AcceptSocket())
            {
                while (!netMgr.GetNetConnect()) System.Threading.Thread.Sleep(2);
                net.CBall[] balls = { new net.CBall { id = 7, type = 2 }, new net.CBall { id = 8, type = 2 } };
                string json = MileZa.Net.LitJsonMapper.ToJson(new System.Collections.Hashtable { { "k", "c3" }, { "v", balls } });
                object[] r = ((LuaFunction)RunLua(luaMgr,
                    "return function(net, json) local amf = MileZa.Net.AMFSerialize " +
                    "local sent = net:SendShootFish(20, MileZa.Net.LitJsonMapper.ToObj(json):get_Item('v'), 1) " +
                    "local back = amf.byteToObj(amf.EncryptString(json)) " +
                    "local h = NetStateHandle.New() h.HasNetDown = true h:handleNet(0) " +
                    "return sent, back:get_Item('k'), back:get_Item('v')[0], h.HasConnectService, h.HasNetDown end")[0]).Call(netMgr, json);
                Assert.Equal(new object[] { true, "c3", true, false }, new object[] { r[0], r[1], r[3], r[4] });
                Assert.Equal(7, ((net.CBall)r[2]).id);
                // what reached the server: a length-framed AMF body, "c3" with the value, the bullets, the lock
                byte[] head = new byte[4], body;
                peer.Receive(head);
                body = new byte[head[0] << 24 | head[1] << 16 | head[2] << 8 | head[3]];
                for (int got = 0; got < body.Length; ) got += peer.Receive(body, got, body.Length - got, SocketFlags.None);
                Dictionary<string, object> msg = (Dictionary<string, object>)MileZa.Net.AMFSerialize.byteToObj(body);
                object[] args = (object[])msg["v"];
                Assert.Equal(new object[] { "c3", 20, 1 }, new object[] { msg["k"], args[0], args[2] });
                Assert.Equal(new[] { 7, 8 }, Array.ConvertAll((net.CBall[])args[1], b => b.id));
            }
        }
        finally
        {
            netMgr.StopNet();
            server.Stop();
        }
        // an engine object that was destroyed reaches Lua as nil, as it equals null in C#
        GameObject gone = new GameObject("gone");
        UnityEngine.Object.DestroyImmediate(gone);
        Assert.Equal(true, ((LuaFunction)RunLua(luaMgr, "return function(o) return o == nil end")[0]).Call(gone)[0]);
        // a member reached by reflection from inside a coroutine (its own Lua stack)
        Assert.Equal(new Vector3(1, 2, 3), RunLua(luaMgr, "return coroutine.wrap(function() coroutine.yield(UnityEngine.Vector3.New(1, 2, 3)) end)()")[0]);
    }

    [Fact]
    public void CSharpExceptionBecomesLuaError()
    {
        LuaManager luaMgr = StartGame();
        object[] r = RunLua(luaMgr, "local ok, e = pcall(System.Int32.Parse, 'not a number') " +
            "local ok2, e2 = pcall(TideFishInfo.New) return ok, e, ok2, e2");
        Assert.Equal(false, r[0]);
        Assert.Contains("format", ((string)r[1]).ToLower());
        Assert.Equal(false, r[2]);
        Assert.Contains("invalid arguments to ctor method: TideFishInfo.New", (string)r[3]);
        LuaException ex = Assert.Throws<LuaException>(() => RunLua(luaMgr, "System.Int32.CompareTo(1)"));
        Assert.Contains("invalid arguments to method: System.Int32.CompareTo", ex.Message);
        Assert.Equal(7, RunLua(luaMgr, "return 3 + 4")[0]);
    }
}
