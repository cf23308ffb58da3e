/*
 * Exposes NetStateHandle to Lua scripts through tolua. Register builds the class table and binds
 * three methods, a constructor, string conversion and two boolean properties to the static
 * callbacks below. Each callback reads its arguments from the Lua stack, with slot 1 holding the
 * instance, then calls the matching C# member. It returns how many values it pushed. Any exception
 * is caught and turned into a Lua error instead of escaping into native code.
 */
using System;
using LuaInterface;

public class NetStateHandleWrap
{
	public static void Register(LuaState L)
	{
		// BeginClass opens the class table with Singleton<NetStateHandle> named as its base type.
		// Every RegFunction and RegVar must run before EndClass closes the table.
		L.BeginClass(typeof(NetStateHandle), typeof(Singleton<NetStateHandle>), null);
		L.RegFunction("handleNetTip", handleNetTip);
		L.RegFunction("handleNet", handleNet);
		L.RegFunction("handleException", handleException);
		L.RegFunction("New", _CreateNetStateHandle);
		L.RegFunction("__tostring", ToLua.op_ToString);
		// RegVar pairs a getter with a setter, so reading or assigning this field in Lua goes
		// through the property callbacks further down.
		L.RegVar("HasConnectService", get_HasConnectService, set_HasConnectService);
		L.RegVar("HasNetDown", get_HasNetDown, set_HasNetDown);
		L.EndClass();
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int _CreateNetStateHandle(IntPtr L)
	{
		try
		{
			int count = LuaDLL.lua_gettop(L);

			// Only a call with no arguments builds an object; NetStateHandle.New(1) reaches the
			// throw below.
			if (count == 0)
			{
				NetStateHandle obj = new NetStateHandle();
				// Returning 1 tells Lua that one value, the new object, is on the stack.
				ToLua.PushObject(L, obj);
				return 1;
			}

			return LuaDLL.luaL_throw(L, "invalid arguments to ctor method: NetStateHandle.New");
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int handleNetTip(IntPtr L)
	{
		try
		{
			// Exactly three slots are required: the instance and both enum values. Any other count
			// raises a Lua error before any cast runs.
			ToLua.CheckArgsCount(L, 3);
			NetStateHandle obj = (NetStateHandle)ToLua.CheckObject<NetStateHandle>(L, 1);
			gameConfig.NetTipType tipType = (gameConfig.NetTipType)ToLua.CheckObject(L, 2, typeof(gameConfig.NetTipType));
			NetTipTypeE tipE = (NetTipTypeE)ToLua.CheckObject(L, 3, typeof(NetTipTypeE));
			obj.handleNetTip(tipType, tipE);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int handleNet(IntPtr L)
	{
		try
		{
			int count = LuaDLL.lua_gettop(L);

			// With two arguments the Lua call left out the message, so string.Empty is passed
			// instead; obj:handleNet(5) behaves like obj:handleNet(5, "").
			if (count == 2)
			{
				NetStateHandle obj = (NetStateHandle)ToLua.CheckObject<NetStateHandle>(L, 1);
				// luaL_checknumber yields a double, and the cast truncates toward zero, so 3.9
				// becomes netID 3.
				int netID = (int)LuaDLL.luaL_checknumber(L, 2);
				obj.handleNet(netID, string.Empty);
				return 0;
			}
			else if (count == 3)
			{
				NetStateHandle obj = (NetStateHandle)ToLua.CheckObject<NetStateHandle>(L, 1);
				int netID = (int)LuaDLL.luaL_checknumber(L, 2);
				string errMsg = ToLua.CheckString(L, 3);
				obj.handleNet(netID, errMsg);
				return 0;
			}
			else
			{
				return LuaDLL.luaL_throw(L, "invalid arguments to method: NetStateHandle.handleNet");
			}
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int handleException(IntPtr L)
	{
		try
		{
			int count = LuaDLL.lua_gettop(L);

			// The same two-or-three overload rule as handleNet applies: a missing message becomes
			// string.Empty.
			if (count == 2)
			{
				NetStateHandle obj = (NetStateHandle)ToLua.CheckObject<NetStateHandle>(L, 1);
				MileZa.Net.LOCAL_ERROR_CODE errCode = (MileZa.Net.LOCAL_ERROR_CODE)ToLua.CheckObject(L, 2, typeof(MileZa.Net.LOCAL_ERROR_CODE));
				obj.handleException(errCode, string.Empty);
				return 0;
			}
			else if (count == 3)
			{
				NetStateHandle obj = (NetStateHandle)ToLua.CheckObject<NetStateHandle>(L, 1);
				MileZa.Net.LOCAL_ERROR_CODE errCode = (MileZa.Net.LOCAL_ERROR_CODE)ToLua.CheckObject(L, 2, typeof(MileZa.Net.LOCAL_ERROR_CODE));
				string exMessage = ToLua.CheckString(L, 3);
				obj.handleException(errCode, exMessage);
				return 0;
			}
			else
			{
				return LuaDLL.luaL_throw(L, "invalid arguments to method: NetStateHandle.handleException");
			}
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_HasConnectService(IntPtr L)
	{
		object o = null;

		try
		{
			// The getter casts slot 1 directly instead of checking it. A nil or wrong-typed
			// instance throws, and the catch reports it with o and the nil-index text.
			o = ToLua.ToObject(L, 1);
			NetStateHandle obj = (NetStateHandle)o;
			bool ret = obj.HasConnectService;
			LuaDLL.lua_pushboolean(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index HasConnectService on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_HasNetDown(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			NetStateHandle obj = (NetStateHandle)o;
			bool ret = obj.HasNetDown;
			LuaDLL.lua_pushboolean(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index HasNetDown on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int set_HasConnectService(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			NetStateHandle obj = (NetStateHandle)o;
			// Slot 2 holds the assigned value, because Lua passes the instance first for
			// obj.HasConnectService = v.
			bool value = LuaDLL.luaL_checkboolean(L, 2);
			obj.HasConnectService = value;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index HasConnectService on a nil value");
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int set_HasNetDown(IntPtr L)
	{
		object o = null;

		try
		{
			o = ToLua.ToObject(L, 1);
			NetStateHandle obj = (NetStateHandle)o;
			// As with HasConnectService, the new value is read from slot 2 after the instance in
			// slot 1.
			bool value = LuaDLL.luaL_checkboolean(L, 2);
			obj.HasNetDown = value;
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, o, "attempt to index HasNetDown on a nil value");
		}
	}
}
