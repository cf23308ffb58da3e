/*
 * Exposes Unity's particle-system rotation-over-lifetime module to Lua scripts through ToLua.
 * Register builds the Lua class entry, mapping a constructor, a string conversion and seven
 * read/write properties to the static callbacks below. Each callback receives the raw Lua state
 * and reads the module value from stack slot 1. A getter pushes one property value and returns 1.
 * A setter reads slot 2, assigns it to an unboxed copy, hands the copy to SetBack and returns 0.
 * Any exception, including a nil or wrongly typed receiver, is passed to toluaL_exception with a
 * message naming the property.
 */
using System;
using LuaInterface;

/// <summary>
/// Holds no state: every member except the empty constructor is static, so the class serves only as
/// a container for the callbacks that Register hands to Lua.
/// </summary>
public class UnityEngine_ParticleSystem_RotationOverLifetimeModuleWrap
{
	public UnityEngine_ParticleSystem_RotationOverLifetimeModuleWrap()
	{
	}

	/// <summary>
	/// Must run against a LuaState before any Lua code can use the type; the registrations are made
	/// between BeginClass and EndClass, so EndClass comes last.
	/// </summary>
	public static void Register(LuaInterface.LuaState L)
	{
		L.BeginClass(typeof(UnityEngine.ParticleSystem.RotationOverLifetimeModule), null, null);
		// "New" lets a script build a module value; it is routed to _Create, which ignores any
		// arguments.
		L.RegFunction("New", new LuaCSFunction(UnityEngine_ParticleSystem_RotationOverLifetimeModuleWrap._CreateUnityEngine_ParticleSystem_RotationOverLifetimeModule));
		L.RegFunction("__tostring", new LuaCSFunction(LuaInterface.ToLua.op_ToString));
		// Each RegVar pairs a getter with a setter, so reading module.enabled in Lua calls
		// get_enabled and assigning to it calls set_enabled; all seven properties get both.
		L.RegVar("enabled", new LuaCSFunction(UnityEngine_ParticleSystem_RotationOverLifetimeModuleWrap.get_enabled), new LuaCSFunction(UnityEngine_ParticleSystem_RotationOverLifetimeModuleWrap.set_enabled));
		L.RegVar("x", new LuaCSFunction(UnityEngine_ParticleSystem_RotationOverLifetimeModuleWrap.get_x), new LuaCSFunction(UnityEngine_ParticleSystem_RotationOverLifetimeModuleWrap.set_x));
		// The multiplier properties are plain floats, while x, y and z hold whole MinMaxCurve
		// structs, so the two groups use different stack conversions.
		L.RegVar("xMultiplier", new LuaCSFunction(UnityEngine_ParticleSystem_RotationOverLifetimeModuleWrap.get_xMultiplier), new LuaCSFunction(UnityEngine_ParticleSystem_RotationOverLifetimeModuleWrap.set_xMultiplier));
		L.RegVar("y", new LuaCSFunction(UnityEngine_ParticleSystem_RotationOverLifetimeModuleWrap.get_y), new LuaCSFunction(UnityEngine_ParticleSystem_RotationOverLifetimeModuleWrap.set_y));
		L.RegVar("yMultiplier", new LuaCSFunction(UnityEngine_ParticleSystem_RotationOverLifetimeModuleWrap.get_yMultiplier), new LuaCSFunction(UnityEngine_ParticleSystem_RotationOverLifetimeModuleWrap.set_yMultiplier));
		L.RegVar("z", new LuaCSFunction(UnityEngine_ParticleSystem_RotationOverLifetimeModuleWrap.get_z), new LuaCSFunction(UnityEngine_ParticleSystem_RotationOverLifetimeModuleWrap.set_z));
		L.RegVar("zMultiplier", new LuaCSFunction(UnityEngine_ParticleSystem_RotationOverLifetimeModuleWrap.get_zMultiplier), new LuaCSFunction(UnityEngine_ParticleSystem_RotationOverLifetimeModuleWrap.set_zMultiplier));
		L.RegVar("separateAxes", new LuaCSFunction(UnityEngine_ParticleSystem_RotationOverLifetimeModuleWrap.get_separateAxes), new LuaCSFunction(UnityEngine_ParticleSystem_RotationOverLifetimeModuleWrap.set_separateAxes));
		L.EndClass();
	}

	/// <summary>
	/// Constructor callback behind "New"; the return of 1 tells Lua that one result was left on the
	/// stack. The attribute marks the static method for use as a callback from native code.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int _CreateUnityEngine_ParticleSystem_RotationOverLifetimeModule(IntPtr L)
	{
		// The parameterless struct constructor zero-initialises every field, and PushValue places
		// that value on the stack.
		ToLua.PushValue(L, new UnityEngine.ParticleSystem.RotationOverLifetimeModule());
		return 1;
	}

	/// <summary>
	/// Getter for enabled: slot 1 holds the module, the boolean is pushed, and 1 is returned as the
	/// result count.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_enabled(IntPtr L)
	{
		// obj is declared outside the try so the catch block can still pass whatever was read,
		// possibly null, to the error report.
		object obj = null;
		int result;
		try
		{
			obj = ToLua.ToObject(L, 1);
			// Unboxing a null object to a struct type throws NullReferenceException, and a
			// different boxed type throws InvalidCastException; both land in the catch below,
			// which is how a nil or wrong receiver gets reported.
			UnityEngine.ParticleSystem.RotationOverLifetimeModule rotationOverLifetimeModule = (UnityEngine.ParticleSystem.RotationOverLifetimeModule)obj;
			bool b = rotationOverLifetimeModule.enabled;
			LuaDLL.lua_pushboolean(L, b);
			result = 1;
		}
		catch (Exception e)
		{
			// The exception, the receiver and a message naming the property are handed to
			// toluaL_exception, whose return value becomes this callback's result.
			result = LuaDLL.toluaL_exception(L, e, obj, "attempt to index enabled on a nil value");
		}
		return result;
	}

	/// <summary>
	/// Getter for x; a MinMaxCurve has no Lua primitive counterpart, so unlike the float and bool
	/// getters it is pushed with the generic ToLua.PushValue.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_x(IntPtr L)
	{
		object obj = null;
		int result;
		try
		{
			obj = ToLua.ToObject(L, 1);
			UnityEngine.ParticleSystem.RotationOverLifetimeModule rotationOverLifetimeModule = (UnityEngine.ParticleSystem.RotationOverLifetimeModule)obj;
			UnityEngine.ParticleSystem.MinMaxCurve minMaxCurve = rotationOverLifetimeModule.x;
			ToLua.PushValue(L, minMaxCurve);
			result = 1;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, obj, "attempt to index x on a nil value");
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_xMultiplier(IntPtr L)
	{
		object obj = null;
		int result;
		try
		{
			obj = ToLua.ToObject(L, 1);
			UnityEngine.ParticleSystem.RotationOverLifetimeModule rotationOverLifetimeModule = (UnityEngine.ParticleSystem.RotationOverLifetimeModule)obj;
			float d = rotationOverLifetimeModule.xMultiplier;
			// Lua numbers are doubles, so the float widens exactly; a stored 0.1f reads back in
			// Lua as about 0.10000000149, not 0.1.
			LuaDLL.lua_pushnumber(L, (double)d);
			result = 1;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, obj, "attempt to index xMultiplier on a nil value");
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_y(IntPtr L)
	{
		object obj = null;
		int result;
		try
		{
			obj = ToLua.ToObject(L, 1);
			UnityEngine.ParticleSystem.RotationOverLifetimeModule rotationOverLifetimeModule = (UnityEngine.ParticleSystem.RotationOverLifetimeModule)obj;
			UnityEngine.ParticleSystem.MinMaxCurve minMaxCurve = rotationOverLifetimeModule.y;
			ToLua.PushValue(L, minMaxCurve);
			result = 1;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, obj, "attempt to index y on a nil value");
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_yMultiplier(IntPtr L)
	{
		object obj = null;
		int result;
		try
		{
			obj = ToLua.ToObject(L, 1);
			UnityEngine.ParticleSystem.RotationOverLifetimeModule rotationOverLifetimeModule = (UnityEngine.ParticleSystem.RotationOverLifetimeModule)obj;
			float d = rotationOverLifetimeModule.yMultiplier;
			LuaDLL.lua_pushnumber(L, (double)d);
			result = 1;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, obj, "attempt to index yMultiplier on a nil value");
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_z(IntPtr L)
	{
		object obj = null;
		int result;
		try
		{
			obj = ToLua.ToObject(L, 1);
			UnityEngine.ParticleSystem.RotationOverLifetimeModule rotationOverLifetimeModule = (UnityEngine.ParticleSystem.RotationOverLifetimeModule)obj;
			UnityEngine.ParticleSystem.MinMaxCurve minMaxCurve = rotationOverLifetimeModule.z;
			ToLua.PushValue(L, minMaxCurve);
			result = 1;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, obj, "attempt to index z on a nil value");
		}
		return result;
	}

	/// <summary>
	/// Getter for zMultiplier, identical in shape to the x and y multiplier getters.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_zMultiplier(IntPtr L)
	{
		object obj = null;
		int result;
		try
		{
			obj = ToLua.ToObject(L, 1);
			UnityEngine.ParticleSystem.RotationOverLifetimeModule rotationOverLifetimeModule = (UnityEngine.ParticleSystem.RotationOverLifetimeModule)obj;
			float d = rotationOverLifetimeModule.zMultiplier;
			LuaDLL.lua_pushnumber(L, (double)d);
			result = 1;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, obj, "attempt to index zMultiplier on a nil value");
		}
		return result;
	}

	/// <summary>
	/// Getter for separateAxes, following the same pattern as get_enabled.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_separateAxes(IntPtr L)
	{
		object obj = null;
		int result;
		try
		{
			obj = ToLua.ToObject(L, 1);
			UnityEngine.ParticleSystem.RotationOverLifetimeModule rotationOverLifetimeModule = (UnityEngine.ParticleSystem.RotationOverLifetimeModule)obj;
			bool b = rotationOverLifetimeModule.separateAxes;
			LuaDLL.lua_pushboolean(L, b);
			result = 1;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, obj, "attempt to index separateAxes on a nil value");
		}
		return result;
	}

	/// <summary>
	/// Setter for enabled; Lua passes the module in slot 1 and the new value in slot 2, and 0 is
	/// returned because nothing is pushed.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_enabled(IntPtr L)
	{
		object obj = null;
		int result;
		try
		{
			obj = ToLua.ToObject(L, 1);
			UnityEngine.ParticleSystem.RotationOverLifetimeModule rotationOverLifetimeModule = (UnityEngine.ParticleSystem.RotationOverLifetimeModule)obj;
			// Slot 2 is read only after the receiver has unboxed successfully, and the assignment
			// comes after it, so a failure here leaves the module untouched.
			bool enabled = LuaDLL.luaL_checkboolean(L, 2);
			rotationOverLifetimeModule.enabled = enabled;
			// The cast unboxed a copy, so the assignment above changed only this local struct;
			// SetBack is given slot 1 and the updated copy so that the value Lua holds in that
			// slot can reflect the change.
			ToLua.SetBack(L, 1, rotationOverLifetimeModule);
			result = 0;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, obj, "attempt to index enabled on a nil value");
		}
		return result;
	}

	/// <summary>
	/// Setter for x; the whole curve is replaced at once rather than edited in place.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_x(IntPtr L)
	{
		object obj = null;
		int result;
		try
		{
			obj = ToLua.ToObject(L, 1);
			UnityEngine.ParticleSystem.RotationOverLifetimeModule rotationOverLifetimeModule = (UnityEngine.ParticleSystem.RotationOverLifetimeModule)obj;
			// StackTraits<MinMaxCurve>.Check reads slot 2 as a curve, the counterpart of PushValue
			// in get_x.
			UnityEngine.ParticleSystem.MinMaxCurve x = StackTraits<UnityEngine.ParticleSystem.MinMaxCurve>.Check(L, 2);
			rotationOverLifetimeModule.x = x;
			ToLua.SetBack(L, 1, rotationOverLifetimeModule);
			result = 0;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, obj, "attempt to index x on a nil value");
		}
		return result;
	}

	/// <summary>
	/// Setter for xMultiplier; it takes any Lua number and narrows it to float before assigning.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_xMultiplier(IntPtr L)
	{
		object obj = null;
		int result;
		try
		{
			obj = ToLua.ToObject(L, 1);
			UnityEngine.ParticleSystem.RotationOverLifetimeModule rotationOverLifetimeModule = (UnityEngine.ParticleSystem.RotationOverLifetimeModule)obj;
			// The double from Lua is narrowed to float here: 0.1 becomes 0.100000001490116, and
			// values beyond float range, such as 1e40, become infinity.
			float xMultiplier = (float)LuaDLL.luaL_checknumber(L, 2);
			rotationOverLifetimeModule.xMultiplier = xMultiplier;
			ToLua.SetBack(L, 1, rotationOverLifetimeModule);
			result = 0;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, obj, "attempt to index xMultiplier on a nil value");
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_y(IntPtr L)
	{
		object obj = null;
		int result;
		try
		{
			obj = ToLua.ToObject(L, 1);
			UnityEngine.ParticleSystem.RotationOverLifetimeModule rotationOverLifetimeModule = (UnityEngine.ParticleSystem.RotationOverLifetimeModule)obj;
			UnityEngine.ParticleSystem.MinMaxCurve y = StackTraits<UnityEngine.ParticleSystem.MinMaxCurve>.Check(L, 2);
			rotationOverLifetimeModule.y = y;
			ToLua.SetBack(L, 1, rotationOverLifetimeModule);
			result = 0;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, obj, "attempt to index y on a nil value");
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_yMultiplier(IntPtr L)
	{
		object obj = null;
		int result;
		try
		{
			obj = ToLua.ToObject(L, 1);
			UnityEngine.ParticleSystem.RotationOverLifetimeModule rotationOverLifetimeModule = (UnityEngine.ParticleSystem.RotationOverLifetimeModule)obj;
			float yMultiplier = (float)LuaDLL.luaL_checknumber(L, 2);
			rotationOverLifetimeModule.yMultiplier = yMultiplier;
			ToLua.SetBack(L, 1, rotationOverLifetimeModule);
			result = 0;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, obj, "attempt to index yMultiplier on a nil value");
		}
		return result;
	}

	/// <summary>
	/// Setter for z, the same steps as set_x and set_y applied to the z curve.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_z(IntPtr L)
	{
		object obj = null;
		int result;
		try
		{
			obj = ToLua.ToObject(L, 1);
			UnityEngine.ParticleSystem.RotationOverLifetimeModule rotationOverLifetimeModule = (UnityEngine.ParticleSystem.RotationOverLifetimeModule)obj;
			UnityEngine.ParticleSystem.MinMaxCurve z = StackTraits<UnityEngine.ParticleSystem.MinMaxCurve>.Check(L, 2);
			rotationOverLifetimeModule.z = z;
			ToLua.SetBack(L, 1, rotationOverLifetimeModule);
			result = 0;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, obj, "attempt to index z on a nil value");
		}
		return result;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_zMultiplier(IntPtr L)
	{
		object obj = null;
		int result;
		try
		{
			obj = ToLua.ToObject(L, 1);
			UnityEngine.ParticleSystem.RotationOverLifetimeModule rotationOverLifetimeModule = (UnityEngine.ParticleSystem.RotationOverLifetimeModule)obj;
			float zMultiplier = (float)LuaDLL.luaL_checknumber(L, 2);
			rotationOverLifetimeModule.zMultiplier = zMultiplier;
			ToLua.SetBack(L, 1, rotationOverLifetimeModule);
			result = 0;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, obj, "attempt to index zMultiplier on a nil value");
		}
		return result;
	}

	/// <summary>
	/// Setter for separateAxes, the last registered property; it follows set_enabled step for step,
	/// reading a boolean from slot 2.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_separateAxes(IntPtr L)
	{
		object obj = null;
		int result;
		try
		{
			obj = ToLua.ToObject(L, 1);
			UnityEngine.ParticleSystem.RotationOverLifetimeModule rotationOverLifetimeModule = (UnityEngine.ParticleSystem.RotationOverLifetimeModule)obj;
			bool separateAxes = LuaDLL.luaL_checkboolean(L, 2);
			rotationOverLifetimeModule.separateAxes = separateAxes;
			// As in every setter here, the modified copy goes back to slot 1 before the callback
			// returns a result count of 0.
			ToLua.SetBack(L, 1, rotationOverLifetimeModule);
			result = 0;
		}
		catch (Exception e)
		{
			result = LuaDLL.toluaL_exception(L, e, obj, "attempt to index separateAxes on a nil value");
		}
		return result;
	}
}
