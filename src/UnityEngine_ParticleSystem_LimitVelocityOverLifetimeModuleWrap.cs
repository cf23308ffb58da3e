/*
 * Exposes the Unity particle system's limit-velocity module to Lua through static callbacks for
 * the ToLua binding layer. Register adds a "New" constructor, a "__tostring" hook, and one getter
 * and one setter per property. Every callback finds the module at stack slot 1. Getters unbox it
 * and push one property value; setters read the new value from slot 2 and assign it. Because the
 * module is a value type, each setter changes only a local copy and must hand that copy to
 * ToLua.SetBack for slot 1. Any exception becomes a Lua error through toluaL_exception.
 */
using System;
using LuaInterface;

public class UnityEngine_ParticleSystem_LimitVelocityOverLifetimeModuleWrap
{
	/// <summary>
	/// Must run against a live LuaState before Lua code touches this type; each RegVar binds a Lua
	/// field name to its read and write callbacks below.
	/// </summary>
	public static void Register(LuaInterface.LuaState L)
	{
		// Registrations only attach to this class when they sit between BeginClass and the
		// matching EndClass.
		L.BeginClass(typeof(UnityEngine.ParticleSystem.LimitVelocityOverLifetimeModule), null, null);
		// Lua "New" takes no arguments and yields a default-constructed module.
		L.RegFunction("New", new LuaCSFunction(_CreateUnityEngine_ParticleSystem_LimitVelocityOverLifetimeModule));
		// Shared ToLua helper, so tostring() on a module goes through the library's common
		// conversion instead of a custom one here.
		L.RegFunction("__tostring", LuaInterface.ToLua.op_ToString);
		// Reading obj.enabled in Lua calls get_enabled, and assigning it calls set_enabled; every
		// other RegVar line follows the same pairing.
		L.RegVar("enabled", new LuaCSFunction(get_enabled), new LuaCSFunction(set_enabled));
		L.RegVar("limitX", new LuaCSFunction(get_limitX), new LuaCSFunction(set_limitX));
		L.RegVar("limitXMultiplier", new LuaCSFunction(get_limitXMultiplier), new LuaCSFunction(set_limitXMultiplier));
		L.RegVar("limitY", new LuaCSFunction(get_limitY), new LuaCSFunction(set_limitY));
		L.RegVar("limitYMultiplier", new LuaCSFunction(get_limitYMultiplier), new LuaCSFunction(set_limitYMultiplier));
		L.RegVar("limitZ", new LuaCSFunction(get_limitZ), new LuaCSFunction(set_limitZ));
		L.RegVar("limitZMultiplier", new LuaCSFunction(get_limitZMultiplier), new LuaCSFunction(set_limitZMultiplier));
		L.RegVar("limit", new LuaCSFunction(get_limit), new LuaCSFunction(set_limit));
		L.RegVar("limitMultiplier", new LuaCSFunction(get_limitMultiplier), new LuaCSFunction(set_limitMultiplier));
		L.RegVar("dampen", new LuaCSFunction(get_dampen), new LuaCSFunction(set_dampen));
		L.RegVar("separateAxes", new LuaCSFunction(get_separateAxes), new LuaCSFunction(set_separateAxes));
		L.RegVar("space", new LuaCSFunction(get_space), new LuaCSFunction(set_space));
		L.RegVar("drag", new LuaCSFunction(get_drag), new LuaCSFunction(set_drag));
		L.RegVar("dragMultiplier", new LuaCSFunction(get_dragMultiplier), new LuaCSFunction(set_dragMultiplier));
		L.RegVar("multiplyDragByParticleSize", new LuaCSFunction(get_multiplyDragByParticleSize), new LuaCSFunction(set_multiplyDragByParticleSize));
		L.RegVar("multiplyDragByParticleVelocity", new LuaCSFunction(get_multiplyDragByParticleVelocity), new LuaCSFunction(set_multiplyDragByParticleVelocity));
		// Closes the class opened by BeginClass; registering anything after this would not belong
		// to the module.
		L.EndClass();
	}

	/// <summary>
	/// Pushes a fresh default module by value and reports one result to Lua.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	private static int _CreateUnityEngine_ParticleSystem_LimitVelocityOverLifetimeModule(IntPtr L)
	{
		ToLua.PushValue(L, new UnityEngine.ParticleSystem.LimitVelocityOverLifetimeModule());
		return 1;
	}

	/// <summary>
	/// Reads the boolean flag from the module at slot 1 and returns it as a Lua boolean.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	private static int get_enabled(IntPtr L)
	{
		// Declared outside the try so the catch can pass whatever was read, including null, to the
		// error helper.
		object obj = null;

		try
		{
			// Slot 1 holds the receiver, because Lua calls getters with the object as their first
			// argument.
			obj = ToLua.ToObject(L, 1);
			// The cast unboxes a copy; if slot 1 was nil, obj is null and unboxing throws
			// NullReferenceException, which the catch turns into the nil-index message.
			UnityEngine.ParticleSystem.LimitVelocityOverLifetimeModule o = (UnityEngine.ParticleSystem.LimitVelocityOverLifetimeModule)obj;
			bool ret = o.enabled;
			LuaDLL.lua_pushboolean(L, ret);
			// The return value tells Lua how many values were pushed; 1 means only ret.
			return 1;
		}
		catch (System.Exception e)
		{
			// The catch converts the .NET exception into a Lua error and returns its result
			// straight to Lua instead of letting it cross the native boundary.
			return LuaDLL.toluaL_exception(L, e, obj, "attempt to index enabled on a nil value");
		}
	}

	/// <summary>
	/// Returns the X-axis MinMaxCurve; PushValue sends the struct to Lua by value, so later edits
	/// to the Lua copy do not reach the module.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	private static int get_limitX(IntPtr L)
	{
		object obj = null;

		try
		{
			obj = ToLua.ToObject(L, 1);
			UnityEngine.ParticleSystem.LimitVelocityOverLifetimeModule o = (UnityEngine.ParticleSystem.LimitVelocityOverLifetimeModule)obj;
			UnityEngine.ParticleSystem.MinMaxCurve ret = o.limitX;
			LuaInterface.ToLua.PushValue(L, ret);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, obj, "attempt to index limitX on a nil value");
		}
	}

	/// <summary>
	/// The float widens to a Lua number exactly, so a stored 2.5f reads back as 2.5.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	private static int get_limitXMultiplier(IntPtr L)
	{
		object obj = null;

		try
		{
			obj = ToLua.ToObject(L, 1);
			UnityEngine.ParticleSystem.LimitVelocityOverLifetimeModule o = (UnityEngine.ParticleSystem.LimitVelocityOverLifetimeModule)obj;
			System.Single ret = o.limitXMultiplier;
			LuaDLL.lua_pushnumber(L, ret);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, obj, "attempt to index limitXMultiplier on a nil value");
		}
	}

	/// <summary>
	/// Same as get_limitX but for the Y-axis curve.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	private static int get_limitY(IntPtr L)
	{
		object obj = null;

		try
		{
			obj = ToLua.ToObject(L, 1);
			UnityEngine.ParticleSystem.LimitVelocityOverLifetimeModule o = (UnityEngine.ParticleSystem.LimitVelocityOverLifetimeModule)obj;
			UnityEngine.ParticleSystem.MinMaxCurve ret = o.limitY;
			LuaInterface.ToLua.PushValue(L, ret);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, obj, "attempt to index limitY on a nil value");
		}
	}

	/// <summary>
	/// Pushes the Y-axis multiplier as a Lua number.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	private static int get_limitYMultiplier(IntPtr L)
	{
		object obj = null;

		try
		{
			obj = ToLua.ToObject(L, 1);
			UnityEngine.ParticleSystem.LimitVelocityOverLifetimeModule o = (UnityEngine.ParticleSystem.LimitVelocityOverLifetimeModule)obj;
			System.Single ret = o.limitYMultiplier;
			LuaDLL.lua_pushnumber(L, ret);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, obj, "attempt to index limitYMultiplier on a nil value");
		}
	}

	/// <summary>
	/// Same as get_limitX but for the Z-axis curve.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	private static int get_limitZ(IntPtr L)
	{
		object obj = null;

		try
		{
			obj = ToLua.ToObject(L, 1);
			UnityEngine.ParticleSystem.LimitVelocityOverLifetimeModule o = (UnityEngine.ParticleSystem.LimitVelocityOverLifetimeModule)obj;
			UnityEngine.ParticleSystem.MinMaxCurve ret = o.limitZ;
			LuaInterface.ToLua.PushValue(L, ret);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, obj, "attempt to index limitZ on a nil value");
		}
	}

	/// <summary>
	/// Pushes the Z-axis multiplier as a Lua number.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	private static int get_limitZMultiplier(IntPtr L)
	{
		object obj = null;

		try
		{
			obj = ToLua.ToObject(L, 1);
			UnityEngine.ParticleSystem.LimitVelocityOverLifetimeModule o = (UnityEngine.ParticleSystem.LimitVelocityOverLifetimeModule)obj;
			System.Single ret = o.limitZMultiplier;
			LuaDLL.lua_pushnumber(L, ret);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, obj, "attempt to index limitZMultiplier on a nil value");
		}
	}

	/// <summary>
	/// Returns the single combined limit curve as a MinMaxCurve value.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	private static int get_limit(IntPtr L)
	{
		object obj = null;

		try
		{
			obj = ToLua.ToObject(L, 1);
			UnityEngine.ParticleSystem.LimitVelocityOverLifetimeModule o = (UnityEngine.ParticleSystem.LimitVelocityOverLifetimeModule)obj;
			UnityEngine.ParticleSystem.MinMaxCurve ret = o.limit;
			LuaInterface.ToLua.PushValue(L, ret);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, obj, "attempt to index limit on a nil value");
		}
	}

	/// <summary>
	/// Pushes the combined-limit multiplier as a Lua number.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	private static int get_limitMultiplier(IntPtr L)
	{
		object obj = null;

		try
		{
			obj = ToLua.ToObject(L, 1);
			UnityEngine.ParticleSystem.LimitVelocityOverLifetimeModule o = (UnityEngine.ParticleSystem.LimitVelocityOverLifetimeModule)obj;
			System.Single ret = o.limitMultiplier;
			LuaDLL.lua_pushnumber(L, ret);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, obj, "attempt to index limitMultiplier on a nil value");
		}
	}

	/// <summary>
	/// Pushes dampen widened from float, so a value set as 0.1 from Lua reads back as about
	/// 0.10000000149 because the setter narrowed it.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	private static int get_dampen(IntPtr L)
	{
		object obj = null;

		try
		{
			obj = ToLua.ToObject(L, 1);
			UnityEngine.ParticleSystem.LimitVelocityOverLifetimeModule o = (UnityEngine.ParticleSystem.LimitVelocityOverLifetimeModule)obj;
			System.Single ret = o.dampen;
			LuaDLL.lua_pushnumber(L, ret);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, obj, "attempt to index dampen on a nil value");
		}
	}

	/// <summary>
	/// Pushes the separateAxes flag as a Lua boolean.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	private static int get_separateAxes(IntPtr L)
	{
		object obj = null;

		try
		{
			obj = ToLua.ToObject(L, 1);
			UnityEngine.ParticleSystem.LimitVelocityOverLifetimeModule o = (UnityEngine.ParticleSystem.LimitVelocityOverLifetimeModule)obj;
			bool ret = o.separateAxes;
			LuaDLL.lua_pushboolean(L, ret);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, obj, "attempt to index separateAxes on a nil value");
		}
	}

	/// <summary>
	/// The simulation-space enum goes out through ToLua.Push rather than PushValue, which the enum
	/// overload handles.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	private static int get_space(IntPtr L)
	{
		object obj = null;

		try
		{
			obj = ToLua.ToObject(L, 1);
			UnityEngine.ParticleSystem.LimitVelocityOverLifetimeModule o = (UnityEngine.ParticleSystem.LimitVelocityOverLifetimeModule)obj;
			UnityEngine.ParticleSystemSimulationSpace ret = o.space;
			LuaInterface.ToLua.Push(L, ret);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, obj, "attempt to index space on a nil value");
		}
	}

	/// <summary>
	/// Returns the drag curve as a MinMaxCurve value.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	private static int get_drag(IntPtr L)
	{
		object obj = null;

		try
		{
			obj = ToLua.ToObject(L, 1);
			UnityEngine.ParticleSystem.LimitVelocityOverLifetimeModule o = (UnityEngine.ParticleSystem.LimitVelocityOverLifetimeModule)obj;
			UnityEngine.ParticleSystem.MinMaxCurve ret = o.drag;
			LuaInterface.ToLua.PushValue(L, ret);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, obj, "attempt to index drag on a nil value");
		}
	}

	/// <summary>
	/// Pushes the drag multiplier as a Lua number.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	private static int get_dragMultiplier(IntPtr L)
	{
		object obj = null;

		try
		{
			obj = ToLua.ToObject(L, 1);
			UnityEngine.ParticleSystem.LimitVelocityOverLifetimeModule o = (UnityEngine.ParticleSystem.LimitVelocityOverLifetimeModule)obj;
			System.Single ret = o.dragMultiplier;
			LuaDLL.lua_pushnumber(L, ret);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, obj, "attempt to index dragMultiplier on a nil value");
		}
	}

	/// <summary>
	/// Pushes the size-scaled-drag flag as a Lua boolean.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	private static int get_multiplyDragByParticleSize(IntPtr L)
	{
		object obj = null;

		try
		{
			obj = ToLua.ToObject(L, 1);
			UnityEngine.ParticleSystem.LimitVelocityOverLifetimeModule o = (UnityEngine.ParticleSystem.LimitVelocityOverLifetimeModule)obj;
			bool ret = o.multiplyDragByParticleSize;
			LuaDLL.lua_pushboolean(L, ret);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, obj, "attempt to index multiplyDragByParticleSize on a nil value");
		}
	}

	/// <summary>
	/// Pushes the velocity-scaled-drag flag as a Lua boolean; it is the last getter registered in
	/// Register.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	private static int get_multiplyDragByParticleVelocity(IntPtr L)
	{
		object obj = null;

		try
		{
			obj = ToLua.ToObject(L, 1);
			UnityEngine.ParticleSystem.LimitVelocityOverLifetimeModule o = (UnityEngine.ParticleSystem.LimitVelocityOverLifetimeModule)obj;
			bool ret = o.multiplyDragByParticleVelocity;
			LuaDLL.lua_pushboolean(L, ret);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, obj, "attempt to index multiplyDragByParticleVelocity on a nil value");
		}
	}

	/// <summary>
	/// Writes a Lua boolean into enabled; Lua calls setters as (module, value), so the value sits
	/// at slot 2.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	private static int set_enabled(IntPtr L)
	{
		object obj = null;

		try
		{
			obj = ToLua.ToObject(L, 1);
			UnityEngine.ParticleSystem.LimitVelocityOverLifetimeModule o = (UnityEngine.ParticleSystem.LimitVelocityOverLifetimeModule)obj;
			// Reads slot 2 as a boolean through luaL_checkboolean before anything on the module
			// changes.
			bool arg0 = LuaDLL.luaL_checkboolean(L, 2);
			o.enabled = arg0;
			// o is an unboxed copy, so the assignment above changes only that copy; passing it to
			// SetBack for slot 1 is what lets the Lua-side module see the change.
			ToLua.SetBack(L, 1, o);
			// Setters push nothing, so they report zero results.
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, obj, "attempt to index enabled on a nil value");
		}
	}

	/// <summary>
	/// StackTraits&lt;MinMaxCurve&gt;.Check converts slot 2 into a curve struct, and the curve is
	/// assigned before SetBack.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	private static int set_limitX(IntPtr L)
	{
		object obj = null;

		try
		{
			obj = ToLua.ToObject(L, 1);
			UnityEngine.ParticleSystem.LimitVelocityOverLifetimeModule o = (UnityEngine.ParticleSystem.LimitVelocityOverLifetimeModule)obj;
			UnityEngine.ParticleSystem.MinMaxCurve arg0=StackTraits<UnityEngine.ParticleSystem.MinMaxCurve>.Check(L, 2);
			o.limitX = arg0;
			ToLua.SetBack(L, 1, o);
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, obj, "attempt to index limitX on a nil value");
		}
	}

	/// <summary>
	/// luaL_checknumber yields a double that is narrowed to float, so a Lua 0.1 is stored as the
	/// nearest float, about 0.100000001490116.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	private static int set_limitXMultiplier(IntPtr L)
	{
		object obj = null;

		try
		{
			obj = ToLua.ToObject(L, 1);
			UnityEngine.ParticleSystem.LimitVelocityOverLifetimeModule o = (UnityEngine.ParticleSystem.LimitVelocityOverLifetimeModule)obj;
			System.Single arg0 = (float)LuaDLL.luaL_checknumber(L, 2);
			o.limitXMultiplier = arg0;
			ToLua.SetBack(L, 1, o);
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, obj, "attempt to index limitXMultiplier on a nil value");
		}
	}

	/// <summary>
	/// Same flow as set_limitX for the Y-axis curve, including the SetBack of the copy.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	private static int set_limitY(IntPtr L)
	{
		object obj = null;

		try
		{
			obj = ToLua.ToObject(L, 1);
			UnityEngine.ParticleSystem.LimitVelocityOverLifetimeModule o = (UnityEngine.ParticleSystem.LimitVelocityOverLifetimeModule)obj;
			UnityEngine.ParticleSystem.MinMaxCurve arg0=StackTraits<UnityEngine.ParticleSystem.MinMaxCurve>.Check(L, 2);
			o.limitY = arg0;
			ToLua.SetBack(L, 1, o);
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, obj, "attempt to index limitY on a nil value");
		}
	}

	/// <summary>
	/// Narrows the Lua number to float before storing the Y multiplier, then writes the copy back.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	private static int set_limitYMultiplier(IntPtr L)
	{
		object obj = null;

		try
		{
			obj = ToLua.ToObject(L, 1);
			UnityEngine.ParticleSystem.LimitVelocityOverLifetimeModule o = (UnityEngine.ParticleSystem.LimitVelocityOverLifetimeModule)obj;
			System.Single arg0 = (float)LuaDLL.luaL_checknumber(L, 2);
			o.limitYMultiplier = arg0;
			ToLua.SetBack(L, 1, o);
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, obj, "attempt to index limitYMultiplier on a nil value");
		}
	}

	/// <summary>
	/// Same flow as set_limitX for the Z-axis curve.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	private static int set_limitZ(IntPtr L)
	{
		object obj = null;

		try
		{
			obj = ToLua.ToObject(L, 1);
			UnityEngine.ParticleSystem.LimitVelocityOverLifetimeModule o = (UnityEngine.ParticleSystem.LimitVelocityOverLifetimeModule)obj;
			UnityEngine.ParticleSystem.MinMaxCurve arg0=StackTraits<UnityEngine.ParticleSystem.MinMaxCurve>.Check(L, 2);
			o.limitZ = arg0;
			ToLua.SetBack(L, 1, o);
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, obj, "attempt to index limitZ on a nil value");
		}
	}

	/// <summary>
	/// Narrows the Lua number to float before storing the Z multiplier, then writes the copy back.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	private static int set_limitZMultiplier(IntPtr L)
	{
		object obj = null;

		try
		{
			obj = ToLua.ToObject(L, 1);
			UnityEngine.ParticleSystem.LimitVelocityOverLifetimeModule o = (UnityEngine.ParticleSystem.LimitVelocityOverLifetimeModule)obj;
			System.Single arg0 = (float)LuaDLL.luaL_checknumber(L, 2);
			o.limitZMultiplier = arg0;
			ToLua.SetBack(L, 1, o);
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, obj, "attempt to index limitZMultiplier on a nil value");
		}
	}

	/// <summary>
	/// Stores the combined limit curve read from slot 2, then writes the copy back.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	private static int set_limit(IntPtr L)
	{
		object obj = null;

		try
		{
			obj = ToLua.ToObject(L, 1);
			UnityEngine.ParticleSystem.LimitVelocityOverLifetimeModule o = (UnityEngine.ParticleSystem.LimitVelocityOverLifetimeModule)obj;
			UnityEngine.ParticleSystem.MinMaxCurve arg0=StackTraits<UnityEngine.ParticleSystem.MinMaxCurve>.Check(L, 2);
			o.limit = arg0;
			ToLua.SetBack(L, 1, o);
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, obj, "attempt to index limit on a nil value");
		}
	}

	/// <summary>
	/// Narrows the Lua number to float for the combined-limit multiplier, then writes the copy
	/// back.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	private static int set_limitMultiplier(IntPtr L)
	{
		object obj = null;

		try
		{
			obj = ToLua.ToObject(L, 1);
			UnityEngine.ParticleSystem.LimitVelocityOverLifetimeModule o = (UnityEngine.ParticleSystem.LimitVelocityOverLifetimeModule)obj;
			System.Single arg0 = (float)LuaDLL.luaL_checknumber(L, 2);
			o.limitMultiplier = arg0;
			ToLua.SetBack(L, 1, o);
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, obj, "attempt to index limitMultiplier on a nil value");
		}
	}

	/// <summary>
	/// Narrows the Lua number to float before assigning dampen; this is the source of the rounding
	/// that get_dampen exposes.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	private static int set_dampen(IntPtr L)
	{
		object obj = null;

		try
		{
			obj = ToLua.ToObject(L, 1);
			UnityEngine.ParticleSystem.LimitVelocityOverLifetimeModule o = (UnityEngine.ParticleSystem.LimitVelocityOverLifetimeModule)obj;
			System.Single arg0 = (float)LuaDLL.luaL_checknumber(L, 2);
			o.dampen = arg0;
			ToLua.SetBack(L, 1, o);
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, obj, "attempt to index dampen on a nil value");
		}
	}

	/// <summary>
	/// Requires a boolean at slot 2 for separateAxes and writes the updated copy back to slot 1.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	private static int set_separateAxes(IntPtr L)
	{
		object obj = null;

		try
		{
			obj = ToLua.ToObject(L, 1);
			UnityEngine.ParticleSystem.LimitVelocityOverLifetimeModule o = (UnityEngine.ParticleSystem.LimitVelocityOverLifetimeModule)obj;
			bool arg0 = LuaDLL.luaL_checkboolean(L, 2);
			o.separateAxes = arg0;
			ToLua.SetBack(L, 1, o);
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, obj, "attempt to index separateAxes on a nil value");
		}
	}

	/// <summary>
	/// Reads the enum through CheckObject with the enum type, then unboxes it; a null there would
	/// throw during unboxing and surface through the catch.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	private static int set_space(IntPtr L)
	{
		object obj = null;

		try
		{
			obj = ToLua.ToObject(L, 1);
			UnityEngine.ParticleSystem.LimitVelocityOverLifetimeModule o = (UnityEngine.ParticleSystem.LimitVelocityOverLifetimeModule)obj;
			// The explicit cast unboxes the checked object to the enum, so the type passed to
			// CheckObject must match the cast type.
			UnityEngine.ParticleSystemSimulationSpace arg0 = (UnityEngine.ParticleSystemSimulationSpace)ToLua.CheckObject(L, 2, typeof(UnityEngine.ParticleSystemSimulationSpace));
			o.space = arg0;
			ToLua.SetBack(L, 1, o);
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, obj, "attempt to index space on a nil value");
		}
	}

	/// <summary>
	/// Stores the drag curve read from slot 2, then writes the copy back.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	private static int set_drag(IntPtr L)
	{
		object obj = null;

		try
		{
			obj = ToLua.ToObject(L, 1);
			UnityEngine.ParticleSystem.LimitVelocityOverLifetimeModule o = (UnityEngine.ParticleSystem.LimitVelocityOverLifetimeModule)obj;
			UnityEngine.ParticleSystem.MinMaxCurve arg0=StackTraits<UnityEngine.ParticleSystem.MinMaxCurve>.Check(L, 2);
			o.drag = arg0;
			ToLua.SetBack(L, 1, o);
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, obj, "attempt to index drag on a nil value");
		}
	}

	/// <summary>
	/// Narrows the Lua number to float for the drag multiplier, then writes the copy back.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	private static int set_dragMultiplier(IntPtr L)
	{
		object obj = null;

		try
		{
			obj = ToLua.ToObject(L, 1);
			UnityEngine.ParticleSystem.LimitVelocityOverLifetimeModule o = (UnityEngine.ParticleSystem.LimitVelocityOverLifetimeModule)obj;
			System.Single arg0 = (float)LuaDLL.luaL_checknumber(L, 2);
			o.dragMultiplier = arg0;
			ToLua.SetBack(L, 1, o);
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, obj, "attempt to index dragMultiplier on a nil value");
		}
	}

	/// <summary>
	/// Requires a boolean at slot 2 for the size-scaled-drag flag and writes the copy back.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	private static int set_multiplyDragByParticleSize(IntPtr L)
	{
		object obj = null;

		try
		{
			obj = ToLua.ToObject(L, 1);
			UnityEngine.ParticleSystem.LimitVelocityOverLifetimeModule o = (UnityEngine.ParticleSystem.LimitVelocityOverLifetimeModule)obj;
			bool arg0 = LuaDLL.luaL_checkboolean(L, 2);
			o.multiplyDragByParticleSize = arg0;
			ToLua.SetBack(L, 1, o);
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, obj, "attempt to index multiplyDragByParticleSize on a nil value");
		}
	}

	/// <summary>
	/// Requires a boolean at slot 2 for the velocity-scaled-drag flag; like every setter, skipping
	/// SetBack would leave the Lua-side module unchanged.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	private static int set_multiplyDragByParticleVelocity(IntPtr L)
	{
		object obj = null;

		try
		{
			obj = ToLua.ToObject(L, 1);
			UnityEngine.ParticleSystem.LimitVelocityOverLifetimeModule o = (UnityEngine.ParticleSystem.LimitVelocityOverLifetimeModule)obj;
			bool arg0 = LuaDLL.luaL_checkboolean(L, 2);
			o.multiplyDragByParticleVelocity = arg0;
			ToLua.SetBack(L, 1, o);
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, obj, "attempt to index multiplyDragByParticleVelocity on a nil value");
		}
	}
}
