/*
 * Exposes the static members of MileZa.Net.AMFSerialize to Lua through tolua. Register binds each
 * Lua name to a static callback in this class. Each callback checks the argument count and types
 * on the Lua stack, calls the matching static method, pushes any result and returns how many
 * values it pushed. Any exception thrown inside a callback becomes a Lua error through
 * toluaL_exception instead of reaching native code.
 */
using System;
using LuaInterface;

public class MileZa_Net_AMFSerializeWrap
{
	/// <summary>
	/// BeginClass and EndClass bracket the registrations, so every RegFunction and RegVar between
	/// them attaches to the AMFSerialize class table.
	/// </summary>
	public static void Register(LuaState L)
	{
		L.BeginClass(typeof(MileZa.Net.AMFSerialize), typeof(System.Object), null);
		L.RegFunction("EncryptString", new LuaCSFunction(MileZa_Net_AMFSerializeWrap.EncryptString));
		L.RegFunction("ObjToStr", new LuaCSFunction(MileZa_Net_AMFSerializeWrap.ObjToStr));
		L.RegFunction("byteToJson", new LuaCSFunction(MileZa_Net_AMFSerializeWrap.byteToJson));
		L.RegFunction("jsonToObj", new LuaCSFunction(MileZa_Net_AMFSerializeWrap.jsonToObj));
		L.RegFunction("byteToObj", new LuaCSFunction(MileZa_Net_AMFSerializeWrap.byteToObj));
		L.RegFunction("encrypt", new LuaCSFunction(MileZa_Net_AMFSerializeWrap.encrypt));
		L.RegFunction("decrypt", new LuaCSFunction(MileZa_Net_AMFSerializeWrap.decrypt));
		L.RegFunction("ReSetKey", new LuaCSFunction(MileZa_Net_AMFSerializeWrap.ReSetKey));
		L.RegFunction("GetKey", new LuaCSFunction(MileZa_Net_AMFSerializeWrap.GetKey));
		// Lua code calls New to construct an instance. The actual C# constructor is reached only
		// through this name.
		L.RegFunction("New", new LuaCSFunction(MileZa_Net_AMFSerializeWrap._CreateMileZa_Net_AMFSerialize));
		L.RegFunction("__tostring", new LuaCSFunction(ToLua.op_ToString));
		// EncryptKey is registered as a variable rather than a function. Lua reads of the field go
		// to get_EncryptKey and assignments go to set_EncryptKey.
		L.RegVar("EncryptKey", new LuaCSFunction(MileZa_Net_AMFSerializeWrap.get_EncryptKey), new LuaCSFunction(MileZa_Net_AMFSerializeWrap.set_EncryptKey));
		L.EndClass();
	}

	/// <summary>
	/// The attribute marks the method as a callback that native Lua code invokes directly. Every
	/// callback below carries it for the same reason.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	private static int _CreateMileZa_Net_AMFSerialize(IntPtr L)
	{
		int result;
		try
		{
			// lua_gettop returns the number of arguments passed. Only the zero-argument form is
			// accepted, so New() returns an instance while New(1) raises the error below.
			int num = LuaDLL.lua_gettop(L);
			if (num == 0)
			{
				MileZa.Net.AMFSerialize o = new MileZa.Net.AMFSerialize();
				ToLua.PushObject(L, o);
				result = 1;
			}
			else
			{
				result = LuaDLL.luaL_throw(L, "invalid arguments to ctor method: MileZa.Net.AMFSerialize.New");
			}
		}
		catch (Exception e)
		{
			// Converting the exception here keeps a C# failure from unwinding through the native
			// Lua call frame. Every callback follows this pattern.
			result = LuaDLL.toluaL_exception(L, e);
		}
		return result;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	private static int EncryptString(IntPtr L)
	{
		int result;
		try
		{
			// CheckArgsCount raises unless exactly one argument is given. CheckString raises if
			// that argument is not a string.
			ToLua.CheckArgsCount(L, 1);
			string str = ToLua.CheckString(L, 1);
			byte[] array = MileZa.Net.AMFSerialize.EncryptString(str);
			ToLua.Push(L, array);
			result = 1;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e);
		}
		return result;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	private static int ObjToStr(IntPtr L)
	{
		int result;
		try
		{
			ToLua.CheckArgsCount(L, 1);
			// ToVarObject accepts any Lua value without a type check, unlike the other callbacks.
			object varObject = ToLua.ToVarObject(L, 1);
			string str = MileZa.Net.AMFSerialize.ObjToStr(varObject);
			LuaDLL.lua_pushstring(L, str);
			result = 1;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e);
		}
		return result;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	private static int byteToJson(IntPtr L)
	{
		int result;
		try
		{
			ToLua.CheckArgsCount(L, 1);
			// The first argument must convert to a byte array, and a Lua string is accepted here.
			byte[] array = ToLua.CheckByteBuffer(L, 1);
			string str = MileZa.Net.AMFSerialize.byteToJson(array);
			LuaDLL.lua_pushstring(L, str);
			result = 1;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e);
		}
		return result;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	private static int jsonToObj(IntPtr L)
	{
		int result;
		try
		{
			ToLua.CheckArgsCount(L, 1);
			string str = ToLua.CheckString(L, 1);
			object obj = MileZa.Net.AMFSerialize.jsonToObj(str);
			ToLua.Push(L, obj);
			result = 1;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e);
		}
		return result;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	private static int byteToObj(IntPtr L)
	{
		int result;
		try
		{
			ToLua.CheckArgsCount(L, 1);
			byte[] array = ToLua.CheckByteBuffer(L, 1);
			object obj = MileZa.Net.AMFSerialize.byteToObj(array);
			ToLua.Push(L, obj);
			result = 1;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e);
		}
		return result;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	private static int encrypt(IntPtr L)
	{
		int result;
		try
		{
			// The argument order is bytes first, then the key string, and a string is returned.
			// decrypt has the opposite shape: it takes two strings and returns bytes.
			ToLua.CheckArgsCount(L, 2);
			byte[] vec = ToLua.CheckByteBuffer(L, 1);
			string key = ToLua.CheckString(L, 2);
			string str = MileZa.Net.AMFSerialize.encrypt(vec, key);
			LuaDLL.lua_pushstring(L, str);
			result = 1;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e);
		}
		return result;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	private static int decrypt(IntPtr L)
	{
		int result;
		try
		{
			ToLua.CheckArgsCount(L, 2);
			string str = ToLua.CheckString(L, 1);
			string txt = ToLua.CheckString(L, 2);
			byte[] array = MileZa.Net.AMFSerialize.decrypt(str, txt);
			ToLua.Push(L, array);
			result = 1;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e);
		}
		return result;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	private static int ReSetKey(IntPtr L)
	{
		int result;
		try
		{
			ToLua.CheckArgsCount(L, 1);
			// luaL_checkboolean raises if the argument is not a boolean.
			bool isFromPlayerPrefs = LuaDLL.luaL_checkboolean(L, 1);
			MileZa.Net.AMFSerialize.ReSetKey(isFromPlayerPrefs);
			// Returning 0 tells Lua nothing was pushed, so the call yields no values.
			result = 0;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e);
		}
		return result;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	private static int GetKey(IntPtr L)
	{
		int result;
		try
		{
			// The call must be made with no arguments at all.
			ToLua.CheckArgsCount(L, 0);
			string str = MileZa.Net.AMFSerialize.GetKey();
			LuaDLL.lua_pushstring(L, str);
			result = 1;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e);
		}
		return result;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	private static int get_EncryptKey(IntPtr L)
	{
		int result;
		try
		{
			// The getter does no argument check. It only pushes the current static value.
			LuaDLL.lua_pushstring(L, MileZa.Net.AMFSerialize.EncryptKey);
			result = 1;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e);
		}
		return result;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	private static int set_EncryptKey(IntPtr L)
	{
		int result;
		try
		{
			// The assigned value is read from stack slot 2. Assigning a non-string raises a Lua
			// error and leaves EncryptKey unchanged.
			string encryptKey = ToLua.CheckString(L, 2);
			MileZa.Net.AMFSerialize.EncryptKey = encryptKey;
			result = 0;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e);
		}
		return result;
	}
}
