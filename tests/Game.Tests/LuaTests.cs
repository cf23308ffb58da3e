using System;
using LuaInterface;
using Xunit;

public class LuaTests
{
    class Probe
    {
        public int n;
        public Probe Self() { return this; }
    }

    class ProbeWrap
    {
        public static void Register(LuaState L)
        {
            L.BeginClass(typeof(Probe), typeof(object));
            L.RegFunction("New", New);
            L.RegFunction("Fail", Fail);
            L.RegVar("n", get_n, set_n);
            L.EndClass();
        }

        static int New(IntPtr L) { ToLua.PushObject(L, new Probe()); return 1; }

        static int Fail(IntPtr L)
        {
            try { throw new InvalidOperationException("boom from C#"); }
            catch (Exception e) { return LuaDLL.toluaL_exception(L, e); }
        }

        static int get_n(IntPtr L) { LuaDLL.lua_pushinteger(L, ((Probe)ToLua.ToObject(L, 1)).n); return 1; }

        static int set_n(IntPtr L)
        {
            Probe p = (Probe)ToLua.ToObject(L, 1);
            p.n = (int)LuaDLL.luaL_checknumber(L, 2);
            return 0;
        }
    }

    [Fact]
    public void CoreRoundTrip()
    {
        using (LuaState L = new LuaState())
        {
            L.BeginModule(null);
            ProbeWrap.Register(L);
            L.EndModule();
            object[] r = L.DoString("local p = LuaTests.Probe.New() p.n = 41 p.n = p.n + 1 return p, p.n, p == p:Self(), pcall(p.Fail, p)");
            Assert.Equal(42, ((Probe)r[0]).n);
            Assert.Equal(42, r[1]);
            Assert.Equal(true, r[2]);
            Assert.Equal(false, r[3]);
            Assert.Contains("boom from C#", (string)r[4]);
            r = L.DoString("local ok, e = pcall(function() local p = LuaTests.Probe.New() p.n = 'x' end) return ok, e");
            Assert.Equal(false, r[0]);
            Assert.Contains("number expected", (string)r[1]);
        }
    }
}
