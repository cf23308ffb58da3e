/*
 * Exposes DOTween's Path class to Lua through ToLua: Register declares the class with a "New"
 * constructor and a tostring hook, and the constructor callback reads the Lua stack arguments,
 * builds a Path and pushes it back to Lua. Register has to run during class registration, before
 * any script calls Path.New.
 */
using System;
using LuaInterface;
using UnityEngine;
using DG.Tweening.Plugins.Core.PathCore;
using DG.Tweening;

public class DG_Tweening_Plugins_Core_PathCore_PathWrap
{
    public static void Register(LuaState L)
    {
        L.BeginClass(typeof(DG.Tweening.Plugins.Core.PathCore.Path), typeof(System.Object));
        L.RegFunction("New", _CreateDG_Tweening_Plugins_Core_PathCore_Path);
        L.RegFunction("__tostring", ToLua.op_ToString);
        L.EndClass();
    }

    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    static int _CreateDG_Tweening_Plugins_Core_PathCore_Path(IntPtr L)
    {
        try
        {
            // The argument count picks the overload: three values build a Path without a color,
            // and four add a nullable Color.
            int count = LuaDLL.lua_gettop(L);

            if (count == 3)
            {
                PathType arg0 = (PathType)ToLua.CheckObject(L, 1, typeof(DG.Tweening.PathType));
                Vector3[] arg1 = ToLua.CheckStructArray<Vector3>(L, 2);
                // Lua numbers arrive as doubles, and the cast truncates toward zero, so 2.9
                // becomes 2.
                int arg2 = (int)LuaDLL.luaL_checknumber(L, 3);
                DG.Tweening.Plugins.Core.PathCore.Path obj = new DG.Tweening.Plugins.Core.PathCore.Path(arg0, arg1, arg2);
                ToLua.PushObject(L, obj);
                return 1;
            }
            else if (count == 4)
            {
				DG.Tweening.PathType arg0 = (DG.Tweening.PathType)ToLua.CheckObject(L, 1, typeof(DG.Tweening.PathType));
                Vector3[] arg1 = ToLua.CheckStructArray<Vector3>(L, 2);
                int arg2 = (int)LuaDLL.luaL_checknumber(L, 3);
                Nullable<Color> arg3 = ToLua.CheckNullable<Color>(L, 4);
                DG.Tweening.Plugins.Core.PathCore.Path obj = new DG.Tweening.Plugins.Core.PathCore.Path(arg0, arg1, arg2, arg3);
                ToLua.PushObject(L, obj);
                return 1;
            }
            // Any other count, zero included, raises a Lua error.
            return LuaDLL.luaL_throw(L, "invalid arguments to ctor method: DG.Tweening.Plugins.Core.PathCore.Path.New");
        }
        catch (Exception e)
        {
            // Exceptions from argument checks or the constructor become Lua errors instead of
            // escaping the callback.
            return LuaDLL.toluaL_exception(L, e);
        }
    }
}
