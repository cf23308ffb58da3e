/*
 * Exposes TideFishInfo to Lua through ToLua. Register declares the class with a constructor, a
 * GetNextID method and a read-only FishInfo property. Each is backed by a callback that reads its
 * arguments from the Lua stack, calls the C# object and pushes one result. Exceptions become Lua
 * errors.
 */
using System;
using LuaInterface;

public class TideFishInfoWrap
{
	public static void Register(LuaState L)
	{
		L.BeginClass(typeof(TideFishInfo), typeof(object), null);
		L.RegFunction("GetNextID", new LuaCSFunction(GetNextID));
		L.RegFunction("New", new LuaCSFunction(_CreateTideFishInfo));
		L.RegFunction("__tostring", new LuaCSFunction(LuaInterface.ToLua.op_ToString));
		// Passing null as the setter makes FishInfo read-only from Lua.
		L.RegVar("FishInfo", new LuaCSFunction(get_FishInfo), null);
		L.EndClass();
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int _CreateTideFishInfo(IntPtr L)
	{
		try
		{
			int count = LuaDLL.lua_gettop(L);

			// Only the one-argument form (a CFish) is accepted; any other argument count raises a
			// Lua error.
			if (count == 1)
			{
				net.CFish arg0 = (net.CFish)ToLua.CheckObject<net.CFish>(L, 1);
				TideFishInfo obj = new TideFishInfo(arg0);
				ToLua.PushObject(L, obj);
				return 1;
			}

			return LuaDLL.luaL_throw(L, "invalid arguments to ctor method: TideFishInfo.New");
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int GetNextID(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 1);
			TideFishInfo obj = (TideFishInfo)ToLua.CheckObject<TideFishInfo>(L, 1);
			int o = obj.GetNextID();
			LuaDLL.lua_pushinteger(L, o);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_FishInfo(IntPtr L)
	{
		// o is declared outside the try so the catch can pass it on, letting a nil receiver report
		// the indexing message.
		object o = null;
		try
		{
			o = ToLua.ToObject(L, 1);
			TideFishInfo obj = (TideFishInfo)o;
			net.CFish ret = obj.FishInfo;
			ToLua.PushObject(L, ret);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index FishInfo on a nil value");
		}
	}
}
