/*
 * Lazily created singleton that holds references to four Lua tables and forwards method calls into
 * them through Util.CallTableMethod. Callers set the table fields and then call methods by name.
 * DestroyInstance clears the references and drops the instance, so the next getInstace builds a
 * fresh one with doubleState back at 0.
 */
using System;
using UnityEngine;
using LuaInterface;
using LuaFramework;

public class fishContext
{

    private int _doubleState = 0;

    public LuaTable fish3DData = null;
    public LuaTable fish3DUtil = null;
    public LuaTable fish3DPanelGame = null;
    public LuaTable fish3DScene = null;

    private static fishContext s_instace = null;
    public static fishContext getInstace()
    {
        if (s_instace == null)
        {
            s_instace = new fishContext();
        }
        return s_instace;
    }

    public static void DestroyInstance()
    {
        if (s_instace == null)
            return;
        s_instace.OnDestroy();
        s_instace = null;
    }

    public int doubleState
    {
        get { return _doubleState; }
        set { _doubleState = value; }
    }

    public void OnDestroy()
    {
        fish3DData = null;
        fish3DUtil = null;
        fish3DPanelGame = null;
        fish3DScene = null;
    }




    /* 调用LUA方法 */
    public object[] CallPanelGameMethod(string method, object[] args = null)
    {
        // With no arguments the table itself is passed, acting as Lua's self; callers passing
        // their own args must include it if the method needs it.
        if (args == null)
            args = new object[] { fish3DPanelGame };
        return Util.CallTableMethod(fish3DPanelGame, method, args);
    }

    public object[] CallFish3DDataMethod(string method, object[] args = null)
    {
        if (args == null)
            args = new object[] { fish3DData };
        return Util.CallTableMethod(fish3DData, method, args);
    }

    public object[] CallFish3DUtilMethod(string method, object[] args = null)
    {
        if (args == null)
            args = new object[] { fish3DUtil };
        return Util.CallTableMethod(fish3DUtil, method, args);
    }

    public object[] CallFish3DSceneMethod(string method, object[] args = null)
    {
        if (args == null)
            args = new object[] { fish3DScene };
        return Util.CallTableMethod(fish3DScene, method, args);
    }

    public long GetCurrentScore()
    {
        // Takes the first value returned by the Lua GetScore and converts it to long.
        var result = CallFish3DDataMethod("GetScore");
        return Convert.ToInt64(result[0]);
    }
}
