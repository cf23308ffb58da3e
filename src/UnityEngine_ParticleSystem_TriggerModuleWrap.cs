/// <summary>
/// Lets Lua scripts create and edit UnityEngine.ParticleSystem.TriggerModule values through the
/// tolua LuaInterface layer. Register declares the Lua class and binds each Lua-visible name to one
/// of the static callbacks below. Every callback reads its arguments from the Lua stack at L, calls
/// the matching TriggerModule member, pushes any result and returns the count of values pushed. The
/// module is a struct, so each callback works on an unboxed copy, and every mutating callback
/// passes that copy to SetBack for slot 1 after changing it. Exceptions are caught in each callback
/// and turned into Lua errors through toluaL_exception.
/// </summary>
public class UnityEngine_ParticleSystem_TriggerModuleWrap
{
	public static void Register(LuaInterface.LuaState L)
	{
		// The RegFunction and RegVar calls must come between BeginClass and EndClass so they
		// attach to this class; null is passed as the base type.
		L.BeginClass(typeof(UnityEngine.ParticleSystem.TriggerModule), null);
		L.RegFunction("SetCollider", SetCollider);
		L.RegFunction("GetCollider", GetCollider);
		// Lua code calls New to get a default-valued module that is not taken from any particle
		// system.
		L.RegFunction("New", _CreateUnityEngine_ParticleSystem_TriggerModule);
		L.RegFunction("__tostring", LuaInterface.ToLua.op_ToString);
		// Each RegVar pairs a Lua field name with a getter and a setter callback.
		L.RegVar("enabled", get_enabled, set_enabled);
		L.RegVar("inside", get_inside, set_inside);
		L.RegVar("outside", get_outside, set_outside);
		L.RegVar("enter", get_enter, set_enter);
		L.RegVar("exit", get_exit, set_exit);
		L.RegVar("radiusScale", get_radiusScale, set_radiusScale);
		// A null setter makes maxColliderCount read-only from Lua.
		L.RegVar("maxColliderCount", get_maxColliderCount, null);
		L.EndClass();
	}

	/// <summary>
	/// The attribute marks the static method as a native callback for AOT builds, since Lua calls
	/// it through a function pointer.
	/// </summary>
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int _CreateUnityEngine_ParticleSystem_TriggerModule(System.IntPtr L)
	{
		// Returning 1 tells Lua that one value, the new module, was pushed.
		LuaInterface.ToLua.PushValue(L, new UnityEngine.ParticleSystem.TriggerModule());
		return 1;
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int SetCollider(System.IntPtr L)
	{
		try
		{
			// Exactly three arguments are required: the module itself, the index and the
			// component, as in module:SetCollider(0, c) with colon syntax.
			LuaInterface.ToLua.CheckArgsCount(L, 3);
			UnityEngine.ParticleSystem.TriggerModule obj = (UnityEngine.ParticleSystem.TriggerModule)LuaInterface.ToLua.CheckObject(L, 1, typeof(UnityEngine.ParticleSystem.TriggerModule));
			// The double from Lua is cast to int, which truncates toward zero: 2.7 becomes 2 and
			// -1.5 becomes -1.
			int arg0 = (int)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
			UnityEngine.Component arg1 = (UnityEngine.Component)LuaInterface.ToLua.CheckObject<UnityEngine.Component>(L, 3);
			obj.SetCollider(arg0, arg1);
			// obj is an unboxed copy, so without handing it back for slot 1 the Lua-side module
			// would not show the new collider.
			LuaInterface.ToLua.SetBack(L, 1, obj);
			// No values are returned to Lua.
			return 0;
		}
		catch (System.Exception e)
		{
			// Any failure, including a wrong argument count or type, is converted into a Lua error
			// instead of escaping into native code.
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int GetCollider(System.IntPtr L)
	{
		try
		{
			// Two arguments are required: the module and the collider index.
			LuaInterface.ToLua.CheckArgsCount(L, 2);
			UnityEngine.ParticleSystem.TriggerModule obj = (UnityEngine.ParticleSystem.TriggerModule)LuaInterface.ToLua.CheckObject(L, 1, typeof(UnityEngine.ParticleSystem.TriggerModule));
			int arg0 = (int)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
			UnityEngine.Component o = obj.GetCollider(arg0);
			LuaInterface.ToLua.Push(L, o);
			// The getter still writes the copy back, keeping slot 1 consistent with the value that
			// was read.
			LuaInterface.ToLua.SetBack(L, 1, obj);
			// One value, the component (possibly null), is returned.
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e);
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int get_enabled(System.IntPtr L)
	{
		// o is declared outside the try so the catch can pass whatever ToObject produced, or null
		// if it failed first, to toluaL_exception together with the nil-index message.
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			// Unboxing a null object into a struct throws NullReferenceException, which lands in
			// the catch below. That is the case the "on a nil value" message describes.
			UnityEngine.ParticleSystem.TriggerModule obj = (UnityEngine.ParticleSystem.TriggerModule)o;
			bool ret = obj.enabled;
			// The bool becomes a Lua boolean, not a number.
			LuaInterface.LuaDLL.lua_pushboolean(L, ret);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index enabled on a nil value");
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int get_inside(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			UnityEngine.ParticleSystem.TriggerModule obj = (UnityEngine.ParticleSystem.TriggerModule)o;
			UnityEngine.ParticleSystemOverlapAction ret = obj.inside;
			// The ParticleSystemOverlapAction enum is pushed through ToLua.Push rather than as a
			// plain number.
			LuaInterface.ToLua.Push(L, ret);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index inside on a nil value");
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int get_outside(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			UnityEngine.ParticleSystem.TriggerModule obj = (UnityEngine.ParticleSystem.TriggerModule)o;
			UnityEngine.ParticleSystemOverlapAction ret = obj.outside;
			LuaInterface.ToLua.Push(L, ret);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index outside on a nil value");
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int get_enter(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			UnityEngine.ParticleSystem.TriggerModule obj = (UnityEngine.ParticleSystem.TriggerModule)o;
			UnityEngine.ParticleSystemOverlapAction ret = obj.enter;
			LuaInterface.ToLua.Push(L, ret);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index enter on a nil value");
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int get_exit(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			UnityEngine.ParticleSystem.TriggerModule obj = (UnityEngine.ParticleSystem.TriggerModule)o;
			UnityEngine.ParticleSystemOverlapAction ret = obj.exit;
			LuaInterface.ToLua.Push(L, ret);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index exit on a nil value");
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int get_radiusScale(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			UnityEngine.ParticleSystem.TriggerModule obj = (UnityEngine.ParticleSystem.TriggerModule)o;
			float ret = obj.radiusScale;
			// The float is widened to a Lua number, so Lua may show extra digits from binary
			// rounding.
			LuaInterface.LuaDLL.lua_pushnumber(L, ret);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index radiusScale on a nil value");
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int get_maxColliderCount(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			UnityEngine.ParticleSystem.TriggerModule obj = (UnityEngine.ParticleSystem.TriggerModule)o;
			int ret = obj.maxColliderCount;
			// maxColliderCount reaches Lua as an integer through lua_pushinteger.
			LuaInterface.LuaDLL.lua_pushinteger(L, ret);
			return 1;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index maxColliderCount on a nil value");
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int set_enabled(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			UnityEngine.ParticleSystem.TriggerModule obj = (UnityEngine.ParticleSystem.TriggerModule)o;
			// luaL_checkboolean requires a boolean in slot 2, and a wrong type raises an error
			// that the catch handles.
			bool arg0 = LuaInterface.LuaDLL.luaL_checkboolean(L, 2);
			obj.enabled = arg0;
			// As with every setter, the changed copy is passed back for slot 1; otherwise
			// assigning module.enabled from Lua would have no lasting effect.
			LuaInterface.ToLua.SetBack(L, 1, obj);
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index enabled on a nil value");
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int set_inside(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			UnityEngine.ParticleSystem.TriggerModule obj = (UnityEngine.ParticleSystem.TriggerModule)o;
			// CheckObject with the enum type checks slot 2 before the unboxing cast, so a
			// mismatched value raises an error instead of setting a wrong action.
			UnityEngine.ParticleSystemOverlapAction arg0 = (UnityEngine.ParticleSystemOverlapAction)LuaInterface.ToLua.CheckObject(L, 2, typeof(UnityEngine.ParticleSystemOverlapAction));
			obj.inside = arg0;
			LuaInterface.ToLua.SetBack(L, 1, obj);
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index inside on a nil value");
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int set_outside(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			UnityEngine.ParticleSystem.TriggerModule obj = (UnityEngine.ParticleSystem.TriggerModule)o;
			// The outside action is read and checked exactly as in set_inside.
			UnityEngine.ParticleSystemOverlapAction arg0 = (UnityEngine.ParticleSystemOverlapAction)LuaInterface.ToLua.CheckObject(L, 2, typeof(UnityEngine.ParticleSystemOverlapAction));
			obj.outside = arg0;
			LuaInterface.ToLua.SetBack(L, 1, obj);
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index outside on a nil value");
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int set_enter(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			UnityEngine.ParticleSystem.TriggerModule obj = (UnityEngine.ParticleSystem.TriggerModule)o;
			UnityEngine.ParticleSystemOverlapAction arg0 = (UnityEngine.ParticleSystemOverlapAction)LuaInterface.ToLua.CheckObject(L, 2, typeof(UnityEngine.ParticleSystemOverlapAction));
			// Only the enter action is changed on the copy, and the other fields keep their
			// values.
			obj.enter = arg0;
			LuaInterface.ToLua.SetBack(L, 1, obj);
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index enter on a nil value");
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int set_exit(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			UnityEngine.ParticleSystem.TriggerModule obj = (UnityEngine.ParticleSystem.TriggerModule)o;
			UnityEngine.ParticleSystemOverlapAction arg0 = (UnityEngine.ParticleSystemOverlapAction)LuaInterface.ToLua.CheckObject(L, 2, typeof(UnityEngine.ParticleSystemOverlapAction));
			// As with the other setters, the copy is changed first and then written back.
			obj.exit = arg0;
			LuaInterface.ToLua.SetBack(L, 1, obj);
			return 0;
		}
		catch (System.Exception e)
		{
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index exit on a nil value");
		}
	}

	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static int set_radiusScale(System.IntPtr L)
	{
		object o = null;

		try
		{
			o = LuaInterface.ToLua.ToObject(L, 1);
			UnityEngine.ParticleSystem.TriggerModule obj = (UnityEngine.ParticleSystem.TriggerModule)o;
			// The Lua double is narrowed to float, so values past float precision are rounded.
			float arg0 = (float)LuaInterface.LuaDLL.luaL_checknumber(L, 2);
			obj.radiusScale = arg0;
			LuaInterface.ToLua.SetBack(L, 1, obj);
			return 0;
		}
		catch (System.Exception e)
		{
			// The message names radiusScale so a nil module reports which field was being set.
			return LuaInterface.LuaDLL.toluaL_exception(L, e, o, "attempt to index radiusScale on a nil value");
		}
	}
}
