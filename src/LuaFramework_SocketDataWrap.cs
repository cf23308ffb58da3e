/*
 * Exposes LuaFramework.SocketData to Lua through ToLua. Register declares the class with a
 * constructor, a tostring hook and two read/write fields. Each callback reads its arguments from
 * the Lua stack and pushes any result. Getters and setters take the instance at stack index 1, and
 * setters take the new value at index 2. Exceptions inside a callback are turned into Lua errors
 * by toluaL_exception.
 */
using System;
using LuaInterface;

public class LuaFramework_SocketDataWrap
{
	public static void Register(LuaState L)
	{
		// The registrations sit between BeginClass and EndClass, which open and close the class
		// table.
		L.BeginClass(typeof(LuaFramework.SocketData), null, null);
		L.RegFunction("New", _CreateLuaFramework_SocketData);
		L.RegFunction("__tostring", ToLua.op_ToString);
		L.RegVar("convertByteBuffer", get_convertByteBuffer, set_convertByteBuffer);
		L.RegVar("length", get_length, set_length);
		L.EndClass();
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int _CreateLuaFramework_SocketData(IntPtr L)
	{
		try
		{
			// The constructor is chosen by argument count. Two arguments (buffer, length) build a
			// full instance, and zero arguments push the default value. Any other count, for
			// example one, raises a Lua error.
			int num = LuaDLL.lua_gettop(L);
			if (num == 2)
			{
				LuaFramework.ConvertByteBuffer convertByteBuffer = (LuaFramework.ConvertByteBuffer)ToLua.CheckObject<LuaFramework.ConvertByteBuffer>(L, 1);
				// luaL_checknumber returns a double, and the cast truncates toward zero, so 3.9
				// becomes 3.
				int defaultLenght = (int)LuaDLL.luaL_checknumber(L, 2);
				LuaFramework.SocketData o = new LuaFramework.SocketData(convertByteBuffer, defaultLenght);
				ToLua.PushValue(L, o);
				return 1;
			}
			if (num == 0)
			{
				ToLua.PushValue(L, default(LuaFramework.SocketData));
				return 1;
			}
			return LuaDLL.luaL_throw(L, "invalid arguments to ctor method: LuaFramework.SocketData.New");
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_convertByteBuffer(IntPtr L)
	{
		object obj = null;
		try
		{
			obj = ToLua.ToObject(L, 1);
			LuaFramework.SocketData socketData = (LuaFramework.SocketData)obj;
			LuaFramework.ConvertByteBuffer convertByteBuffer = socketData.convertByteBuffer;
			ToLua.PushObject(L, convertByteBuffer);
			return 1;
		}
		catch (Exception e)
		{
			// Passing obj lets the handler report the nil-index message when index 1 held no
			// instance.
			return LuaDLL.toluaL_exception(L, e, obj, "attempt to index convertByteBuffer on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_length(IntPtr L)
	{
		object obj = null;
		try
		{
			obj = ToLua.ToObject(L, 1);
			LuaFramework.SocketData socketData = (LuaFramework.SocketData)obj;
			int length = socketData.length;
			LuaDLL.lua_pushinteger(L, length);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, obj, "attempt to index length on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_convertByteBuffer(IntPtr L)
	{
		object obj = null;
		try
		{
			obj = ToLua.ToObject(L, 1);
			LuaFramework.SocketData socketData = (LuaFramework.SocketData)obj;
			LuaFramework.ConvertByteBuffer convertByteBuffer = (LuaFramework.ConvertByteBuffer)ToLua.CheckObject<LuaFramework.ConvertByteBuffer>(L, 2);
			socketData.convertByteBuffer = convertByteBuffer;
			// Writes the updated instance back into the Lua value at index 1 so that Lua sees the
			// change.
			ToLua.SetBack(L, 1, socketData);
			// Setters push no results.
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, obj, "attempt to index convertByteBuffer on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_length(IntPtr L)
	{
		object obj = null;
		try
		{
			obj = ToLua.ToObject(L, 1);
			LuaFramework.SocketData socketData = (LuaFramework.SocketData)obj;
			// The value is truncated the same way as in the constructor.
			int length = (int)LuaDLL.luaL_checknumber(L, 2);
			socketData.length = length;
			ToLua.SetBack(L, 1, socketData);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, obj, "attempt to index length on a nil value");
		}
	}
}
