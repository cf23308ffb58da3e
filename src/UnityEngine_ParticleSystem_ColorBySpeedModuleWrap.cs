/*
 * Exposes the particle system's colour-by-speed module to Lua as a class with New, string
 * conversion and three read/write properties: enabled, color and range. Register binds each
 * property name to a getter and a setter callback. Getters read the struct from Lua stack slot 1
 * and push one result. Setters change a local copy and write it back into slot 1, because the
 * module is a value type and a change to the copy alone would not reach the Lua-side value.
 */
using System;
using LuaInterface;

public class UnityEngine_ParticleSystem_ColorBySpeedModuleWrap
{
	public UnityEngine_ParticleSystem_ColorBySpeedModuleWrap()
	{
	}

	public static void Register(LuaState L)
	{
		// All RegFunction and RegVar calls belong between BeginClass and EndClass, which bracket
		// the registration of this one type.
		L.BeginClass(typeof(UnityEngine.ParticleSystem.ColorBySpeedModule), null, null);
		L.RegFunction("New", new LuaCSFunction(_CreateUnityEngine_ParticleSystem_ColorBySpeedModule));
		L.RegFunction("__tostring", new LuaCSFunction(ToLua.op_ToString));
		L.RegVar("enabled", new LuaCSFunction(get_enabled), new LuaCSFunction(set_enabled));
		L.RegVar("color", new LuaCSFunction(get_color), new LuaCSFunction(set_color));
		L.RegVar("range", new LuaCSFunction(get_range), new LuaCSFunction(set_range));
		L.EndClass();
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int _CreateUnityEngine_ParticleSystem_ColorBySpeedModule(IntPtr L)
	{
		// New takes no arguments and pushes default(ColorBySpeedModule) as its single result, a
		// struct with every field at its default value.
		ToLua.PushValue<UnityEngine.ParticleSystem.ColorBySpeedModule>(L, default(UnityEngine.ParticleSystem.ColorBySpeedModule));
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_enabled(IntPtr L)
	{
		// Declared outside the try so the catch can hand whatever was read from slot 1 to
		// toluaL_exception, along with the property-specific message.
		object @object = null;
		int result;
		try
		{
			@object = ToLua.ToObject(L, 1);
			// This is an unboxing cast: if @object is null it throws NullReferenceException, and
			// an object of another type throws InvalidCastException; both land in the catch below.
			UnityEngine.ParticleSystem.ColorBySpeedModule colorBySpeedModule = (UnityEngine.ParticleSystem.ColorBySpeedModule)@object;
			bool b = colorBySpeedModule.enabled;
			LuaDLL.lua_pushboolean(L, b);
			result = 1;
		}
		catch (Exception e)
		{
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
			UnityEngine.ParticleSystem.ColorBySpeedModule colorBySpeedModule = (UnityEngine.ParticleSystem.ColorBySpeedModule)@object;
			UnityEngine.ParticleSystem.MinMaxGradient minMaxGradient = colorBySpeedModule.color;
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
	private static int get_range(IntPtr L)
	{
		object @object = null;
		int result;
		try
		{
			@object = ToLua.ToObject(L, 1);
			UnityEngine.ParticleSystem.ColorBySpeedModule colorBySpeedModule = (UnityEngine.ParticleSystem.ColorBySpeedModule)@object;
			UnityEngine.Vector2 v = colorBySpeedModule.range;
			ToLua.Push(L, v);
			result = 1;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, @object, "attempt to index range on a nil value");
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
			UnityEngine.ParticleSystem.ColorBySpeedModule colorBySpeedModule = (UnityEngine.ParticleSystem.ColorBySpeedModule)@object;
			// Argument 2 is the value assigned in Lua; slot 1 is the module itself.
			bool enabled = LuaDLL.luaL_checkboolean(L, 2);
			colorBySpeedModule.enabled = enabled;
			// Without this write-back the Lua-side struct would keep its old enabled value, since
			// colorBySpeedModule is only a copy.
			ToLua.SetBack(L, 1, colorBySpeedModule);
			// Setters return 0 because an assignment in Lua expects no results.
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
			UnityEngine.ParticleSystem.ColorBySpeedModule colorBySpeedModule = (UnityEngine.ParticleSystem.ColorBySpeedModule)@object;
			UnityEngine.ParticleSystem.MinMaxGradient color = StackTraits<UnityEngine.ParticleSystem.MinMaxGradient>.Check(L, 2);
			colorBySpeedModule.color = color;
			ToLua.SetBack(L, 1, colorBySpeedModule);
			result = 0;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, @object, "attempt to index color on a nil value");
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_range(IntPtr L)
	{
		object @object = null;
		int result;
		try
		{
			@object = ToLua.ToObject(L, 1);
			UnityEngine.ParticleSystem.ColorBySpeedModule colorBySpeedModule = (UnityEngine.ParticleSystem.ColorBySpeedModule)@object;
			// Argument 2 becomes the new range exactly as ToVector2 reads it; no check of x
			// against y is made here, so any pair is stored as given.
			UnityEngine.Vector2 range = ToLua.ToVector2(L, 2);
			colorBySpeedModule.range = range;
			ToLua.SetBack(L, 1, colorBySpeedModule);
			result = 0;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, @object, "attempt to index range on a nil value");
		}
		return result;
	}
}
