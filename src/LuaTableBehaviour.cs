/*
 * Binds a Lua table to a Unity component. Each lifecycle callback is forwarded to the Lua function
 * of the same name, with the table as self and this component as the argument. Start also marks
 * the table inited, runs InitParam if the table has one, and notifies the Lua UIPanelManager.
 * OnDestroy notifies it again.
 */
using System.Collections;
using System.Collections.Generic;
using LuaFramework;
using LuaInterface;
using UnityEngine;

public class LuaTableBehaviour : MonoBehaviour
{
    public LuaTable luaTable;

    /// <summary>
    /// Start assumes luaTable is already assigned; unlike the callbacks below, it checks neither
    /// for null nor for a Start function.
    /// </summary>
    void Start()
    {
        Util.CallTableMethod(luaTable, "Start", luaTable, this);
        luaTable["inited"] = true;
        if (luaTable.GetLuaFunction("InitParam") != null)
        {
            Util.CallTableMethod(luaTable, "InitParam", luaTable);
        }
        Util.CallMethod("UIPanelManager", "AfterUIInit", luaTable);
    }

    private void OnEnable()
    {
        if (luaTable != null && luaTable.GetLuaFunction("OnEnable") != null)
        {
            Util.CallTableMethod(luaTable, "OnEnable", luaTable, this);
        }
    }

    void OnDisable()
    {
        if (luaTable != null && luaTable.GetLuaFunction("OnDisable") != null)
        {
            Util.CallTableMethod(luaTable, "OnDisable", luaTable, this);
        }
    }

    private void OnDestroy()
    {
        if (luaTable != null && luaTable.GetLuaFunction("OnDestroy") != null)
        {
            // inited is cleared only when the table defines OnDestroy.
            luaTable["inited"] = false;
            Util.CallTableMethod(luaTable, "OnDestroy", luaTable, this);
        }
        Util.CallMethod("UIPanelManager", "AfterUIDestroy", luaTable);
    }

    /// <summary>
    /// Overloads MonoBehaviour.StartCoroutine so that Lua can pass a function and its arguments.
    /// </summary>
    public void StartCoroutine(LuaFunction luaFunc, object[] args)
    {
        this.StartCoroutine(DoLuaCoroutine(luaFunc, args));
    }
    /// <summary>
    /// The call runs at once, up to the first yield, and the coroutine ends one frame later.
    /// </summary>
    IEnumerator DoLuaCoroutine(LuaFunction luaFunc, object[] args)
    {
        luaFunc.Call(args);
        yield return 0;
    }
}
