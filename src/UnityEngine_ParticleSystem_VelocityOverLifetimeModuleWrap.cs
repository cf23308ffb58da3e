/*
 * Exposes Unity's ParticleSystem.VelocityOverLifetimeModule to Lua through ToLua. Register
 * declares the type, a New constructor, a __tostring handler and twenty-four read/write
 * properties, each backed by a get_/set_ pair of static callbacks below. Every callback takes the
 * raw Lua state pointer and reads the module from stack slot 1. A getter then pushes one property
 * value and returns 1; a setter reads a new value from slot 2, assigns it, hands the changed value
 * back for slot 1 and returns 0. Any exception is routed through LuaDLL.toluaL_exception with a
 * message naming the property.
 */
using System;
using LuaInterface;

public class UnityEngine_ParticleSystem_VelocityOverLifetimeModuleWrap
{
	public static void Register(LuaState L)
	{
		// BeginClass and EndClass bracket all registrations for this type, so every RegFunction
		// and RegVar that should belong to it must stay between the two calls.
		L.BeginClass(typeof(UnityEngine.ParticleSystem.VelocityOverLifetimeModule), null);
		// New is exposed as a plain function, so Lua builds a module value with the type's New
		// rather than through a C# constructor call.
		L.RegFunction("New", new LuaCSFunction(_CreateUnityEngine_ParticleSystem_VelocityOverLifetimeModule));
		// __tostring reuses ToLua's shared op_ToString rather than a callback written for this
		// type.
		L.RegFunction("__tostring", new LuaCSFunction(ToLua.op_ToString));
		// Each RegVar binds a Lua field name to a getter and a setter. The string is what scripts
		// index, so renaming a C# callback is harmless, but changing the string breaks any script
		// using that name.
		L.RegVar("enabled", new LuaCSFunction(get_enabled), new LuaCSFunction(set_enabled));
		L.RegVar("x", new LuaCSFunction(get_x), new LuaCSFunction(set_x));
		L.RegVar("y", new LuaCSFunction(get_y), new LuaCSFunction(set_y));
		L.RegVar("z", new LuaCSFunction(get_z), new LuaCSFunction(set_z));
		L.RegVar("xMultiplier", new LuaCSFunction(get_xMultiplier), new LuaCSFunction(set_xMultiplier));
		L.RegVar("yMultiplier", new LuaCSFunction(get_yMultiplier), new LuaCSFunction(set_yMultiplier));
		L.RegVar("zMultiplier", new LuaCSFunction(get_zMultiplier), new LuaCSFunction(set_zMultiplier));
		L.RegVar("orbitalX", new LuaCSFunction(get_orbitalX), new LuaCSFunction(set_orbitalX));
		L.RegVar("orbitalY", new LuaCSFunction(get_orbitalY), new LuaCSFunction(set_orbitalY));
		L.RegVar("orbitalZ", new LuaCSFunction(get_orbitalZ), new LuaCSFunction(set_orbitalZ));
		L.RegVar("orbitalXMultiplier", new LuaCSFunction(get_orbitalXMultiplier), new LuaCSFunction(set_orbitalXMultiplier));
		L.RegVar("orbitalYMultiplier", new LuaCSFunction(get_orbitalYMultiplier), new LuaCSFunction(set_orbitalYMultiplier));
		L.RegVar("orbitalZMultiplier", new LuaCSFunction(get_orbitalZMultiplier), new LuaCSFunction(set_orbitalZMultiplier));
		L.RegVar("orbitalOffsetX", new LuaCSFunction(get_orbitalOffsetX), new LuaCSFunction(set_orbitalOffsetX));
		L.RegVar("orbitalOffsetY", new LuaCSFunction(get_orbitalOffsetY), new LuaCSFunction(set_orbitalOffsetY));
		L.RegVar("orbitalOffsetZ", new LuaCSFunction(get_orbitalOffsetZ), new LuaCSFunction(set_orbitalOffsetZ));
		L.RegVar("orbitalOffsetXMultiplier", new LuaCSFunction(get_orbitalOffsetXMultiplier), new LuaCSFunction(set_orbitalOffsetXMultiplier));
		L.RegVar("orbitalOffsetYMultiplier", new LuaCSFunction(get_orbitalOffsetYMultiplier), new LuaCSFunction(set_orbitalOffsetYMultiplier));
		L.RegVar("orbitalOffsetZMultiplier", new LuaCSFunction(get_orbitalOffsetZMultiplier), new LuaCSFunction(set_orbitalOffsetZMultiplier));
		L.RegVar("radial", new LuaCSFunction(get_radial), new LuaCSFunction(set_radial));
		L.RegVar("radialMultiplier", new LuaCSFunction(get_radialMultiplier), new LuaCSFunction(set_radialMultiplier));
		L.RegVar("speedModifier", new LuaCSFunction(get_speedModifier), new LuaCSFunction(set_speedModifier));
		L.RegVar("speedModifierMultiplier", new LuaCSFunction(get_speedModifierMultiplier), new LuaCSFunction(set_speedModifierMultiplier));
		// space is the only enum-valued property here (ParticleSystemSimulationSpace), so its
		// callbacks use ToLua.Push and ToLua.CheckObject instead of the boolean, number or
		// MinMaxCurve helpers.
		L.RegVar("space", new LuaCSFunction(get_space), new LuaCSFunction(set_space));
		L.EndClass();
	}

	/// <summary>
	/// Lua-side constructor: ignores any arguments, pushes a default-constructed module value with
	/// ToLua.PushValue and returns 1, the number of values left for Lua.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int _CreateUnityEngine_ParticleSystem_VelocityOverLifetimeModule(IntPtr L)
	{
		ToLua.PushValue(L, new UnityEngine.ParticleSystem.VelocityOverLifetimeModule());
		return 1;
	}

	/// <summary>
	/// Getter for enabled: reads the module from slot 1, reads its bool, pushes it as a Lua boolean
	/// and returns 1 result. Every getter below follows this shape; only the property and the push
	/// helper differ.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_enabled(IntPtr L)
	{
		// Declared before the try so the catch can pass whatever was read to toluaL_exception; it
		// is still null if ToObject itself threw.
		object obj = null;

		try
		{
			obj = ToLua.ToObject(L, 1);
			// An explicit cast from object: a slot 1 value of another type throws
			// InvalidCastException, and a null throws NullReferenceException when unboxed to this
			// struct. Both land in the catch below.
			UnityEngine.ParticleSystem.VelocityOverLifetimeModule o = (UnityEngine.ParticleSystem.VelocityOverLifetimeModule)obj;
			bool ret = o.enabled;
			LuaDLL.lua_pushboolean(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			// The value returned by toluaL_exception becomes this callback's return in place of a
			// result count. The message names the property, so the Lua error points at the field
			// being read.
			return LuaDLL.toluaL_exception(L, e, obj, "attempt to index enabled on a nil value");
		}
	}

	/// <summary>
	/// Getter for x: pushes the MinMaxCurve with ToLua.PushValue, the helper used by every
	/// curve-valued getter in this class, and returns 1.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_x(IntPtr L)
	{
		object obj = null;

		try
		{
			obj = ToLua.ToObject(L, 1);
			UnityEngine.ParticleSystem.VelocityOverLifetimeModule o = (UnityEngine.ParticleSystem.VelocityOverLifetimeModule)obj;
			UnityEngine.ParticleSystem.MinMaxCurve ret = o.x;
			ToLua.PushValue(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, obj, "attempt to index x on a nil value");
		}
	}

	/// <summary>
	/// Getter for y: same path as get_x, reading the y curve from the module in slot 1 and pushing
	/// it with ToLua.PushValue.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_y(IntPtr L)
	{
		object obj = null;

		try
		{
			obj = ToLua.ToObject(L, 1);
			UnityEngine.ParticleSystem.VelocityOverLifetimeModule o = (UnityEngine.ParticleSystem.VelocityOverLifetimeModule)obj;
			UnityEngine.ParticleSystem.MinMaxCurve ret = o.y;
			ToLua.PushValue(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, obj, "attempt to index y on a nil value");
		}
	}

	/// <summary>
	/// Getter for z: same path as get_x, reading the z curve; a failure in the read or the push
	/// reports "z" in its message.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_z(IntPtr L)
	{
		object obj = null;

		try
		{
			obj = ToLua.ToObject(L, 1);
			UnityEngine.ParticleSystem.VelocityOverLifetimeModule o = (UnityEngine.ParticleSystem.VelocityOverLifetimeModule)obj;
			UnityEngine.ParticleSystem.MinMaxCurve ret = o.z;
			ToLua.PushValue(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, obj, "attempt to index z on a nil value");
		}
	}

	/// <summary>
	/// Getter for xMultiplier: the float is pushed with lua_pushnumber, and widening float to
	/// double is exact, so 1.5f arrives in Lua as 1.5.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_xMultiplier(IntPtr L)
	{
		object obj = null;

		try
		{
			obj = ToLua.ToObject(L, 1);
			UnityEngine.ParticleSystem.VelocityOverLifetimeModule o = (UnityEngine.ParticleSystem.VelocityOverLifetimeModule)obj;
			float ret = o.xMultiplier;
			LuaDLL.lua_pushnumber(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, obj, "attempt to index xMultiplier on a nil value");
		}
	}

	/// <summary>
	/// Getter for yMultiplier: pushes the float as a Lua number, as get_xMultiplier does, and
	/// returns 1.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_yMultiplier(IntPtr L)
	{
		object obj = null;

		try
		{
			obj = ToLua.ToObject(L, 1);
			UnityEngine.ParticleSystem.VelocityOverLifetimeModule o = (UnityEngine.ParticleSystem.VelocityOverLifetimeModule)obj;
			float ret = o.yMultiplier;
			LuaDLL.lua_pushnumber(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, obj, "attempt to index yMultiplier on a nil value");
		}
	}

	/// <summary>
	/// Getter for zMultiplier: pushes the float as a Lua number; an invalid slot 1 value goes to
	/// the catch with a message naming zMultiplier.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_zMultiplier(IntPtr L)
	{
		object obj = null;

		try
		{
			obj = ToLua.ToObject(L, 1);
			UnityEngine.ParticleSystem.VelocityOverLifetimeModule o = (UnityEngine.ParticleSystem.VelocityOverLifetimeModule)obj;
			float ret = o.zMultiplier;
			LuaDLL.lua_pushnumber(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, obj, "attempt to index zMultiplier on a nil value");
		}
	}

	/// <summary>
	/// Getter for orbitalX: reads the MinMaxCurve and pushes it with ToLua.PushValue, matching the
	/// x/y/z curve getters.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_orbitalX(IntPtr L)
	{
		object obj = null;

		try
		{
			obj = ToLua.ToObject(L, 1);
			UnityEngine.ParticleSystem.VelocityOverLifetimeModule o = (UnityEngine.ParticleSystem.VelocityOverLifetimeModule)obj;
			UnityEngine.ParticleSystem.MinMaxCurve ret = o.orbitalX;
			ToLua.PushValue(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, obj, "attempt to index orbitalX on a nil value");
		}
	}

	/// <summary>
	/// Getter for orbitalY: same curve path as get_orbitalX, reading orbitalY.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_orbitalY(IntPtr L)
	{
		object obj = null;

		try
		{
			obj = ToLua.ToObject(L, 1);
			UnityEngine.ParticleSystem.VelocityOverLifetimeModule o = (UnityEngine.ParticleSystem.VelocityOverLifetimeModule)obj;
			UnityEngine.ParticleSystem.MinMaxCurve ret = o.orbitalY;
			ToLua.PushValue(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, obj, "attempt to index orbitalY on a nil value");
		}
	}

	/// <summary>
	/// Getter for orbitalZ: same curve path as get_orbitalX, reading orbitalZ and returning one
	/// result.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_orbitalZ(IntPtr L)
	{
		object obj = null;

		try
		{
			obj = ToLua.ToObject(L, 1);
			UnityEngine.ParticleSystem.VelocityOverLifetimeModule o = (UnityEngine.ParticleSystem.VelocityOverLifetimeModule)obj;
			UnityEngine.ParticleSystem.MinMaxCurve ret = o.orbitalZ;
			ToLua.PushValue(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, obj, "attempt to index orbitalZ on a nil value");
		}
	}

	/// <summary>
	/// Getter for orbitalXMultiplier: float pushed as a Lua number through lua_pushnumber.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_orbitalXMultiplier(IntPtr L)
	{
		object obj = null;

		try
		{
			obj = ToLua.ToObject(L, 1);
			UnityEngine.ParticleSystem.VelocityOverLifetimeModule o = (UnityEngine.ParticleSystem.VelocityOverLifetimeModule)obj;
			float ret = o.orbitalXMultiplier;
			LuaDLL.lua_pushnumber(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, obj, "attempt to index orbitalXMultiplier on a nil value");
		}
	}

	/// <summary>
	/// Getter for orbitalYMultiplier: float pushed as a Lua number, as for the other multiplier
	/// getters.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_orbitalYMultiplier(IntPtr L)
	{
		object obj = null;

		try
		{
			obj = ToLua.ToObject(L, 1);
			UnityEngine.ParticleSystem.VelocityOverLifetimeModule o = (UnityEngine.ParticleSystem.VelocityOverLifetimeModule)obj;
			float ret = o.orbitalYMultiplier;
			LuaDLL.lua_pushnumber(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, obj, "attempt to index orbitalYMultiplier on a nil value");
		}
	}

	/// <summary>
	/// Getter for orbitalZMultiplier: float pushed as a Lua number; the error message names
	/// orbitalZMultiplier.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_orbitalZMultiplier(IntPtr L)
	{
		object obj = null;

		try
		{
			obj = ToLua.ToObject(L, 1);
			UnityEngine.ParticleSystem.VelocityOverLifetimeModule o = (UnityEngine.ParticleSystem.VelocityOverLifetimeModule)obj;
			float ret = o.orbitalZMultiplier;
			LuaDLL.lua_pushnumber(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, obj, "attempt to index orbitalZMultiplier on a nil value");
		}
	}

	/// <summary>
	/// Getter for orbitalOffsetX: reads a MinMaxCurve and pushes it with ToLua.PushValue.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_orbitalOffsetX(IntPtr L)
	{
		object obj = null;

		try
		{
			obj = ToLua.ToObject(L, 1);
			UnityEngine.ParticleSystem.VelocityOverLifetimeModule o = (UnityEngine.ParticleSystem.VelocityOverLifetimeModule)obj;
			UnityEngine.ParticleSystem.MinMaxCurve ret = o.orbitalOffsetX;
			ToLua.PushValue(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, obj, "attempt to index orbitalOffsetX on a nil value");
		}
	}

	/// <summary>
	/// Getter for orbitalOffsetY: same curve path as get_orbitalOffsetX.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_orbitalOffsetY(IntPtr L)
	{
		object obj = null;

		try
		{
			obj = ToLua.ToObject(L, 1);
			UnityEngine.ParticleSystem.VelocityOverLifetimeModule o = (UnityEngine.ParticleSystem.VelocityOverLifetimeModule)obj;
			UnityEngine.ParticleSystem.MinMaxCurve ret = o.orbitalOffsetY;
			ToLua.PushValue(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, obj, "attempt to index orbitalOffsetY on a nil value");
		}
	}

	/// <summary>
	/// Getter for orbitalOffsetZ: same curve path as get_orbitalOffsetX, reading orbitalOffsetZ.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_orbitalOffsetZ(IntPtr L)
	{
		object obj = null;

		try
		{
			obj = ToLua.ToObject(L, 1);
			UnityEngine.ParticleSystem.VelocityOverLifetimeModule o = (UnityEngine.ParticleSystem.VelocityOverLifetimeModule)obj;
			UnityEngine.ParticleSystem.MinMaxCurve ret = o.orbitalOffsetZ;
			ToLua.PushValue(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, obj, "attempt to index orbitalOffsetZ on a nil value");
		}
	}

	/// <summary>
	/// Getter for orbitalOffsetXMultiplier: float pushed as a Lua number, one result.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_orbitalOffsetXMultiplier(IntPtr L)
	{
		object obj = null;

		try
		{
			obj = ToLua.ToObject(L, 1);
			UnityEngine.ParticleSystem.VelocityOverLifetimeModule o = (UnityEngine.ParticleSystem.VelocityOverLifetimeModule)obj;
			float ret = o.orbitalOffsetXMultiplier;
			LuaDLL.lua_pushnumber(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, obj, "attempt to index orbitalOffsetXMultiplier on a nil value");
		}
	}

	/// <summary>
	/// Getter for orbitalOffsetYMultiplier: float pushed as a Lua number, one result.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_orbitalOffsetYMultiplier(IntPtr L)
	{
		object obj = null;

		try
		{
			obj = ToLua.ToObject(L, 1);
			UnityEngine.ParticleSystem.VelocityOverLifetimeModule o = (UnityEngine.ParticleSystem.VelocityOverLifetimeModule)obj;
			float ret = o.orbitalOffsetYMultiplier;
			LuaDLL.lua_pushnumber(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, obj, "attempt to index orbitalOffsetYMultiplier on a nil value");
		}
	}

	/// <summary>
	/// Getter for orbitalOffsetZMultiplier: float pushed as a Lua number, one result.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_orbitalOffsetZMultiplier(IntPtr L)
	{
		object obj = null;

		try
		{
			obj = ToLua.ToObject(L, 1);
			UnityEngine.ParticleSystem.VelocityOverLifetimeModule o = (UnityEngine.ParticleSystem.VelocityOverLifetimeModule)obj;
			float ret = o.orbitalOffsetZMultiplier;
			LuaDLL.lua_pushnumber(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, obj, "attempt to index orbitalOffsetZMultiplier on a nil value");
		}
	}

	/// <summary>
	/// Getter for radial: reads the radial MinMaxCurve and pushes it with ToLua.PushValue.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_radial(IntPtr L)
	{
		object obj = null;

		try
		{
			obj = ToLua.ToObject(L, 1);
			UnityEngine.ParticleSystem.VelocityOverLifetimeModule o = (UnityEngine.ParticleSystem.VelocityOverLifetimeModule)obj;
			UnityEngine.ParticleSystem.MinMaxCurve ret = o.radial;
			ToLua.PushValue(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, obj, "attempt to index radial on a nil value");
		}
	}

	/// <summary>
	/// Getter for radialMultiplier: float pushed as a Lua number through lua_pushnumber.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_radialMultiplier(IntPtr L)
	{
		object obj = null;

		try
		{
			obj = ToLua.ToObject(L, 1);
			UnityEngine.ParticleSystem.VelocityOverLifetimeModule o = (UnityEngine.ParticleSystem.VelocityOverLifetimeModule)obj;
			float ret = o.radialMultiplier;
			LuaDLL.lua_pushnumber(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, obj, "attempt to index radialMultiplier on a nil value");
		}
	}

	/// <summary>
	/// Getter for speedModifier: reads the MinMaxCurve and pushes it with ToLua.PushValue.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_speedModifier(IntPtr L)
	{
		object obj = null;

		try
		{
			obj = ToLua.ToObject(L, 1);
			UnityEngine.ParticleSystem.VelocityOverLifetimeModule o = (UnityEngine.ParticleSystem.VelocityOverLifetimeModule)obj;
			UnityEngine.ParticleSystem.MinMaxCurve ret = o.speedModifier;
			ToLua.PushValue(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, obj, "attempt to index speedModifier on a nil value");
		}
	}

	/// <summary>
	/// Getter for speedModifierMultiplier: float pushed as a Lua number, one result.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_speedModifierMultiplier(IntPtr L)
	{
		object obj = null;

		try
		{
			obj = ToLua.ToObject(L, 1);
			UnityEngine.ParticleSystem.VelocityOverLifetimeModule o = (UnityEngine.ParticleSystem.VelocityOverLifetimeModule)obj;
			float ret = o.speedModifierMultiplier;
			LuaDLL.lua_pushnumber(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, obj, "attempt to index speedModifierMultiplier on a nil value");
		}
	}

	/// <summary>
	/// Getter for space: pushes the ParticleSystemSimulationSpace enum with ToLua.Push, the only
	/// getter here that uses that helper, and returns 1.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_space(IntPtr L)
	{
		object obj = null;

		try
		{
			obj = ToLua.ToObject(L, 1);
			UnityEngine.ParticleSystem.VelocityOverLifetimeModule o = (UnityEngine.ParticleSystem.VelocityOverLifetimeModule)obj;
			UnityEngine.ParticleSystemSimulationSpace ret = o.space;
			ToLua.Push(L, ret);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, obj, "attempt to index space on a nil value");
		}
	}

	/// <summary>
	/// Setter for enabled: slot 1 holds the module and slot 2 the new value. luaL_checkboolean
	/// validates slot 2 before anything is assigned. Returns 0 because a Lua field assignment takes
	/// no results.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_enabled(IntPtr L)
	{
		object obj = null;

		try
		{
			obj = ToLua.ToObject(L, 1);
			UnityEngine.ParticleSystem.VelocityOverLifetimeModule o = (UnityEngine.ParticleSystem.VelocityOverLifetimeModule)obj;
			bool arg0 = LuaDLL.luaL_checkboolean(L, 2);
			o.enabled = arg0;
			// o is the value produced by unboxing slot 1, so the assignment above changes only
			// this local copy. SetBack is the step that hands the updated value back for slot 1,
			// and every setter below repeats it right after its assignment.
			ToLua.SetBack(L, 1, o);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, obj, "attempt to index enabled on a nil value");
		}
	}

	/// <summary>
	/// Setter for x: StackTraits&lt;MinMaxCurve&gt;.Check reads and validates the curve in slot 2
	/// before it is assigned. A value that fails the check goes to the catch, and x is left
	/// unassigned.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_x(IntPtr L)
	{
		object obj = null;

		try
		{
			obj = ToLua.ToObject(L, 1);
			UnityEngine.ParticleSystem.VelocityOverLifetimeModule o = (UnityEngine.ParticleSystem.VelocityOverLifetimeModule)obj;
			UnityEngine.ParticleSystem.MinMaxCurve arg0 = StackTraits<UnityEngine.ParticleSystem.MinMaxCurve>.Check(L, 2);
			o.x = arg0;
			ToLua.SetBack(L, 1, o);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, obj, "attempt to index x on a nil value");
		}
	}

	/// <summary>
	/// Setter for y: same sequence as set_x (check slot 2, assign, SetBack to slot 1, return 0).
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_y(IntPtr L)
	{
		object obj = null;

		try
		{
			obj = ToLua.ToObject(L, 1);
			UnityEngine.ParticleSystem.VelocityOverLifetimeModule o = (UnityEngine.ParticleSystem.VelocityOverLifetimeModule)obj;
			UnityEngine.ParticleSystem.MinMaxCurve arg0 = StackTraits<UnityEngine.ParticleSystem.MinMaxCurve>.Check(L, 2);
			o.y = arg0;
			ToLua.SetBack(L, 1, o);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, obj, "attempt to index y on a nil value");
		}
	}

	/// <summary>
	/// Setter for z: same sequence as set_x, assigning the z curve.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_z(IntPtr L)
	{
		object obj = null;

		try
		{
			obj = ToLua.ToObject(L, 1);
			UnityEngine.ParticleSystem.VelocityOverLifetimeModule o = (UnityEngine.ParticleSystem.VelocityOverLifetimeModule)obj;
			UnityEngine.ParticleSystem.MinMaxCurve arg0 = StackTraits<UnityEngine.ParticleSystem.MinMaxCurve>.Check(L, 2);
			o.z = arg0;
			ToLua.SetBack(L, 1, o);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, obj, "attempt to index z on a nil value");
		}
	}

	/// <summary>
	/// Setter for xMultiplier: luaL_checknumber requires a number in slot 2, which is narrowed to
	/// float before assignment.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_xMultiplier(IntPtr L)
	{
		object obj = null;

		try
		{
			obj = ToLua.ToObject(L, 1);
			UnityEngine.ParticleSystem.VelocityOverLifetimeModule o = (UnityEngine.ParticleSystem.VelocityOverLifetimeModule)obj;
			// luaL_checknumber yields a double, and the explicit float cast rounds it. For
			// example, 0.1 becomes the nearest float, about 0.100000001, and a magnitude beyond
			// the float range becomes infinity. The same narrowing applies in every multiplier
			// setter.
			var arg0 = (float)LuaDLL.luaL_checknumber(L, 2);
			o.xMultiplier = arg0;
			ToLua.SetBack(L, 1, o);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, obj, "attempt to index xMultiplier on a nil value");
		}
	}

	/// <summary>
	/// Setter for yMultiplier: number from slot 2 narrowed to float, assigned, then written back
	/// with SetBack.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_yMultiplier(IntPtr L)
	{
		object obj = null;

		try
		{
			obj = ToLua.ToObject(L, 1);
			UnityEngine.ParticleSystem.VelocityOverLifetimeModule o = (UnityEngine.ParticleSystem.VelocityOverLifetimeModule)obj;
			var arg0 = (float)LuaDLL.luaL_checknumber(L, 2);
			o.yMultiplier = arg0;
			ToLua.SetBack(L, 1, o);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, obj, "attempt to index yMultiplier on a nil value");
		}
	}

	/// <summary>
	/// Setter for zMultiplier: number from slot 2 narrowed to float, assigned, then written back
	/// with SetBack.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_zMultiplier(IntPtr L)
	{
		object obj = null;

		try
		{
			obj = ToLua.ToObject(L, 1);
			UnityEngine.ParticleSystem.VelocityOverLifetimeModule o = (UnityEngine.ParticleSystem.VelocityOverLifetimeModule)obj;
			var arg0 = (float)LuaDLL.luaL_checknumber(L, 2);
			o.zMultiplier = arg0;
			ToLua.SetBack(L, 1, o);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, obj, "attempt to index zMultiplier on a nil value");
		}
	}

	/// <summary>
	/// Setter for orbitalX: the curve from slot 2 is checked with
	/// StackTraits&lt;MinMaxCurve&gt;.Check, then assigned and written back.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_orbitalX(IntPtr L)
	{
		object obj = null;

		try
		{
			obj = ToLua.ToObject(L, 1);
			UnityEngine.ParticleSystem.VelocityOverLifetimeModule o = (UnityEngine.ParticleSystem.VelocityOverLifetimeModule)obj;
			UnityEngine.ParticleSystem.MinMaxCurve arg0 = StackTraits<UnityEngine.ParticleSystem.MinMaxCurve>.Check(L, 2);
			o.orbitalX = arg0;
			ToLua.SetBack(L, 1, o);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, obj, "attempt to index orbitalX on a nil value");
		}
	}

	/// <summary>
	/// Setter for orbitalY: same curve sequence as set_orbitalX.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_orbitalY(IntPtr L)
	{
		object obj = null;

		try
		{
			obj = ToLua.ToObject(L, 1);
			UnityEngine.ParticleSystem.VelocityOverLifetimeModule o = (UnityEngine.ParticleSystem.VelocityOverLifetimeModule)obj;
			UnityEngine.ParticleSystem.MinMaxCurve arg0 = StackTraits<UnityEngine.ParticleSystem.MinMaxCurve>.Check(L, 2);
			o.orbitalY = arg0;
			ToLua.SetBack(L, 1, o);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, obj, "attempt to index orbitalY on a nil value");
		}
	}

	/// <summary>
	/// Setter for orbitalZ: same curve sequence as set_orbitalX; errors name orbitalZ.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_orbitalZ(IntPtr L)
	{
		object obj = null;

		try
		{
			obj = ToLua.ToObject(L, 1);
			UnityEngine.ParticleSystem.VelocityOverLifetimeModule o = (UnityEngine.ParticleSystem.VelocityOverLifetimeModule)obj;
			UnityEngine.ParticleSystem.MinMaxCurve arg0 = StackTraits<UnityEngine.ParticleSystem.MinMaxCurve>.Check(L, 2);
			o.orbitalZ = arg0;
			ToLua.SetBack(L, 1, o);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, obj, "attempt to index orbitalZ on a nil value");
		}
	}

	/// <summary>
	/// Setter for orbitalXMultiplier: slot 2 must be a number and is narrowed to float before
	/// assignment.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_orbitalXMultiplier(IntPtr L)
	{
		object obj = null;

		try
		{
			obj = ToLua.ToObject(L, 1);
			UnityEngine.ParticleSystem.VelocityOverLifetimeModule o = (UnityEngine.ParticleSystem.VelocityOverLifetimeModule)obj;
			var arg0 = (float)LuaDLL.luaL_checknumber(L, 2);
			o.orbitalXMultiplier = arg0;
			ToLua.SetBack(L, 1, o);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, obj, "attempt to index orbitalXMultiplier on a nil value");
		}
	}

	/// <summary>
	/// Setter for orbitalYMultiplier: same number-to-float path as set_orbitalXMultiplier.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_orbitalYMultiplier(IntPtr L)
	{
		object obj = null;

		try
		{
			obj = ToLua.ToObject(L, 1);
			UnityEngine.ParticleSystem.VelocityOverLifetimeModule o = (UnityEngine.ParticleSystem.VelocityOverLifetimeModule)obj;
			var arg0 = (float)LuaDLL.luaL_checknumber(L, 2);
			o.orbitalYMultiplier = arg0;
			ToLua.SetBack(L, 1, o);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, obj, "attempt to index orbitalYMultiplier on a nil value");
		}
	}

	/// <summary>
	/// Setter for orbitalZMultiplier: same number-to-float path as set_orbitalXMultiplier.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_orbitalZMultiplier(IntPtr L)
	{
		object obj = null;

		try
		{
			obj = ToLua.ToObject(L, 1);
			UnityEngine.ParticleSystem.VelocityOverLifetimeModule o = (UnityEngine.ParticleSystem.VelocityOverLifetimeModule)obj;
			var arg0 = (float)LuaDLL.luaL_checknumber(L, 2);
			o.orbitalZMultiplier = arg0;
			ToLua.SetBack(L, 1, o);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, obj, "attempt to index orbitalZMultiplier on a nil value");
		}
	}

	/// <summary>
	/// Setter for orbitalOffsetX: curve from slot 2 checked, assigned, then passed to SetBack for
	/// slot 1.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_orbitalOffsetX(IntPtr L)
	{
		object obj = null;

		try
		{
			obj = ToLua.ToObject(L, 1);
			UnityEngine.ParticleSystem.VelocityOverLifetimeModule o = (UnityEngine.ParticleSystem.VelocityOverLifetimeModule)obj;
			UnityEngine.ParticleSystem.MinMaxCurve arg0 = StackTraits<UnityEngine.ParticleSystem.MinMaxCurve>.Check(L, 2);
			o.orbitalOffsetX = arg0;
			ToLua.SetBack(L, 1, o);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, obj, "attempt to index orbitalOffsetX on a nil value");
		}
	}

	/// <summary>
	/// Setter for orbitalOffsetY: same curve sequence as set_orbitalOffsetX.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_orbitalOffsetY(IntPtr L)
	{
		object obj = null;

		try
		{
			obj = ToLua.ToObject(L, 1);
			UnityEngine.ParticleSystem.VelocityOverLifetimeModule o = (UnityEngine.ParticleSystem.VelocityOverLifetimeModule)obj;
			UnityEngine.ParticleSystem.MinMaxCurve arg0 = StackTraits<UnityEngine.ParticleSystem.MinMaxCurve>.Check(L, 2);
			o.orbitalOffsetY = arg0;
			ToLua.SetBack(L, 1, o);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, obj, "attempt to index orbitalOffsetY on a nil value");
		}
	}

	/// <summary>
	/// Setter for orbitalOffsetZ: same curve sequence as set_orbitalOffsetX.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_orbitalOffsetZ(IntPtr L)
	{
		object obj = null;

		try
		{
			obj = ToLua.ToObject(L, 1);
			UnityEngine.ParticleSystem.VelocityOverLifetimeModule o = (UnityEngine.ParticleSystem.VelocityOverLifetimeModule)obj;
			UnityEngine.ParticleSystem.MinMaxCurve arg0 = StackTraits<UnityEngine.ParticleSystem.MinMaxCurve>.Check(L, 2);
			o.orbitalOffsetZ = arg0;
			ToLua.SetBack(L, 1, o);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, obj, "attempt to index orbitalOffsetZ on a nil value");
		}
	}

	/// <summary>
	/// Setter for orbitalOffsetXMultiplier: slot 2 number narrowed to float; returns 0 on success.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_orbitalOffsetXMultiplier(IntPtr L)
	{
		object obj = null;

		try
		{
			obj = ToLua.ToObject(L, 1);
			UnityEngine.ParticleSystem.VelocityOverLifetimeModule o = (UnityEngine.ParticleSystem.VelocityOverLifetimeModule)obj;
			var arg0 = (float)LuaDLL.luaL_checknumber(L, 2);
			o.orbitalOffsetXMultiplier = arg0;
			ToLua.SetBack(L, 1, o);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, obj, "attempt to index orbitalOffsetXMultiplier on a nil value");
		}
	}

	/// <summary>
	/// Setter for orbitalOffsetYMultiplier: slot 2 number narrowed to float; returns 0 on success.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_orbitalOffsetYMultiplier(IntPtr L)
	{
		object obj = null;

		try
		{
			obj = ToLua.ToObject(L, 1);
			UnityEngine.ParticleSystem.VelocityOverLifetimeModule o = (UnityEngine.ParticleSystem.VelocityOverLifetimeModule)obj;
			var arg0 = (float)LuaDLL.luaL_checknumber(L, 2);
			o.orbitalOffsetYMultiplier = arg0;
			ToLua.SetBack(L, 1, o);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, obj, "attempt to index orbitalOffsetYMultiplier on a nil value");
		}
	}

	/// <summary>
	/// Setter for orbitalOffsetZMultiplier: slot 2 number narrowed to float; returns 0 on success.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_orbitalOffsetZMultiplier(IntPtr L)
	{
		object obj = null;

		try
		{
			obj = ToLua.ToObject(L, 1);
			UnityEngine.ParticleSystem.VelocityOverLifetimeModule o = (UnityEngine.ParticleSystem.VelocityOverLifetimeModule)obj;
			var arg0 = (float)LuaDLL.luaL_checknumber(L, 2);
			o.orbitalOffsetZMultiplier = arg0;
			ToLua.SetBack(L, 1, o);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, obj, "attempt to index orbitalOffsetZMultiplier on a nil value");
		}
	}

	/// <summary>
	/// Setter for radial: curve from slot 2 checked with StackTraits&lt;MinMaxCurve&gt;.Check,
	/// assigned and written back.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_radial(IntPtr L)
	{
		object obj = null;

		try
		{
			obj = ToLua.ToObject(L, 1);
			UnityEngine.ParticleSystem.VelocityOverLifetimeModule o = (UnityEngine.ParticleSystem.VelocityOverLifetimeModule)obj;
			UnityEngine.ParticleSystem.MinMaxCurve arg0 = StackTraits<UnityEngine.ParticleSystem.MinMaxCurve>.Check(L, 2);
			o.radial = arg0;
			ToLua.SetBack(L, 1, o);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, obj, "attempt to index radial on a nil value");
		}
	}

	/// <summary>
	/// Setter for radialMultiplier: slot 2 number narrowed to float, assigned and written back.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_radialMultiplier(IntPtr L)
	{
		object obj = null;

		try
		{
			obj = ToLua.ToObject(L, 1);
			UnityEngine.ParticleSystem.VelocityOverLifetimeModule o = (UnityEngine.ParticleSystem.VelocityOverLifetimeModule)obj;
			var arg0 = (float)LuaDLL.luaL_checknumber(L, 2);
			o.radialMultiplier = arg0;
			ToLua.SetBack(L, 1, o);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, obj, "attempt to index radialMultiplier on a nil value");
		}
	}

	/// <summary>
	/// Setter for speedModifier: curve from slot 2 checked, assigned and written back with SetBack.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_speedModifier(IntPtr L)
	{
		object obj = null;

		try
		{
			obj = ToLua.ToObject(L, 1);
			UnityEngine.ParticleSystem.VelocityOverLifetimeModule o = (UnityEngine.ParticleSystem.VelocityOverLifetimeModule)obj;
			UnityEngine.ParticleSystem.MinMaxCurve arg0 = StackTraits<UnityEngine.ParticleSystem.MinMaxCurve>.Check(L, 2);
			o.speedModifier = arg0;
			ToLua.SetBack(L, 1, o);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, obj, "attempt to index speedModifier on a nil value");
		}
	}

	/// <summary>
	/// Setter for speedModifierMultiplier: slot 2 number narrowed to float, assigned and written
	/// back.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_speedModifierMultiplier(IntPtr L)
	{
		object obj = null;

		try
		{
			obj = ToLua.ToObject(L, 1);
			UnityEngine.ParticleSystem.VelocityOverLifetimeModule o = (UnityEngine.ParticleSystem.VelocityOverLifetimeModule)obj;
			var arg0 = (float)LuaDLL.luaL_checknumber(L, 2);
			o.speedModifierMultiplier = arg0;
			ToLua.SetBack(L, 1, o);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, obj, "attempt to index speedModifierMultiplier on a nil value");
		}
	}

	/// <summary>
	/// Setter for space: the only setter taking an enum. Slot 2 is checked against
	/// ParticleSystemSimulationSpace before assignment.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_space(IntPtr L)
	{
		object obj = null;

		try
		{
			obj = ToLua.ToObject(L, 1);
			UnityEngine.ParticleSystem.VelocityOverLifetimeModule o = (UnityEngine.ParticleSystem.VelocityOverLifetimeModule)obj;
			// CheckObject validates slot 2 against the enum type but returns object, so the cast
			// unboxes the result to ParticleSystemSimulationSpace.
			UnityEngine.ParticleSystemSimulationSpace arg0 = (UnityEngine.ParticleSystemSimulationSpace)ToLua.CheckObject(L, 2, typeof(UnityEngine.ParticleSystemSimulationSpace));
			o.space = arg0;
			ToLua.SetBack(L, 1, o);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, obj, "attempt to index space on a nil value");
		}
	}
}
