/*
 * Builds DOTween getter and setter delegates (DOGetter<T> and DOSetter<T>) from Lua functions for
 * a fixed set of value types, along with helpers that type-check such delegates on the Lua stack
 * and push them onto it. Each factory takes a LuaFunction, a LuaTable and a flag. A null function
 * yields a do-nothing delegate. Otherwise a per-type _Event wrapper is built around the function,
 * and one of its methods is bound into the returned delegate. With the flag set, the wrapper also
 * receives the table and its CallWithSelf method is bound; without it, the table is ignored and
 * Call is bound. No state is kept between calls, so every factory call produces a fresh wrapper
 * and delegate.
 */
using System;
using LuaInterface;
using UnityEngine;
using DG.Tweening.Core;
using DG.Tweening;
public partial class DelegateFactory
{
	/// <summary>
	/// Creates a DOSetter&lt;uint&gt; that forwards to the Lua function. The null check comes
	/// first, so when func is null neither flag nor self has any effect on the result.
	/// </summary>
	public DOSetter<uint> DG_Tweening_Core_DOSetter_uint(LuaFunction func, LuaTable self, bool flag)
	{
		if (func == null)
		{
			// A null function still produces a callable delegate rather than null, so code
			// invoking the setter without checking keeps working. The uint passed in is simply
			// discarded.
			DOSetter<uint> d=new DOSetter<uint>(
				delegate(uint param0)
				{
					return;
				}
			);
			return d;
		}
		else if (flag)
		{
			// With flag true, the wrapper is constructed with both the function and the table, and
			// the delegate is bound to CallWithSelf instead of Call.
			DG_Tweening_Core_DOSetter_uint_Event obj=new DG_Tweening_Core_DOSetter_uint_Event(func, self);
			DOSetter<uint> obj2=new DOSetter<uint>(obj.CallWithSelf);
			// Stores the MethodInfo of the delegate just built on the wrapper's method field. This
			// has to follow the delegate's construction, since the MethodInfo is read from that
			// delegate.
			obj.method=obj2.Method;
			return obj2;
		}
		else
		{
			// Without the flag, the table argument is dropped: the one-argument constructor
			// receives only the function, and Call is bound.
			DG_Tweening_Core_DOSetter_uint_Event obj=new DG_Tweening_Core_DOSetter_uint_Event(func);
			DOSetter<uint> obj2=new DOSetter<uint>(obj.Call);
			obj.method=obj2.Method;
			return obj2;
		}
	}
	/// <summary>
	/// Returns TypeChecker's verdict on whether the Lua value at index pos on state L fits
	/// DOSetter&lt;uint&gt;. The delegate type is passed with typeof, so one checker serves every
	/// helper in this file.
	/// </summary>
	bool Check_DG_Tweening_Core_DOSetter_uint(IntPtr L, int pos)
	{
		return TypeChecker.CheckDelegateType(typeof(DOSetter<uint>), L, pos);
	}
	/// <summary>
	/// Hands the delegate to ToLua.Push for state L; no conversion or null handling happens here.
	/// </summary>
	void Push_DG_Tweening_Core_DOSetter_uint(IntPtr L, DOSetter<uint> o)
	{
		ToLua.Push(L, o);
	}
	/// <summary>
	/// Getter counterpart for long: the returned delegate takes no argument and yields a long,
	/// using the same three-way choice on func and flag.
	/// </summary>
	public DOGetter<long> DG_Tweening_Core_DOGetter_long(LuaFunction func, LuaTable self, bool flag)
	{
		if (func == null)
		{
			DOGetter<long> d=new DOGetter<long>(
				delegate()
				{
					// With no Lua function, the getter reports 0, the default of long.
					return default(long);
				}
			);
			return d;
		}
		else if (flag)
		{
			// Binding CallWithSelf ties the delegate to a wrapper that holds both func and self.
			DG_Tweening_Core_DOGetter_long_Event obj=new DG_Tweening_Core_DOGetter_long_Event(func, self);
			DOGetter<long> obj2=new DOGetter<long>(obj.CallWithSelf);
			obj.method=obj2.Method;
			return obj2;
		}
		else
		{
			// Each call creates a new wrapper. Two delegates made from the same LuaFunction
			// therefore have different targets and do not compare equal under delegate equality.
			DG_Tweening_Core_DOGetter_long_Event obj=new DG_Tweening_Core_DOGetter_long_Event(func);
			DOGetter<long> obj2=new DOGetter<long>(obj.Call);
			obj.method=obj2.Method;
			return obj2;
		}
	}
	bool Check_DG_Tweening_Core_DOGetter_long(IntPtr L, int pos)
	{
		return TypeChecker.CheckDelegateType(typeof(DOGetter<long>), L, pos);
	}
	void Push_DG_Tweening_Core_DOGetter_long(IntPtr L, DOGetter<long> o)
	{
		ToLua.Push(L, o);
	}
	/// <summary>
	/// Setter for long, following the same pattern as the uint setter above.
	/// </summary>
	public DOSetter<long> DG_Tweening_Core_DOSetter_long(LuaFunction func, LuaTable self, bool flag)
	{
		if (func == null)
		{
			// The fallback accepts any long and does nothing, so a tween driven through it changes
			// no state.
			DOSetter<long> d=new DOSetter<long>(
				delegate(long param0)
				{
					return;
				}
			);
			return d;
		}
		else if (flag)
		{
			DG_Tweening_Core_DOSetter_long_Event obj=new DG_Tweening_Core_DOSetter_long_Event(func, self);
			// The delegate's target is the wrapper object, so the wrapper and the function and
			// table it holds stay reachable for as long as the delegate does.
			DOSetter<long> obj2=new DOSetter<long>(obj.CallWithSelf);
			obj.method=obj2.Method;
			return obj2;
		}
		else
		{
			DG_Tweening_Core_DOSetter_long_Event obj=new DG_Tweening_Core_DOSetter_long_Event(func);
			DOSetter<long> obj2=new DOSetter<long>(obj.Call);
			obj.method=obj2.Method;
			return obj2;
		}
	}
	/// <summary>
	/// Reports whether the value at pos can serve as a DOSetter&lt;long&gt;; the result comes
	/// straight from TypeChecker.
	/// </summary>
	bool Check_DG_Tweening_Core_DOSetter_long(IntPtr L, int pos)
	{
		return TypeChecker.CheckDelegateType(typeof(DOSetter<long>), L, pos);
	}
	void Push_DG_Tweening_Core_DOSetter_long(IntPtr L, DOSetter<long> o)
	{
		ToLua.Push(L, o);
	}
	/// <summary>
	/// Getter for ulong: a null func gives a constant-zero getter, and otherwise the result comes
	/// from the wrapper's Call or CallWithSelf.
	/// </summary>
	public DOGetter<ulong> DG_Tweening_Core_DOGetter_ulong(LuaFunction func, LuaTable self, bool flag)
	{
		if (func == null)
		{
			DOGetter<ulong> d=new DOGetter<ulong>(
				delegate()
				{
					// default(ulong) is 0, so with no function the tweened value always reads as
					// zero.
					return default(ulong);
				}
			);
			return d;
		}
		else if (flag)
		{
			DG_Tweening_Core_DOGetter_ulong_Event obj=new DG_Tweening_Core_DOGetter_ulong_Event(func, self);
			DOGetter<ulong> obj2=new DOGetter<ulong>(obj.CallWithSelf);
			obj.method=obj2.Method;
			return obj2;
		}
		else
		{
			DG_Tweening_Core_DOGetter_ulong_Event obj=new DG_Tweening_Core_DOGetter_ulong_Event(func);
			DOGetter<ulong> obj2=new DOGetter<ulong>(obj.Call);
			obj.method=obj2.Method;
			return obj2;
		}
	}
	bool Check_DG_Tweening_Core_DOGetter_ulong(IntPtr L, int pos)
	{
		return TypeChecker.CheckDelegateType(typeof(DOGetter<ulong>), L, pos);
	}
	void Push_DG_Tweening_Core_DOGetter_ulong(IntPtr L, DOGetter<ulong> o)
	{
		ToLua.Push(L, o);
	}
	/// <summary>
	/// Setter for ulong; self is passed to the wrapper only on the flag branch.
	/// </summary>
	public DOSetter<ulong> DG_Tweening_Core_DOSetter_ulong(LuaFunction func, LuaTable self, bool flag)
	{
		if (func == null)
		{
			DOSetter<ulong> d=new DOSetter<ulong>(
				delegate(ulong param0)
				{
					return;
				}
			);
			return d;
		}
		else if (flag)
		{
			// As with the other types, the wrapper type is specific to DOSetter<ulong>, and each
			// wrapper is built fresh per call.
			DG_Tweening_Core_DOSetter_ulong_Event obj=new DG_Tweening_Core_DOSetter_ulong_Event(func, self);
			DOSetter<ulong> obj2=new DOSetter<ulong>(obj.CallWithSelf);
			obj.method=obj2.Method;
			return obj2;
		}
		else
		{
			DG_Tweening_Core_DOSetter_ulong_Event obj=new DG_Tweening_Core_DOSetter_ulong_Event(func);
			DOSetter<ulong> obj2=new DOSetter<ulong>(obj.Call);
			obj.method=obj2.Method;
			return obj2;
		}
	}
	bool Check_DG_Tweening_Core_DOSetter_ulong(IntPtr L, int pos)
	{
		return TypeChecker.CheckDelegateType(typeof(DOSetter<ulong>), L, pos);
	}
	void Push_DG_Tweening_Core_DOSetter_ulong(IntPtr L, DOSetter<ulong> o)
	{
		ToLua.Push(L, o);
	}
	/// <summary>
	/// Getter for string values, using the same construction as the numeric getters.
	/// </summary>
	public DOGetter<string> DG_Tweening_Core_DOGetter_string(LuaFunction func, LuaTable self, bool flag)
	{
		if (func == null)
		{
			DOGetter<string> d=new DOGetter<string>(
				delegate()
				{
					// For string, the default is null rather than an empty string, so with no
					// function this getter returns null.
					return default(string);
				}
			);
			return d;
		}
		else if (flag)
		{
			DG_Tweening_Core_DOGetter_string_Event obj=new DG_Tweening_Core_DOGetter_string_Event(func, self);
			DOGetter<string> obj2=new DOGetter<string>(obj.CallWithSelf);
			obj.method=obj2.Method;
			return obj2;
		}
		else
		{
			DG_Tweening_Core_DOGetter_string_Event obj=new DG_Tweening_Core_DOGetter_string_Event(func);
			DOGetter<string> obj2=new DOGetter<string>(obj.Call);
			obj.method=obj2.Method;
			return obj2;
		}
	}
	bool Check_DG_Tweening_Core_DOGetter_string(IntPtr L, int pos)
	{
		return TypeChecker.CheckDelegateType(typeof(DOGetter<string>), L, pos);
	}
	void Push_DG_Tweening_Core_DOGetter_string(IntPtr L, DOGetter<string> o)
	{
		ToLua.Push(L, o);
	}
	/// <summary>
	/// Setter for string values.
	/// </summary>
	public DOSetter<string> DG_Tweening_Core_DOSetter_string(LuaFunction func, LuaTable self, bool flag)
	{
		if (func == null)
		{
			// The do-nothing setter ignores whatever string it receives, null included.
			DOSetter<string> d=new DOSetter<string>(
				delegate(string param0)
				{
					return;
				}
			);
			return d;
		}
		else if (flag)
		{
			DG_Tweening_Core_DOSetter_string_Event obj=new DG_Tweening_Core_DOSetter_string_Event(func, self);
			DOSetter<string> obj2=new DOSetter<string>(obj.CallWithSelf);
			obj.method=obj2.Method;
			return obj2;
		}
		else
		{
			DG_Tweening_Core_DOSetter_string_Event obj=new DG_Tweening_Core_DOSetter_string_Event(func);
			DOSetter<string> obj2=new DOSetter<string>(obj.Call);
			obj.method=obj2.Method;
			return obj2;
		}
	}
	bool Check_DG_Tweening_Core_DOSetter_string(IntPtr L, int pos)
	{
		return TypeChecker.CheckDelegateType(typeof(DOSetter<string>), L, pos);
	}
	void Push_DG_Tweening_Core_DOSetter_string(IntPtr L, DOSetter<string> o)
	{
		ToLua.Push(L, o);
	}
	/// <summary>
	/// Getter for Vector2; the same null, flag and non-flag branches apply.
	/// </summary>
	public DOGetter<UnityEngine.Vector2> DG_Tweening_Core_DOGetter_UnityEngine_Vector2(LuaFunction func, LuaTable self, bool flag)
	{
		if (func == null)
		{
			DOGetter<UnityEngine.Vector2> d=new DOGetter<UnityEngine.Vector2>(
				delegate()
				{
					// default(Vector2) is (0, 0), so a getter without a function reports the
					// origin.
					return default(UnityEngine.Vector2);
				}
			);
			return d;
		}
		else if (flag)
		{
			DG_Tweening_Core_DOGetter_UnityEngine_Vector2_Event obj=new DG_Tweening_Core_DOGetter_UnityEngine_Vector2_Event(func, self);
			DOGetter<UnityEngine.Vector2> obj2=new DOGetter<UnityEngine.Vector2>(obj.CallWithSelf);
			obj.method=obj2.Method;
			return obj2;
		}
		else
		{
			DG_Tweening_Core_DOGetter_UnityEngine_Vector2_Event obj=new DG_Tweening_Core_DOGetter_UnityEngine_Vector2_Event(func);
			DOGetter<UnityEngine.Vector2> obj2=new DOGetter<UnityEngine.Vector2>(obj.Call);
			obj.method=obj2.Method;
			return obj2;
		}
	}
	bool Check_DG_Tweening_Core_DOGetter_UnityEngine_Vector2(IntPtr L, int pos)
	{
		return TypeChecker.CheckDelegateType(typeof(DOGetter<UnityEngine.Vector2>), L, pos);
	}
	void Push_DG_Tweening_Core_DOGetter_UnityEngine_Vector2(IntPtr L, DOGetter<UnityEngine.Vector2> o)
	{
		ToLua.Push(L, o);
	}
	/// <summary>
	/// Getter for Vector3.
	/// </summary>
	public DOGetter<UnityEngine.Vector3> DG_Tweening_Core_DOGetter_UnityEngine_Vector3(LuaFunction func, LuaTable self, bool flag)
	{
		if (func == null)
		{
			DOGetter<UnityEngine.Vector3> d=new DOGetter<UnityEngine.Vector3>(
				delegate()
				{
					// default(Vector3) is (0, 0, 0).
					return default(UnityEngine.Vector3);
				}
			);
			return d;
		}
		else if (flag)
		{
			DG_Tweening_Core_DOGetter_UnityEngine_Vector3_Event obj=new DG_Tweening_Core_DOGetter_UnityEngine_Vector3_Event(func, self);
			DOGetter<UnityEngine.Vector3> obj2=new DOGetter<UnityEngine.Vector3>(obj.CallWithSelf);
			obj.method=obj2.Method;
			return obj2;
		}
		else
		{
			DG_Tweening_Core_DOGetter_UnityEngine_Vector3_Event obj=new DG_Tweening_Core_DOGetter_UnityEngine_Vector3_Event(func);
			DOGetter<UnityEngine.Vector3> obj2=new DOGetter<UnityEngine.Vector3>(obj.Call);
			obj.method=obj2.Method;
			return obj2;
		}
	}
	bool Check_DG_Tweening_Core_DOGetter_UnityEngine_Vector3(IntPtr L, int pos)
	{
		return TypeChecker.CheckDelegateType(typeof(DOGetter<UnityEngine.Vector3>), L, pos);
	}
	void Push_DG_Tweening_Core_DOGetter_UnityEngine_Vector3(IntPtr L, DOGetter<UnityEngine.Vector3> o)
	{
		ToLua.Push(L, o);
	}
	/// <summary>
	/// Getter for Vector4.
	/// </summary>
	public DOGetter<UnityEngine.Vector4> DG_Tweening_Core_DOGetter_UnityEngine_Vector4(LuaFunction func, LuaTable self, bool flag)
	{
		if (func == null)
		{
			DOGetter<UnityEngine.Vector4> d=new DOGetter<UnityEngine.Vector4>(
				delegate()
				{
					// default(Vector4) has all four components 0.
					return default(UnityEngine.Vector4);
				}
			);
			return d;
		}
		else if (flag)
		{
			DG_Tweening_Core_DOGetter_UnityEngine_Vector4_Event obj=new DG_Tweening_Core_DOGetter_UnityEngine_Vector4_Event(func, self);
			DOGetter<UnityEngine.Vector4> obj2=new DOGetter<UnityEngine.Vector4>(obj.CallWithSelf);
			obj.method=obj2.Method;
			return obj2;
		}
		else
		{
			DG_Tweening_Core_DOGetter_UnityEngine_Vector4_Event obj=new DG_Tweening_Core_DOGetter_UnityEngine_Vector4_Event(func);
			DOGetter<UnityEngine.Vector4> obj2=new DOGetter<UnityEngine.Vector4>(obj.Call);
			obj.method=obj2.Method;
			return obj2;
		}
	}
	bool Check_DG_Tweening_Core_DOGetter_UnityEngine_Vector4(IntPtr L, int pos)
	{
		return TypeChecker.CheckDelegateType(typeof(DOGetter<UnityEngine.Vector4>), L, pos);
	}
	void Push_DG_Tweening_Core_DOGetter_UnityEngine_Vector4(IntPtr L, DOGetter<UnityEngine.Vector4> o)
	{
		ToLua.Push(L, o);
	}
	/// <summary>
	/// Setter for Vector4; the no-function variant discards the vector it is given.
	/// </summary>
	public DOSetter<UnityEngine.Vector4> DG_Tweening_Core_DOSetter_UnityEngine_Vector4(LuaFunction func, LuaTable self, bool flag)
	{
		if (func == null)
		{
			DOSetter<UnityEngine.Vector4> d=new DOSetter<UnityEngine.Vector4>(
				delegate(UnityEngine.Vector4 param0)
				{
					return;
				}
			);
			return d;
		}
		else if (flag)
		{
			// The flag decides which constructor and which wrapper method are used; the table is
			// kept only here.
			DG_Tweening_Core_DOSetter_UnityEngine_Vector4_Event obj=new DG_Tweening_Core_DOSetter_UnityEngine_Vector4_Event(func, self);
			DOSetter<UnityEngine.Vector4> obj2=new DOSetter<UnityEngine.Vector4>(obj.CallWithSelf);
			obj.method=obj2.Method;
			return obj2;
		}
		else
		{
			DG_Tweening_Core_DOSetter_UnityEngine_Vector4_Event obj=new DG_Tweening_Core_DOSetter_UnityEngine_Vector4_Event(func);
			DOSetter<UnityEngine.Vector4> obj2=new DOSetter<UnityEngine.Vector4>(obj.Call);
			obj.method=obj2.Method;
			return obj2;
		}
	}
	bool Check_DG_Tweening_Core_DOSetter_UnityEngine_Vector4(IntPtr L, int pos)
	{
		return TypeChecker.CheckDelegateType(typeof(DOSetter<UnityEngine.Vector4>), L, pos);
	}
	void Push_DG_Tweening_Core_DOSetter_UnityEngine_Vector4(IntPtr L, DOSetter<UnityEngine.Vector4> o)
	{
		ToLua.Push(L, o);
	}
	/// <summary>
	/// Getter for Quaternion.
	/// </summary>
	public DOGetter<UnityEngine.Quaternion> DG_Tweening_Core_DOGetter_UnityEngine_Quaternion(LuaFunction func, LuaTable self, bool flag)
	{
		if (func == null)
		{
			DOGetter<UnityEngine.Quaternion> d=new DOGetter<UnityEngine.Quaternion>(
				delegate()
				{
					// default(Quaternion) has all four components zero, which differs from
					// Quaternion.identity (0, 0, 0, 1). With no function, the getter therefore
					// returns a zero quaternion rather than "no rotation".
					return default(UnityEngine.Quaternion);
				}
			);
			return d;
		}
		else if (flag)
		{
			DG_Tweening_Core_DOGetter_UnityEngine_Quaternion_Event obj=new DG_Tweening_Core_DOGetter_UnityEngine_Quaternion_Event(func, self);
			DOGetter<UnityEngine.Quaternion> obj2=new DOGetter<UnityEngine.Quaternion>(obj.CallWithSelf);
			obj.method=obj2.Method;
			return obj2;
		}
		else
		{
			DG_Tweening_Core_DOGetter_UnityEngine_Quaternion_Event obj=new DG_Tweening_Core_DOGetter_UnityEngine_Quaternion_Event(func);
			DOGetter<UnityEngine.Quaternion> obj2=new DOGetter<UnityEngine.Quaternion>(obj.Call);
			obj.method=obj2.Method;
			return obj2;
		}
	}
	bool Check_DG_Tweening_Core_DOGetter_UnityEngine_Quaternion(IntPtr L, int pos)
	{
		return TypeChecker.CheckDelegateType(typeof(DOGetter<UnityEngine.Quaternion>), L, pos);
	}
	void Push_DG_Tweening_Core_DOGetter_UnityEngine_Quaternion(IntPtr L, DOGetter<UnityEngine.Quaternion> o)
	{
		ToLua.Push(L, o);
	}
	/// <summary>
	/// Setter for Quaternion, built in the same three ways as the other setters.
	/// </summary>
	public DOSetter<UnityEngine.Quaternion> DG_Tweening_Core_DOSetter_UnityEngine_Quaternion(LuaFunction func, LuaTable self, bool flag)
	{
		if (func == null)
		{
			DOSetter<UnityEngine.Quaternion> d=new DOSetter<UnityEngine.Quaternion>(
				delegate(UnityEngine.Quaternion param0)
				{
					return;
				}
			);
			return d;
		}
		else if (flag)
		{
			DG_Tweening_Core_DOSetter_UnityEngine_Quaternion_Event obj=new DG_Tweening_Core_DOSetter_UnityEngine_Quaternion_Event(func, self);
			DOSetter<UnityEngine.Quaternion> obj2=new DOSetter<UnityEngine.Quaternion>(obj.CallWithSelf);
			obj.method=obj2.Method;
			return obj2;
		}
		else
		{
			DG_Tweening_Core_DOSetter_UnityEngine_Quaternion_Event obj=new DG_Tweening_Core_DOSetter_UnityEngine_Quaternion_Event(func);
			DOSetter<UnityEngine.Quaternion> obj2=new DOSetter<UnityEngine.Quaternion>(obj.Call);
			obj.method=obj2.Method;
			return obj2;
		}
	}
	/// <summary>
	/// Checks the stack value against DOSetter&lt;Quaternion&gt;; a delegate of another DOTween
	/// type is judged separately by its own helper.
	/// </summary>
	bool Check_DG_Tweening_Core_DOSetter_UnityEngine_Quaternion(IntPtr L, int pos)
	{
		return TypeChecker.CheckDelegateType(typeof(DOSetter<UnityEngine.Quaternion>), L, pos);
	}
	void Push_DG_Tweening_Core_DOSetter_UnityEngine_Quaternion(IntPtr L, DOSetter<UnityEngine.Quaternion> o)
	{
		ToLua.Push(L, o);
	}
	/// <summary>
	/// Getter for Color.
	/// </summary>
	public DOGetter<UnityEngine.Color> DG_Tweening_Core_DOGetter_UnityEngine_Color(LuaFunction func, LuaTable self, bool flag)
	{
		if (func == null)
		{
			DOGetter<UnityEngine.Color> d=new DOGetter<UnityEngine.Color>(
				delegate()
				{
					// default(Color) has r, g, b and a all 0, which is fully transparent black, so
					// a missing function makes the getter report an invisible colour.
					return default(UnityEngine.Color);
				}
			);
			return d;
		}
		else if (flag)
		{
			DG_Tweening_Core_DOGetter_UnityEngine_Color_Event obj=new DG_Tweening_Core_DOGetter_UnityEngine_Color_Event(func, self);
			DOGetter<UnityEngine.Color> obj2=new DOGetter<UnityEngine.Color>(obj.CallWithSelf);
			obj.method=obj2.Method;
			return obj2;
		}
		else
		{
			DG_Tweening_Core_DOGetter_UnityEngine_Color_Event obj=new DG_Tweening_Core_DOGetter_UnityEngine_Color_Event(func);
			DOGetter<UnityEngine.Color> obj2=new DOGetter<UnityEngine.Color>(obj.Call);
			obj.method=obj2.Method;
			return obj2;
		}
	}
	bool Check_DG_Tweening_Core_DOGetter_UnityEngine_Color(IntPtr L, int pos)
	{
		return TypeChecker.CheckDelegateType(typeof(DOGetter<UnityEngine.Color>), L, pos);
	}
	void Push_DG_Tweening_Core_DOGetter_UnityEngine_Color(IntPtr L, DOGetter<UnityEngine.Color> o)
	{
		ToLua.Push(L, o);
	}
	/// <summary>
	/// Setter for Color.
	/// </summary>
	public DOSetter<UnityEngine.Color> DG_Tweening_Core_DOSetter_UnityEngine_Color(LuaFunction func, LuaTable self, bool flag)
	{
		if (func == null)
		{
			// Ignores the colour it is handed, so nothing is written when no Lua function exists.
			DOSetter<UnityEngine.Color> d=new DOSetter<UnityEngine.Color>(
				delegate(UnityEngine.Color param0)
				{
					return;
				}
			);
			return d;
		}
		else if (flag)
		{
			DG_Tweening_Core_DOSetter_UnityEngine_Color_Event obj=new DG_Tweening_Core_DOSetter_UnityEngine_Color_Event(func, self);
			DOSetter<UnityEngine.Color> obj2=new DOSetter<UnityEngine.Color>(obj.CallWithSelf);
			// The method field receives the MethodInfo of CallWithSelf here, and that of Call in
			// the other branch.
			obj.method=obj2.Method;
			return obj2;
		}
		else
		{
			DG_Tweening_Core_DOSetter_UnityEngine_Color_Event obj=new DG_Tweening_Core_DOSetter_UnityEngine_Color_Event(func);
			DOSetter<UnityEngine.Color> obj2=new DOSetter<UnityEngine.Color>(obj.Call);
			obj.method=obj2.Method;
			return obj2;
		}
	}
	bool Check_DG_Tweening_Core_DOSetter_UnityEngine_Color(IntPtr L, int pos)
	{
		return TypeChecker.CheckDelegateType(typeof(DOSetter<UnityEngine.Color>), L, pos);
	}
	void Push_DG_Tweening_Core_DOSetter_UnityEngine_Color(IntPtr L, DOSetter<UnityEngine.Color> o)
	{
		ToLua.Push(L, o);
	}
	/// <summary>
	/// Getter for Rect.
	/// </summary>
	public DOGetter<UnityEngine.Rect> DG_Tweening_Core_DOGetter_UnityEngine_Rect(LuaFunction func, LuaTable self, bool flag)
	{
		if (func == null)
		{
			DOGetter<UnityEngine.Rect> d=new DOGetter<UnityEngine.Rect>(
				delegate()
				{
					// default(Rect) sits at (0, 0) with width and height 0.
					return default(UnityEngine.Rect);
				}
			);
			return d;
		}
		else if (flag)
		{
			DG_Tweening_Core_DOGetter_UnityEngine_Rect_Event obj=new DG_Tweening_Core_DOGetter_UnityEngine_Rect_Event(func, self);
			DOGetter<UnityEngine.Rect> obj2=new DOGetter<UnityEngine.Rect>(obj.CallWithSelf);
			obj.method=obj2.Method;
			return obj2;
		}
		else
		{
			DG_Tweening_Core_DOGetter_UnityEngine_Rect_Event obj=new DG_Tweening_Core_DOGetter_UnityEngine_Rect_Event(func);
			DOGetter<UnityEngine.Rect> obj2=new DOGetter<UnityEngine.Rect>(obj.Call);
			obj.method=obj2.Method;
			return obj2;
		}
	}
	bool Check_DG_Tweening_Core_DOGetter_UnityEngine_Rect(IntPtr L, int pos)
	{
		return TypeChecker.CheckDelegateType(typeof(DOGetter<UnityEngine.Rect>), L, pos);
	}
	void Push_DG_Tweening_Core_DOGetter_UnityEngine_Rect(IntPtr L, DOGetter<UnityEngine.Rect> o)
	{
		ToLua.Push(L, o);
	}
	/// <summary>
	/// Setter for Rect, the last pairing in this set; its structure matches every other factory
	/// here.
	/// </summary>
	public DOSetter<UnityEngine.Rect> DG_Tweening_Core_DOSetter_UnityEngine_Rect(LuaFunction func, LuaTable self, bool flag)
	{
		if (func == null)
		{
			DOSetter<UnityEngine.Rect> d=new DOSetter<UnityEngine.Rect>(
				delegate(UnityEngine.Rect param0)
				{
					// The incoming Rect is dropped without effect.
					return;
				}
			);
			return d;
		}
		else if (flag)
		{
			DG_Tweening_Core_DOSetter_UnityEngine_Rect_Event obj=new DG_Tweening_Core_DOSetter_UnityEngine_Rect_Event(func, self);
			DOSetter<UnityEngine.Rect> obj2=new DOSetter<UnityEngine.Rect>(obj.CallWithSelf);
			obj.method=obj2.Method;
			return obj2;
		}
		else
		{
			// The table argument is not used in this branch, even when a non-null table was
			// passed.
			DG_Tweening_Core_DOSetter_UnityEngine_Rect_Event obj=new DG_Tweening_Core_DOSetter_UnityEngine_Rect_Event(func);
			DOSetter<UnityEngine.Rect> obj2=new DOSetter<UnityEngine.Rect>(obj.Call);
			obj.method=obj2.Method;
			return obj2;
		}
	}
	/// <summary>
	/// Returns whether the value at pos fits DOSetter&lt;Rect&gt;, exactly as TypeChecker reports
	/// it.
	/// </summary>
	bool Check_DG_Tweening_Core_DOSetter_UnityEngine_Rect(IntPtr L, int pos)
	{
		return TypeChecker.CheckDelegateType(typeof(DOSetter<UnityEngine.Rect>), L, pos);
	}
	/// <summary>
	/// Pushes the Rect setter delegate to L through ToLua.Push.
	/// </summary>
	void Push_DG_Tweening_Core_DOSetter_UnityEngine_Rect(IntPtr L, DOSetter<UnityEngine.Rect> o)
	{
		ToLua.Push(L, o);
	}
}
