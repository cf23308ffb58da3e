/*
 * Exposes AssetBundleLoadItem to Lua through tolua: a parameterless constructor plus getter and
 * setter callbacks for three fields. Register builds the Lua class table and binds each static
 * callback to a name. Lua then calls a callback with the object at stack index 1 and, for setters,
 * the new value at index 2. Each callback catches managed exceptions and hands them to
 * toluaL_exception, turning them into Lua errors.
 */
using System;
using LuaFramework;
using LuaInterface;
using UnityEngine;

public class LuaFramework_AssetBundleLoadItemWrap
{
	/// <summary>
	/// The attribute marks the static method as a native callback so Lua can invoke it on
	/// ahead-of-time compiled platforms.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int _CreateLuaFramework_AssetBundleLoadItem(IntPtr L)
	{
		try
		{
			int num = LuaDLL.lua_gettop(L);
			// Only a call with zero arguments creates an object; any argument count above zero
			// raises the invalid-arguments Lua error.
			if (num == 0)
			{
				AssetBundleLoadItem obj = new AssetBundleLoadItem();
				ToLua.PushObject(L, obj);
				// The return value is the number of results left on the Lua stack, here the one
				// pushed object.
				return 1;
			}

			return LuaDLL.luaL_throw(L, "invalid arguments to ctor method: LuaFramework.AssetBundleLoadItem.New");
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, null);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_assetPath(IntPtr L)
	{
		object obj = null;
		try
		{
			obj = ToLua.ToObject(L, 1);
			// If index 1 holds nil, obj is null and reading the field throws, so the catch reports
			// the nil-index message.
			AssetBundleLoadItem assetBundleLoadItem = (AssetBundleLoadItem) obj;
			string assetPath = assetBundleLoadItem.assetPath;
			LuaDLL.lua_pushstring(L, assetPath);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, obj, "attempt to index assetPath on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_assetName(IntPtr L)
	{
		object obj = null;
		try
		{
			obj = ToLua.ToObject(L, 1);
			AssetBundleLoadItem assetBundleLoadItem = (AssetBundleLoadItem) obj;
			string assetName = assetBundleLoadItem.assetName;
			LuaDLL.lua_pushstring(L, assetName);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, obj, "attempt to index assetName on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_lfunCB(IntPtr L)
	{
		object obj = null;
		try
		{
			obj = ToLua.ToObject(L, 1);
			AssetBundleLoadItem assetBundleLoadItem = (AssetBundleLoadItem) obj;
			LuaFunction lfunCB = assetBundleLoadItem.lfunCB;
			ToLua.Push(L, lfunCB);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, obj, "attempt to index lfunCB on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_assetPath(IntPtr L)
	{
		object obj = null;
		try
		{
			obj = ToLua.ToObject(L, 1);
			AssetBundleLoadItem assetBundleLoadItem = (AssetBundleLoadItem) obj;
			string assetPath = ToLua.CheckString(L, 2);
			assetBundleLoadItem.assetPath = assetPath;
			// Setters push nothing, so they return zero results.
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, obj, "attempt to index assetPath on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_assetName(IntPtr L)
	{
		object obj = null;
		try
		{
			obj = ToLua.ToObject(L, 1);
			AssetBundleLoadItem assetBundleLoadItem = (AssetBundleLoadItem) obj;
			string assetName = ToLua.CheckString(L, 2);
			assetBundleLoadItem.assetName = assetName;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, obj, "attempt to index assetName on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_lfunCB(IntPtr L)
	{
		object obj = null;
		try
		{
			obj = ToLua.ToObject(L, 1);
			AssetBundleLoadItem assetBundleLoadItem = (AssetBundleLoadItem) obj;
			LuaFunction lfunCB = ToLua.CheckLuaFunction(L, 2);
			assetBundleLoadItem.lfunCB = lfunCB;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, obj, "attempt to index lfunCB on a nil value");
		}
	}

	public static void Register(LuaState L)
	{
		L.BeginClass(typeof(AssetBundleLoadItem), typeof(object));
		L.RegFunction("New", _CreateLuaFramework_AssetBundleLoadItem);
		// Maps Lua tostring() on an instance to tolua's op_ToString.
		L.RegFunction("__tostring", ToLua.op_ToString);
		L.RegVar("assetPath", get_assetPath, set_assetPath);
		L.RegVar("assetName", get_assetName, set_assetName);
		L.RegVar("lfunCB", get_lfunCB, set_lfunCB);
		// EndClass closes the BeginClass above; the functions and variables registered between the
		// two calls belong to this class.
		L.EndClass();
	}
}
