/*
 * Starts the game as the first scene does, then checks that the entry script's modules answer
 * through Util.CallMethod and that a Lua chunk sees bound C# types, constructors and enums.
 */
using System;
using System.IO;
using LuaFramework;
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
        // A Guid-based name keeps temporary chunks from colliding, and the finally deletes the
        // file even when DoFile throws.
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
        // A handler name the module does not know gives false, not an error.
        Assert.Equal(false, LuaFramework.Util.CallMethod("NetMesageHandler", "HasHanlder", "NoSuchHandler")[0]);
        object[] r = RunLua(luaMgr, "return type(System.Int32.Parse), type(TideFishInfo.New), " +
            "type(System.Security.Cryptography.X509Certificates.X509Certificate2.New), type(UIInput.InputType.IntToEnum), UIInput.InputType.Password");
        // The enum value comes back from Lua as its integer, so the expected value is cast to int.
        Assert.Equal(new object[] { "function", "function", "function", "function", (int)UIInput.InputType.Password }, r);
    }
}
