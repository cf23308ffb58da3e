/*
 * Exposes Spine's EventData type to Lua through the ToLua binding. Register declares the class and
 * binds each Lua-visible name to one of the static callbacks below. When Lua calls one of these,
 * it passes a raw state pointer. The callback reads its arguments from the Lua stack, reads or
 * writes the EventData, and returns how many values it pushed back. Name has only a getter, so it
 * is read-only from Lua, while the other six fields can be read and written.
 */
using LuaInterface;
using Spine;
using System;
using UnityEngine;

public class Spine_EventDataWrap
{
	public Spine_EventDataWrap()
	{
	}

	/// <summary>
	/// Binds the wrapped type to Lua. Every RegFunction and RegVar call must sit between BeginClass
	/// and EndClass so that it lands on this class's table.
	/// </summary>
	public static void Register(LuaState L)
	{
		L.BeginClass(typeof(EventData), typeof(object), null);
		L.RegFunction("ToString", new LuaCSFunction(ToString));
		// Lua code creates instances with EventData.New(name), which is routed to the constructor
		// callback below.
		L.RegFunction("New", new LuaCSFunction(_CreateSpine_EventData));
		// Installs the __tostring metamethod, so Lua's tostring(obj) works as well as
		// obj:ToString().
		L.RegFunction("__tostring", new LuaCSFunction(ToLua.op_ToString));
		// A null setter leaves Name read-only from Lua; assigning to it from Lua is not routed to
		// any callback here.
		L.RegVar("Name", new LuaCSFunction(get_Name), null);
		L.RegVar("Int", new LuaCSFunction(get_Int), new LuaCSFunction(set_Int));
		L.RegVar("Float", new LuaCSFunction(get_Float), new LuaCSFunction(set_Float));
		L.RegVar("String", new LuaCSFunction(get_String), new LuaCSFunction(set_String));
		L.RegVar("AudioPath", new LuaCSFunction(get_AudioPath), new LuaCSFunction(set_AudioPath));
		L.RegVar("Volume", new LuaCSFunction(get_Volume), new LuaCSFunction(set_Volume));
		L.RegVar("Balance", new LuaCSFunction(get_Balance), new LuaCSFunction(set_Balance));
		L.EndClass();
	}

	/// <summary>
	/// The attribute lets ahead-of-time compiled builds call this static method from native Lua
	/// code; every callback in the class carries it.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int _CreateSpine_EventData(IntPtr L)
	{
		try
		{
			int num = LuaDLL.lua_gettop(L);
			// Only exactly one argument is accepted: New("hit") succeeds, while New() or New("a",
			// "b") falls through to the throw below.
			if (num == 1)
			{
				string name = ToLua.CheckString(L, 1);
				EventData obj = new EventData(name);
				ToLua.PushObject(L, obj);
				// Returning 1 tells Lua that one value, the new object, was pushed as the result.
				return 1;
			}

			return LuaDLL.luaL_throw(L, "invalid arguments to ctor method: Spine.EventData.New");
		}
		catch(Exception e)
		{
			// Turns any managed exception into a Lua error, so it never unwinds into the native
			// Lua runtime.
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int ToString(IntPtr L)
	{
		try
		{
			// The receiver is the only argument, so Lua calls this as obj:ToString() with no extra
			// parameters.
			ToLua.CheckArgsCount(L, 1);
			EventData obj = (EventData)ToLua.CheckObject<EventData>(L, 1);
			string str = obj.ToString();
			LuaDLL.lua_pushstring(L, str);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_Name(IntPtr L)
	{
		// Declared outside the try block so the catch can hand whatever was read to
		// toluaL_exception, along with the nil-index message.
		object obj = null;
		try
		{
			// ToObject does no type check; a receiver that is not an EventData fails at the cast
			// below, a nil one fails when the property is read, and both cases land in the catch.
			obj = ToLua.ToObject(L, 1);
			EventData _this = (EventData)obj;
			string name = _this.Name;
			LuaDLL.lua_pushstring(L, name);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, obj, "attempt to index Name on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_Int(IntPtr L)
	{
		object obj = null;
		try
		{
			obj = ToLua.ToObject(L, 1);
			EventData _this = (EventData)obj;
			int num = _this.Int;
			LuaDLL.lua_pushinteger(L, num);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, obj, "attempt to index Int on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_Float(IntPtr L)
	{
		object obj = null;
		try
		{
			obj = ToLua.ToObject(L, 1);
			EventData _this = (EventData)obj;
			float num = _this.Float;
			// The float is widened to double because that is the type lua_pushnumber takes.
			LuaDLL.lua_pushnumber(L, (double)num);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, obj, "attempt to index Float on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_String(IntPtr L)
	{
		object obj = null;
		try
		{
			obj = ToLua.ToObject(L, 1);
			EventData _this = (EventData)obj;
			string @string = _this.String;
			LuaDLL.lua_pushstring(L, @string);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, obj, "attempt to index String on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_AudioPath(IntPtr L)
	{
		object obj = null;
		try
		{
			obj = ToLua.ToObject(L, 1);
			EventData _this = (EventData)obj;
			string audioPath = _this.AudioPath;
			LuaDLL.lua_pushstring(L, audioPath);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, obj, "attempt to index AudioPath on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_Volume(IntPtr L)
	{
		object obj = null;
		try
		{
			obj = ToLua.ToObject(L, 1);
			EventData _this = (EventData)obj;
			float volume = _this.Volume;
			LuaDLL.lua_pushnumber(L, (double)volume);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, obj, "attempt to index Volume on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_Balance(IntPtr L)
	{
		object obj = null;
		try
		{
			obj = ToLua.ToObject(L, 1);
			EventData _this = (EventData)obj;
			float balance = _this.Balance;
			LuaDLL.lua_pushnumber(L, (double)balance);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, obj, "attempt to index Balance on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_Int(IntPtr L)
	{
		object obj = null;
		try
		{
			obj = ToLua.ToObject(L, 1);
			EventData _this = (EventData)obj;
			// luaL_checknumber yields a double, and the cast truncates toward zero: 3.7 becomes 3
			// and -3.7 becomes -3.
			int num = (int)LuaDLL.luaL_checknumber(L, 2);
			_this.Int = num;
			// Setters push nothing, so they return 0 results.
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, obj, "attempt to index Int on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_Float(IntPtr L)
	{
		object obj = null;
		try
		{
			obj = ToLua.ToObject(L, 1);
			EventData _this = (EventData)obj;
			// The double from Lua is narrowed to float, so digits beyond float precision are
			// dropped before storing.
			float num = (float)LuaDLL.luaL_checknumber(L, 2);
			_this.Float = num;
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, obj, "attempt to index Float on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_String(IntPtr L)
	{
		object obj = null;
		try
		{
			obj = ToLua.ToObject(L, 1);
			EventData _this = (EventData)obj;
			// The new value is argument 2; argument 1 is the object being assigned to.
			string @string = ToLua.CheckString(L, 2);
			_this.String = @string;
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, obj, "attempt to index String on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_AudioPath(IntPtr L)
	{
		object obj = null;
		try
		{
			obj = ToLua.ToObject(L, 1);
			EventData _this = (EventData)obj;
			string audioPath = ToLua.CheckString(L, 2);
			_this.AudioPath = audioPath;
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, obj, "attempt to index AudioPath on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_Volume(IntPtr L)
	{
		object obj = null;
		try
		{
			obj = ToLua.ToObject(L, 1);
			EventData _this = (EventData)obj;
			float volume = (float)LuaDLL.luaL_checknumber(L, 2);
			_this.Volume = volume;
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, obj, "attempt to index Volume on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_Balance(IntPtr L)
	{
		object obj = null;
		try
		{
			obj = ToLua.ToObject(L, 1);
			EventData _this = (EventData)obj;
			// Like the other float setters, this stores the number as given, with no range check
			// in this callback.
			float balance = (float)LuaDLL.luaL_checknumber(L, 2);
			_this.Balance = balance;
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, obj, "attempt to index Balance on a nil value");
		}
	}
}
