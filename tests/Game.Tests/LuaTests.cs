using System;
using System.Security.Cryptography;
using System.Security.Cryptography.X509Certificates;
using LuaInterface;
using Xunit;

public class LuaTests
{
    static LuaState NewState()
    {
        LuaState L = new LuaState();
        LuaBinder.Bind(L);
        return L;
    }

    [Fact]
    public void WrappedClassIsReachableByName()
    {
        using (LuaState L = NewState())
        {
            object[] r = L.DoString("return System.Int32.MaxValue, System.Int32.Parse('42') + 1, type(System.Security.Cryptography.X509Certificates.X509Certificate2.New)");
            Assert.Equal(int.MaxValue, r[0]);
            Assert.Equal(43, r[1]);
            Assert.Equal("function", r[2]);
        }
    }

    [Fact]
    public void CallRoundTripKeepsObjectsAndReachesBaseMembers()
    {
        using (LuaState L = NewState())
        using (RSA rsa = RSA.Create(1024))
        {
            CertificateRequest req = new CertificateRequest("CN=lua-test", rsa, HashAlgorithmName.SHA256, RSASignaturePadding.Pkcs1);
            X509Certificate2 cert = req.CreateSelfSigned(DateTimeOffset.Now.AddDays(-1), DateTimeOffset.Now.AddDays(1));
            L.DoString("function inspect(c) local copy = System.Security.Cryptography.X509Certificates.X509Certificate2.New(c.RawData) " +
                       "return c, copy.Thumbprint, c.Subject, c:GetCertHashString(), c.Version end");
            object[] r = L.GetFunction("inspect").Call(cert);
            Assert.Same(cert, r[0]);
            Assert.Equal(3, r[4]);
            Assert.Equal(cert.Thumbprint, r[1]);
            Assert.Equal("CN=lua-test", r[2]);
            Assert.Equal(cert.GetCertHashString(), r[3]);
        }
    }

    [Fact]
    public void CSharpExceptionBecomesLuaError()
    {
        using (LuaState L = NewState())
        {
            object[] r = L.DoString("local ok, e = pcall(System.Int32.Parse, 'not a number') return ok, e");
            Assert.Equal(false, r[0]);
            Assert.Contains("format", ((string)r[1]).ToLower());
            LuaException ex = Assert.Throws<LuaException>(() => L.DoString("System.Int32.CompareTo(1)"));
            Assert.Contains("invalid arguments to method: System.Int32.CompareTo", ex.Message);
            Assert.Equal(7, L.DoString("return 3 + 4")[0]);
        }
    }

    [Fact]
    public void DelegateFromLuaFunction()
    {
        using (LuaState L = NewState())
        {
            LuaFunction f = (LuaFunction)L.DoString("local n = 10 return function(x) n = n + x return n end")[0];
            Func<int, int> add = (Func<int, int>)LuaMisc.ConvertTo(f, typeof(Func<int, int>));
            Assert.Equal(15, add(5));
            Assert.Equal(17, add(2));
        }
    }
}
