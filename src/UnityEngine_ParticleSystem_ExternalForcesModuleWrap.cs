/*
 * Exposes Unity's particle-system external-forces module to Lua through the ToLua binding layer.
 * Register opens a Lua class, binds each method name and property to a static callback, then
 * closes the class. Each callback reads its arguments from the Lua stack at L, calls the module,
 * and pushes any result. The module is a struct, so every callback that calls a method or setter
 * on it writes the changed copy back into stack slot 1 with ToLua.SetBack. Exceptions are caught
 * and turned into Lua errors by toluaL_exception instead of escaping across the native boundary.
 */
using System;
using LuaInterface;

public class UnityEngine_ParticleSystem_ExternalForcesModuleWrap
{
	/// <summary>
	/// The RegFunction and RegVar calls attach to the class opened by BeginClass, so they must stay
	/// between BeginClass and EndClass.
	/// </summary>
	public static void Register(LuaState L)
	{
		L.BeginClass(typeof(UnityEngine.ParticleSystem.ExternalForcesModule), null, null);
		L.RegFunction("AddInfluence", AddInfluence);
		L.RegFunction("RemoveInfluence", RemoveInfluence);
		L.RegFunction("SetInfluence", SetInfluence);
		L.RegFunction("GetInfluence", GetInfluence);
		L.RegFunction("IsAffectedBy", IsAffectedBy);
		// Lua's New returns the struct's default value, with no fields set.
		L.RegFunction("New", _CreateUnityEngine_ParticleSystem_ExternalForcesModule);
		L.RegFunction("__tostring", ToLua.op_ToString);
		L.RegVar("enabled", get_enabled, set_enabled);
		L.RegVar("multiplier", get_multiplier, set_multiplier);
		L.RegVar("influenceFilter", get_influenceFilter, set_influenceFilter);
		// A null setter makes influenceCount read-only from Lua.
		L.RegVar("influenceCount", get_influenceCount, null);
		L.EndClass();
	}

	/// <summary>
	/// The callback returns 1 because it leaves one value, the default module, on the stack for
	/// Lua.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int _CreateUnityEngine_ParticleSystem_ExternalForcesModule(IntPtr L)
	{
		ToLua.PushValue(L, default(UnityEngine.ParticleSystem.ExternalForcesModule));
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int AddInfluence(IntPtr L)
	{
		try
		{
			// Exactly two arguments are required: the module itself in slot 1, as passed by
			// colon-call syntax, and the force field in slot 2.
			ToLua.CheckArgsCount(L, 2);
			UnityEngine.ParticleSystem.ExternalForcesModule externalForcesModule = (UnityEngine.ParticleSystem.ExternalForcesModule)ToLua.CheckObject(L, 1, typeof(UnityEngine.ParticleSystem.ExternalForcesModule));
			UnityEngine.ParticleSystemForceField forceField = (UnityEngine.ParticleSystemForceField)ToLua.CheckObject<UnityEngine.ParticleSystemForceField>(L, 2);
			externalForcesModule.AddInfluence(forceField);
			// The call ran on a local copy of the struct; SetBack stores that copy back into slot
			// 1 so the Lua-side value sees the change.
			ToLua.SetBack(L, 1, externalForcesModule);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int RemoveInfluence(IntPtr L)
	{
		try
		{
			// RemoveInfluence has two overloads, chosen by the type of argument 2. A force field
			// is tested first, then a number, so module:RemoveInfluence(2) takes the index branch.
			int num = LuaDLL.lua_gettop(L);
			if (num == 2 && TypeChecker.CheckTypes<UnityEngine.ParticleSystemForceField>(L, 2))
			{
				UnityEngine.ParticleSystem.ExternalForcesModule externalForcesModule = (UnityEngine.ParticleSystem.ExternalForcesModule)ToLua.CheckObject(L, 1, typeof(UnityEngine.ParticleSystem.ExternalForcesModule));
				// ToObject is enough here because the type of slot 2 was already checked by the
				// condition above.
				UnityEngine.ParticleSystemForceField influence = (UnityEngine.ParticleSystemForceField)ToLua.ToObject(L, 2);
				externalForcesModule.RemoveInfluence(influence);
				ToLua.SetBack(L, 1, externalForcesModule);
				return 0;
			}
			if (num == 2 && TypeChecker.CheckTypes<int>(L, 2))
			{
				UnityEngine.ParticleSystem.ExternalForcesModule externalForcesModule2 = (UnityEngine.ParticleSystem.ExternalForcesModule)ToLua.CheckObject(L, 1, typeof(UnityEngine.ParticleSystem.ExternalForcesModule));
				// The (int) cast truncates toward zero, so a value of 2.7 would become index 2.
				int index = (int)LuaDLL.lua_tonumber(L, 2);
				externalForcesModule2.RemoveInfluence(index);
				ToLua.SetBack(L, 1, externalForcesModule2);
				return 0;
			}
			// Any other argument count or type combination raises a Lua error naming the method.
			return LuaDLL.luaL_throw(L, "invalid arguments to method: UnityEngine.ParticleSystem.ExternalForcesModule.RemoveInfluence");
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int SetInfluence(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 3);
			UnityEngine.ParticleSystem.ExternalForcesModule externalForcesModule = (UnityEngine.ParticleSystem.ExternalForcesModule)ToLua.CheckObject(L, 1, typeof(UnityEngine.ParticleSystem.ExternalForcesModule));
			// luaL_checknumber makes a Lua error if argument 2 is not a number. The result is
			// truncated to an int index.
			int index = (int)LuaDLL.luaL_checknumber(L, 2);
			UnityEngine.ParticleSystemForceField field = (UnityEngine.ParticleSystemForceField)ToLua.CheckObject<UnityEngine.ParticleSystemForceField>(L, 3);
			externalForcesModule.SetInfluence(index, field);
			ToLua.SetBack(L, 1, externalForcesModule);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int GetInfluence(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			UnityEngine.ParticleSystem.ExternalForcesModule externalForcesModule = (UnityEngine.ParticleSystem.ExternalForcesModule)ToLua.CheckObject(L, 1, typeof(UnityEngine.ParticleSystem.ExternalForcesModule));
			int index = (int)LuaDLL.luaL_checknumber(L, 2);
			UnityEngine.ParticleSystemForceField influence = externalForcesModule.GetInfluence(index);
			// The result is pushed before SetBack. SetBack writes into slot 1, not the top, so the
			// value returned by "return 1" is still the force field.
			ToLua.Push(L, influence);
			ToLua.SetBack(L, 1, externalForcesModule);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int IsAffectedBy(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			UnityEngine.ParticleSystem.ExternalForcesModule externalForcesModule = (UnityEngine.ParticleSystem.ExternalForcesModule)ToLua.CheckObject(L, 1, typeof(UnityEngine.ParticleSystem.ExternalForcesModule));
			UnityEngine.ParticleSystemForceField field = (UnityEngine.ParticleSystemForceField)ToLua.CheckObject<UnityEngine.ParticleSystemForceField>(L, 2);
			bool b = externalForcesModule.IsAffectedBy(field);
			// As in GetInfluence, the boolean stays on top after SetBack and is the single
			// returned value.
			LuaDLL.lua_pushboolean(L, b);
			ToLua.SetBack(L, 1, externalForcesModule);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_enabled(IntPtr L)
	{
		// obj is declared outside the try so the catch can pass whatever was read from slot 1 to
		// toluaL_exception together with the nil-index message.
		object obj = null;
		try
		{
			obj = ToLua.ToObject(L, 1);
			// Casting a null object to this struct type throws NullReferenceException when slot 1
			// is nil. The catch below handles that case.
			UnityEngine.ParticleSystem.ExternalForcesModule externalForcesModule = (UnityEngine.ParticleSystem.ExternalForcesModule)obj;
			bool enabled = externalForcesModule.enabled;
			LuaDLL.lua_pushboolean(L, enabled);
			return 1;
		}
		catch (Exception exception)
		{
			return LuaDLL.toluaL_exception(L, exception, obj, "attempt to index enabled on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_multiplier(IntPtr L)
	{
		object obj = null;
		try
		{
			obj = ToLua.ToObject(L, 1);
			UnityEngine.ParticleSystem.ExternalForcesModule externalForcesModule = (UnityEngine.ParticleSystem.ExternalForcesModule)obj;
			float multiplier = externalForcesModule.multiplier;
			// The float is widened to a Lua number, which is a double.
			LuaDLL.lua_pushnumber(L, multiplier);
			return 1;
		}
		catch (Exception exception)
		{
			return LuaDLL.toluaL_exception(L, exception, obj, "attempt to index multiplier on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_influenceFilter(IntPtr L)
	{
		object obj = null;
		try
		{
			obj = ToLua.ToObject(L, 1);
			UnityEngine.ParticleSystem.ExternalForcesModule externalForcesModule = (UnityEngine.ParticleSystem.ExternalForcesModule)obj;
			UnityEngine.ParticleSystemGameObjectFilter influenceFilter = externalForcesModule.influenceFilter;
			ToLua.Push(L, influenceFilter);
			return 1;
		}
		catch (Exception exception)
		{
			return LuaDLL.toluaL_exception(L, exception, obj, "attempt to index influenceFilter on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_influenceCount(IntPtr L)
	{
		object obj = null;
		try
		{
			obj = ToLua.ToObject(L, 1);
			UnityEngine.ParticleSystem.ExternalForcesModule externalForcesModule = (UnityEngine.ParticleSystem.ExternalForcesModule)obj;
			int influenceCount = externalForcesModule.influenceCount;
			// influenceCount is pushed as a Lua integer, not a float number.
			LuaDLL.lua_pushinteger(L, influenceCount);
			return 1;
		}
		catch (Exception exception)
		{
			return LuaDLL.toluaL_exception(L, exception, obj, "attempt to index influenceCount on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_enabled(IntPtr L)
	{
		object obj = null;
		try
		{
			obj = ToLua.ToObject(L, 1);
			UnityEngine.ParticleSystem.ExternalForcesModule externalForcesModule = (UnityEngine.ParticleSystem.ExternalForcesModule)obj;
			// Argument 2 supplies the new value; slot 1 is the module being changed.
			bool enabled = LuaDLL.luaL_checkboolean(L, 2);
			externalForcesModule.enabled = enabled;
			// Without this write-back, Lua would keep the old struct copy and the assignment would
			// not show up on the Lua side.
			ToLua.SetBack(L, 1, externalForcesModule);
			return 0;
		}
		catch (Exception exception)
		{
			return LuaDLL.toluaL_exception(L, exception, obj, "attempt to index enabled on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_multiplier(IntPtr L)
	{
		object obj = null;
		try
		{
			obj = ToLua.ToObject(L, 1);
			UnityEngine.ParticleSystem.ExternalForcesModule externalForcesModule = (UnityEngine.ParticleSystem.ExternalForcesModule)obj;
			// The Lua double is narrowed to float, so values such as 0.1 are stored with float
			// precision.
			float multiplier = (float)LuaDLL.luaL_checknumber(L, 2);
			externalForcesModule.multiplier = multiplier;
			ToLua.SetBack(L, 1, externalForcesModule);
			return 0;
		}
		catch (Exception exception)
		{
			return LuaDLL.toluaL_exception(L, exception, obj, "attempt to index multiplier on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_influenceFilter(IntPtr L)
	{
		object obj = null;
		try
		{
			obj = ToLua.ToObject(L, 1);
			UnityEngine.ParticleSystem.ExternalForcesModule externalForcesModule = (UnityEngine.ParticleSystem.ExternalForcesModule)obj;
			// CheckObject takes the expected type as an argument here rather than as a generic
			// parameter, unlike the force-field reads in the methods above.
			UnityEngine.ParticleSystemGameObjectFilter influenceFilter = (UnityEngine.ParticleSystemGameObjectFilter)ToLua.CheckObject(L, 2, typeof(UnityEngine.ParticleSystemGameObjectFilter));
			externalForcesModule.influenceFilter = influenceFilter;
			ToLua.SetBack(L, 1, externalForcesModule);
			return 0;
		}
		catch (Exception exception)
		{
			return LuaDLL.toluaL_exception(L, exception, obj, "attempt to index influenceFilter on a nil value");
		}
	}
}
