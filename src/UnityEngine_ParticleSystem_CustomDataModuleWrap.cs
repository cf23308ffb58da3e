/*
 * Binds the particle system's custom-data module to Lua with New, string conversion, the enabled
 * property and eight methods. For a given custom-data stream, these methods set or get the mode,
 * the vector component count, one vector curve by index, and the colour gradient. The methods are
 * stricter than the property accessors: each first calls CheckArgsCount with the count it expects,
 * counting the module itself as argument 1, and then type-checks the module and the stream with
 * ToLua.CheckObject. After calling the Unity method on its unboxed copy, every method writes the
 * copy back into slot 1 with SetBack, getters included, so the Lua value stays in step with the
 * struct the call ran on.
 */
using System;
using LuaInterface;

public class UnityEngine_ParticleSystem_CustomDataModuleWrap
{
	public UnityEngine_ParticleSystem_CustomDataModuleWrap()
	{
	}

	public static void Register(LuaState L)
	{
		L.BeginClass(typeof(UnityEngine.ParticleSystem.CustomDataModule), null, null);
		// These names are registered as functions, so Lua calls them with colon syntax, e.g.
		// module:SetMode(stream, mode), which puts the module in argument 1.
		L.RegFunction("SetMode", new LuaCSFunction(SetMode));
		L.RegFunction("GetMode", new LuaCSFunction(GetMode));
		L.RegFunction("SetVectorComponentCount", new LuaCSFunction(SetVectorComponentCount));
		L.RegFunction("GetVectorComponentCount", new LuaCSFunction(GetVectorComponentCount));
		L.RegFunction("SetVector", new LuaCSFunction(SetVector));
		L.RegFunction("GetVector", new LuaCSFunction(GetVector));
		L.RegFunction("SetColor", new LuaCSFunction(SetColor));
		L.RegFunction("GetColor", new LuaCSFunction(GetColor));
		L.RegFunction("New", new LuaCSFunction(_CreateUnityEngine_ParticleSystem_CustomDataModule));
		L.RegFunction("__tostring", new LuaCSFunction(ToLua.op_ToString));
		// enabled is the only property; the other state is reached through the method pairs above.
		L.RegVar("enabled", new LuaCSFunction(get_enabled), new LuaCSFunction(set_enabled));
		L.EndClass();
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int _CreateUnityEngine_ParticleSystem_CustomDataModule(IntPtr L)
	{
		ToLua.PushValue<UnityEngine.ParticleSystem.CustomDataModule>(L, default(UnityEngine.ParticleSystem.CustomDataModule));
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int SetMode(IntPtr L)
	{
		int result;
		try
		{
			// Three arguments are expected: module, stream and mode. A call with two or four fails
			// here, before any value is read.
			ToLua.CheckArgsCount(L, 3);
			UnityEngine.ParticleSystem.CustomDataModule customDataModule = (UnityEngine.ParticleSystem.CustomDataModule)ToLua.CheckObject(L, 1, typeof(UnityEngine.ParticleSystem.CustomDataModule));
			// CheckObject is given the expected type for each argument, whereas the property
			// accessors call ToObject and rely on the cast.
			UnityEngine.ParticleSystemCustomData customData = (UnityEngine.ParticleSystemCustomData)ToLua.CheckObject(L, 2, typeof(UnityEngine.ParticleSystemCustomData));
			UnityEngine.ParticleSystemCustomDataMode mode = (UnityEngine.ParticleSystemCustomDataMode)ToLua.CheckObject(L, 3, typeof(UnityEngine.ParticleSystemCustomDataMode));
			customDataModule.SetMode(customData, mode);
			// The setter's change lives only in the copy until this write-back into slot 1.
			ToLua.SetBack(L, 1, customDataModule);
			result = 0;
		}
		catch (Exception e)
		{
			// Only the exception is passed here; the property accessors below also pass the object
			// and a property message.
			result = LuaDLL.toluaL_exception(L, e);
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int GetMode(IntPtr L)
	{
		int result;
		try
		{
			ToLua.CheckArgsCount(L, 2);
			UnityEngine.ParticleSystem.CustomDataModule customDataModule = (UnityEngine.ParticleSystem.CustomDataModule)ToLua.CheckObject(L, 1, typeof(UnityEngine.ParticleSystem.CustomDataModule));
			UnityEngine.ParticleSystemCustomData customData = (UnityEngine.ParticleSystemCustomData)ToLua.CheckObject(L, 2, typeof(UnityEngine.ParticleSystemCustomData));
			UnityEngine.ParticleSystemCustomDataMode mode = customDataModule.GetMode(customData);
			ToLua.Push(L, mode);
			// The write-back after a read follows the same pattern as the setters; the mode pushed
			// just above is still the value returned by result = 1.
			ToLua.SetBack(L, 1, customDataModule);
			result = 1;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e);
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int SetVectorComponentCount(IntPtr L)
	{
		int result;
		try
		{
			ToLua.CheckArgsCount(L, 3);
			UnityEngine.ParticleSystem.CustomDataModule customDataModule = (UnityEngine.ParticleSystem.CustomDataModule)ToLua.CheckObject(L, 1, typeof(UnityEngine.ParticleSystem.CustomDataModule));
			UnityEngine.ParticleSystemCustomData customData = (UnityEngine.ParticleSystemCustomData)ToLua.CheckObject(L, 2, typeof(UnityEngine.ParticleSystemCustomData));
			// luaL_checknumber returns a double, and the cast truncates toward zero, so a count of
			// 2.9 becomes 2 and -0.5 becomes 0.
			int count = (int)LuaDLL.luaL_checknumber(L, 3);
			customDataModule.SetVectorComponentCount(customData, count);
			ToLua.SetBack(L, 1, customDataModule);
			result = 0;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e);
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int GetVectorComponentCount(IntPtr L)
	{
		int result;
		try
		{
			ToLua.CheckArgsCount(L, 2);
			UnityEngine.ParticleSystem.CustomDataModule customDataModule = (UnityEngine.ParticleSystem.CustomDataModule)ToLua.CheckObject(L, 1, typeof(UnityEngine.ParticleSystem.CustomDataModule));
			UnityEngine.ParticleSystemCustomData customData = (UnityEngine.ParticleSystemCustomData)ToLua.CheckObject(L, 2, typeof(UnityEngine.ParticleSystemCustomData));
			int i = customDataModule.GetVectorComponentCount(customData);
			LuaDLL.lua_pushinteger(L, i);
			ToLua.SetBack(L, 1, customDataModule);
			result = 1;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e);
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int SetVector(IntPtr L)
	{
		int result;
		try
		{
			// Four arguments are expected: module, stream, component index and the curve for that
			// component.
			ToLua.CheckArgsCount(L, 4);
			UnityEngine.ParticleSystem.CustomDataModule customDataModule = (UnityEngine.ParticleSystem.CustomDataModule)ToLua.CheckObject(L, 1, typeof(UnityEngine.ParticleSystem.CustomDataModule));
			UnityEngine.ParticleSystemCustomData customData = (UnityEngine.ParticleSystemCustomData)ToLua.CheckObject(L, 2, typeof(UnityEngine.ParticleSystemCustomData));
			// The index is truncated like the count, so 1.7 selects component 1; no range check is
			// made before SetVector receives it.
			int index = (int)LuaDLL.luaL_checknumber(L, 3);
			// Argument 4 is read as a curve; a failure here throws before SetVector runs, leaving
			// slot 1 unchanged.
			UnityEngine.ParticleSystem.MinMaxCurve curve = StackTraits<UnityEngine.ParticleSystem.MinMaxCurve>.Check(L, 4);
			customDataModule.SetVector(customData, index, curve);
			ToLua.SetBack(L, 1, customDataModule);
			result = 0;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e);
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int GetVector(IntPtr L)
	{
		int result;
		try
		{
			// Three arguments are expected: module, stream and component index; the curve comes
			// back as the one result.
			ToLua.CheckArgsCount(L, 3);
			UnityEngine.ParticleSystem.CustomDataModule customDataModule = (UnityEngine.ParticleSystem.CustomDataModule)ToLua.CheckObject(L, 1, typeof(UnityEngine.ParticleSystem.CustomDataModule));
			UnityEngine.ParticleSystemCustomData customData = (UnityEngine.ParticleSystemCustomData)ToLua.CheckObject(L, 2, typeof(UnityEngine.ParticleSystemCustomData));
			int index = (int)LuaDLL.luaL_checknumber(L, 3);
			UnityEngine.ParticleSystem.MinMaxCurve vector = customDataModule.GetVector(customData, index);
			// PushValue puts the MinMaxCurve on the stack as a struct value, the same way New
			// pushes the module.
			ToLua.PushValue<UnityEngine.ParticleSystem.MinMaxCurve>(L, vector);
			ToLua.SetBack(L, 1, customDataModule);
			result = 1;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e);
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int SetColor(IntPtr L)
	{
		int result;
		try
		{
			ToLua.CheckArgsCount(L, 3);
			UnityEngine.ParticleSystem.CustomDataModule customDataModule = (UnityEngine.ParticleSystem.CustomDataModule)ToLua.CheckObject(L, 1, typeof(UnityEngine.ParticleSystem.CustomDataModule));
			UnityEngine.ParticleSystemCustomData customData = (UnityEngine.ParticleSystemCustomData)ToLua.CheckObject(L, 2, typeof(UnityEngine.ParticleSystemCustomData));
			// SetColor takes no index: argument 3 is the gradient itself, read with
			// StackTraits<MinMaxGradient>.Check.
			UnityEngine.ParticleSystem.MinMaxGradient gradient = StackTraits<UnityEngine.ParticleSystem.MinMaxGradient>.Check(L, 3);
			customDataModule.SetColor(customData, gradient);
			ToLua.SetBack(L, 1, customDataModule);
			result = 0;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e);
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int GetColor(IntPtr L)
	{
		int result;
		try
		{
			ToLua.CheckArgsCount(L, 2);
			UnityEngine.ParticleSystem.CustomDataModule customDataModule = (UnityEngine.ParticleSystem.CustomDataModule)ToLua.CheckObject(L, 1, typeof(UnityEngine.ParticleSystem.CustomDataModule));
			UnityEngine.ParticleSystemCustomData customData = (UnityEngine.ParticleSystemCustomData)ToLua.CheckObject(L, 2, typeof(UnityEngine.ParticleSystemCustomData));
			UnityEngine.ParticleSystem.MinMaxGradient color = customDataModule.GetColor(customData);
			ToLua.PushValue<UnityEngine.ParticleSystem.MinMaxGradient>(L, color);
			ToLua.SetBack(L, 1, customDataModule);
			result = 1;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e);
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_enabled(IntPtr L)
	{
		object @object = null;
		int result;
		try
		{
			// Property accessors skip CheckArgsCount and use ToObject, so slot 1 is validated only
			// by the unboxing cast just below.
			@object = ToLua.ToObject(L, 1);
			UnityEngine.ParticleSystem.CustomDataModule customDataModule = (UnityEngine.ParticleSystem.CustomDataModule)@object;
			bool b = customDataModule.enabled;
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
	private static int set_enabled(IntPtr L)
	{
		object @object = null;
		int result;
		try
		{
			@object = ToLua.ToObject(L, 1);
			UnityEngine.ParticleSystem.CustomDataModule customDataModule = (UnityEngine.ParticleSystem.CustomDataModule)@object;
			bool enabled = LuaDLL.luaL_checkboolean(L, 2);
			customDataModule.enabled = enabled;
			// The same write-back rule applies as for the methods: without SetBack, the new
			// enabled flag stays in the local copy.
			ToLua.SetBack(L, 1, customDataModule);
			result = 0;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, @object, "attempt to index enabled on a nil value");
		}
		return result;
	}
}
