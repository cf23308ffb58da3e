/*
 * Gives Lua access to the particle system's colour-over-lifetime module through New, string
 * conversion and two read/write properties, enabled and color. Each getter unboxes the struct from
 * stack slot 1 and pushes one value. Each setter edits an unboxed copy and then calls
 * ToLua.SetBack, so slot 1 holds the changed struct. Register has to run on the LuaState before
 * Lua code can index the class.
 */
using System;
using LuaInterface;

public class UnityEngine_ParticleSystem_ColorOverLifetimeModuleWrap
{
	public UnityEngine_ParticleSystem_ColorOverLifetimeModuleWrap()
	{
	}

	public static void Register(LuaState L)
	{
		L.BeginClass(typeof(UnityEngine.ParticleSystem.ColorOverLifetimeModule), null, null);
		L.RegFunction("New", new LuaCSFunction(_CreateUnityEngine_ParticleSystem_ColorOverLifetimeModule));
		// __tostring maps to the shared ToLua.op_ToString, the same conversion the other wrappers
		// here register.
		L.RegFunction("__tostring", new LuaCSFunction(ToLua.op_ToString));
		L.RegVar("enabled", new LuaCSFunction(get_enabled), new LuaCSFunction(set_enabled));
		L.RegVar("color", new LuaCSFunction(get_color), new LuaCSFunction(set_color));
		L.EndClass();
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int _CreateUnityEngine_ParticleSystem_ColorOverLifetimeModule(IntPtr L)
	{
		// The default struct pushed here has every field at its default and is built without
		// reference to any particle system.
		ToLua.PushValue<UnityEngine.ParticleSystem.ColorOverLifetimeModule>(L, default(UnityEngine.ParticleSystem.ColorOverLifetimeModule));
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_enabled(IntPtr L)
	{
		object @object = null;
		int result;
		try
		{
			@object = ToLua.ToObject(L, 1);
			UnityEngine.ParticleSystem.ColorOverLifetimeModule colorOverLifetimeModule = (UnityEngine.ParticleSystem.ColorOverLifetimeModule)@object;
			bool b = colorOverLifetimeModule.enabled;
			LuaDLL.lua_pushboolean(L, b);
			result = 1;
		}
		catch (Exception e)
		{
			// The message names enabled, so a failed read reports which property was being
			// indexed; @object is whatever slot 1 yielded, possibly null.
			result = LuaDLL.toluaL_exception(L, e, @object, "attempt to index enabled on a nil value");
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_color(IntPtr L)
	{
		object @object = null;
		int result;
		try
		{
			@object = ToLua.ToObject(L, 1);
			UnityEngine.ParticleSystem.ColorOverLifetimeModule colorOverLifetimeModule = (UnityEngine.ParticleSystem.ColorOverLifetimeModule)@object;
			UnityEngine.ParticleSystem.MinMaxGradient minMaxGradient = colorOverLifetimeModule.color;
			ToLua.PushValue<UnityEngine.ParticleSystem.MinMaxGradient>(L, minMaxGradient);
			result = 1;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, @object, "attempt to index color on a nil value");
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_enabled(IntPtr L)
	{
		object @object = null;
		int result;
		try
		{
			@object = ToLua.ToObject(L, 1);
			UnityEngine.ParticleSystem.ColorOverLifetimeModule colorOverLifetimeModule = (UnityEngine.ParticleSystem.ColorOverLifetimeModule)@object;
			bool enabled = LuaDLL.luaL_checkboolean(L, 2);
			colorOverLifetimeModule.enabled = enabled;
			ToLua.SetBack(L, 1, colorOverLifetimeModule);
			result = 0;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, @object, "attempt to index enabled on a nil value");
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_color(IntPtr L)
	{
		object @object = null;
		int result;
		try
		{
			@object = ToLua.ToObject(L, 1);
			UnityEngine.ParticleSystem.ColorOverLifetimeModule colorOverLifetimeModule = (UnityEngine.ParticleSystem.ColorOverLifetimeModule)@object;
			// Argument 2 is read through StackTraits<MinMaxGradient>.Check before the module is
			// changed, so a failure there leaves slot 1 as it was.
			UnityEngine.ParticleSystem.MinMaxGradient color = StackTraits<UnityEngine.ParticleSystem.MinMaxGradient>.Check(L, 2);
			colorOverLifetimeModule.color = color;
			// SetBack must follow the assignment: colorOverLifetimeModule is an unboxed copy, and
			// only writing it to slot 1 lets Lua see the new gradient.
			ToLua.SetBack(L, 1, colorOverLifetimeModule);
			result = 0;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, @object, "attempt to index color on a nil value");
		}
		return result;
	}
}
