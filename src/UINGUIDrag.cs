/*
 * Declares the shared Callback delegate types and an NGUI drag-drop item that runs the base
 * behaviour, then forwards drag start and release to optional functions in a bound Lua table.
 */
using UnityEngine;

public delegate void Callback();
public delegate void Callback<T>(T arg);
public delegate void Callback<T1, T2>(T1 arg1, T2 arg2);
public delegate void Callback<T1, T2,T3>(T1 arg1, T2 arg2,T3 arg3);
/// <summary>
/// 拖拽逻辑
/// </summary>

public class UINGUIDrag : UIDragDropItem
{
    public LuaInterface.LuaTable luaTable;

    protected override void OnDragDropStart()
    {
		base.OnDragDropStart ();
        // The Lua handler is optional; the table itself is passed as the first argument, the way a
        // method receives its own table.
        if (luaTable.GetLuaFunction("OnDragDropStart") != null)
        { 
            LuaFramework.Util.CallTableMethod(luaTable, "OnDragDropStart", luaTable);
        }
    }

    protected override void OnDragDropRelease(GameObject surface)
    {
		base.OnDragDropRelease (surface);
        if (luaTable.GetLuaFunction("OnDragDropRelease") != null)
        { 
            LuaFramework.Util.CallTableMethod(luaTable, "OnDragDropRelease", luaTable, surface);
        }
		
    }
}
