/*
 * Exposes static Spine-Unity skeleton helper functions to Lua through ToLua, grouped in one static
 * library table named SkeletonExtensions. Register opens that table, binds each Lua name to a
 * private callback and closes it again, so none of the callbacks can be reached from Lua until
 * Register has run against the LuaState. Each callback reads its arguments off the Lua stack and
 * picks an overload by argument count. Where several overloads share a count, it picks by runtime
 * type checks tried in a fixed order. It then forwards to Spine.Unity.SkeletonExtensions, pushes
 * any result and returns how many values it pushed. Arguments that match no branch raise a Lua
 * error, and any .NET exception thrown on the way is turned into a Lua error instead of unwinding
 * into the native caller.
 */
using System;
using LuaInterface;

public class Spine_Unity_SkeletonExtensionsWrap
{
	/// <summary>
	/// Every RegFunction call must sit between BeginStaticLibs and EndStaticLibs, because that pair
	/// decides which Lua table the names land in. Each Lua name equals the C# method it forwards
	/// to, so Lua scripts call SkeletonExtensions.GetColor and so on.
	/// </summary>
	public static void Register(LuaState L)
	{
		L.BeginStaticLibs("SkeletonExtensions");
		L.RegFunction("GetColor", GetColor);
		L.RegFunction("GetColorTintBlack", GetColorTintBlack);
		L.RegFunction("SetColor", SetColor);
		L.RegFunction("SetLocalScale", SetLocalScale);
		L.RegFunction("GetMatrix4x4", GetMatrix4x4);
		L.RegFunction("SetLocalPosition", SetLocalPosition);
		L.RegFunction("GetLocalPosition", GetLocalPosition);
		L.RegFunction("GetSkeletonSpacePosition", GetSkeletonSpacePosition);
		L.RegFunction("GetWorldPosition", GetWorldPosition);
		L.RegFunction("GetQuaternion", GetQuaternion);
		L.RegFunction("GetLocalQuaternion", GetLocalQuaternion);
		L.RegFunction("GetLocalScale", GetLocalScale);
		L.RegFunction("GetWorldToLocalMatrix", GetWorldToLocalMatrix);
		L.RegFunction("WorldToLocal", WorldToLocal);
		L.RegFunction("SetPositionSkeletonSpace", SetPositionSkeletonSpace);
		L.RegFunction("GetMaterial", GetMaterial);
		L.RegFunction("GetLocalVertices", GetLocalVertices);
		L.RegFunction("GetWorldVertices", GetWorldVertices);
		L.EndStaticLibs();
	}

	/// <summary>
	/// The attribute marks the static method as a native callback of the LuaCSFunction delegate
	/// type, which AOT platforms need to hand it to the Lua runtime as a function pointer. The int
	/// it returns is the number of values left on the Lua stack as results.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	private static int GetColor(IntPtr L)
	{
		try
		{
			// The stack top equals the number of arguments the Lua caller passed, for example 1
			// for SkeletonExtensions.GetColor(slot).
			int count = LuaDLL.lua_gettop(L);

			// The branches are tried top to bottom and the first whose type check passes wins. The
			// check therefore decides which GetColor overload runs, and ToObject can cast without
			// a second check.
			if (count == 1 && TypeChecker.CheckTypes<Spine.MeshAttachment>(L, 1))
			{
				Spine.MeshAttachment arg0 = (Spine.MeshAttachment)ToLua.ToObject(L, 1);
				UnityEngine.Color o = Spine.Unity.SkeletonExtensions.GetColor(arg0);
				ToLua.Push(L, o);
				return 1;
			}
			else if (count == 1 && TypeChecker.CheckTypes<Spine.Slot>(L, 1))
			{
				Spine.Slot arg0 = (Spine.Slot)ToLua.ToObject(L, 1);
				UnityEngine.Color o = Spine.Unity.SkeletonExtensions.GetColor(arg0);
				ToLua.Push(L, o);
				return 1;
			}
			else if (count == 1 && TypeChecker.CheckTypes<Spine.Skeleton>(L, 1))
			{
				Spine.Skeleton arg0 = (Spine.Skeleton)ToLua.ToObject(L, 1);
				UnityEngine.Color o = Spine.Unity.SkeletonExtensions.GetColor(arg0);
				ToLua.Push(L, o);
				return 1;
			}
			else if (count == 1 && TypeChecker.CheckTypes<Spine.RegionAttachment>(L, 1))
			{
				Spine.RegionAttachment arg0 = (Spine.RegionAttachment)ToLua.ToObject(L, 1);
				UnityEngine.Color o = Spine.Unity.SkeletonExtensions.GetColor(arg0);
				ToLua.Push(L, o);
				return 1;
			}

			// Reached when the count is not 1 or the single argument is none of the four accepted
			// types. The Lua caller gets this message as an error.
			return LuaDLL.luaL_throw(L, "invalid arguments to method: Spine.Unity.SkeletonExtensions.GetColor");
		}
		catch (Exception e)
		{
			// Converts any .NET exception, including a failed cast or an error inside the Spine
			// call, into a Lua error.
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	private static int GetColorTintBlack(IntPtr L)
	{
		try
		{
			// This method has a single overload, so the count is checked strictly. CheckObject
			// raises a Lua error when argument 1 is not a Slot, rather than returning null.
			ToLua.CheckArgsCount(L, 1);
			Spine.Slot arg0 = (Spine.Slot)ToLua.CheckObject<Spine.Slot>(L, 1);
			UnityEngine.Color o = Spine.Unity.SkeletonExtensions.GetColorTintBlack(arg0);
			ToLua.Push(L, o);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	private static int SetColor(IntPtr L)
	{
		try
		{
			int count = LuaDLL.lua_gettop(L);

			// Eight branches cover four target types times two color types. For each target the
			// Color32 check comes before the Color check, so a value that passes both goes to the
			// Color32 overload. All branches return 0 because SetColor pushes nothing back.
			if (count == 2 && TypeChecker.CheckTypes<Spine.RegionAttachment, UnityEngine.Color32>(L, 1))
			{
				Spine.RegionAttachment arg0 = (Spine.RegionAttachment)ToLua.ToObject(L, 1);
				// Color32 is read through the generic StackTraits converter, while the Color
				// branches below use the dedicated ToColor reader.
				UnityEngine.Color32 arg1 = StackTraits<UnityEngine.Color32>.To.Invoke(L, 2);
				Spine.Unity.SkeletonExtensions.SetColor(arg0, arg1);
				return 0;
			}
			else if (count == 2 && TypeChecker.CheckTypes<Spine.RegionAttachment, UnityEngine.Color>(L, 1))
			{
				Spine.RegionAttachment arg0 = (Spine.RegionAttachment)ToLua.ToObject(L, 1);
				UnityEngine.Color arg1 = ToLua.ToColor(L, 2);
				Spine.Unity.SkeletonExtensions.SetColor(arg0, arg1);
				return 0;
			}
			else if (count == 2 && TypeChecker.CheckTypes<Spine.MeshAttachment, UnityEngine.Color32>(L, 1))
			{
				Spine.MeshAttachment arg0 = (Spine.MeshAttachment)ToLua.ToObject(L, 1);
				UnityEngine.Color32 arg1 = StackTraits<UnityEngine.Color32>.To.Invoke(L, 2);
				Spine.Unity.SkeletonExtensions.SetColor(arg0, arg1);
				return 0;
			}
			else if (count == 2 && TypeChecker.CheckTypes<Spine.MeshAttachment, UnityEngine.Color>(L, 1))
			{
				Spine.MeshAttachment arg0 = (Spine.MeshAttachment)ToLua.ToObject(L, 1);
				UnityEngine.Color arg1 = ToLua.ToColor(L, 2);
				Spine.Unity.SkeletonExtensions.SetColor(arg0, arg1);
				return 0;
			}
			else if (count == 2 && TypeChecker.CheckTypes<Spine.Skeleton, UnityEngine.Color32>(L, 1))
			{
				Spine.Skeleton arg0 = (Spine.Skeleton)ToLua.ToObject(L, 1);
				UnityEngine.Color32 arg1 = StackTraits<UnityEngine.Color32>.To.Invoke(L, 2);
				Spine.Unity.SkeletonExtensions.SetColor(arg0, arg1);
				return 0;
			}
			else if (count == 2 && TypeChecker.CheckTypes<Spine.Skeleton, UnityEngine.Color>(L, 1))
			{
				Spine.Skeleton arg0 = (Spine.Skeleton)ToLua.ToObject(L, 1);
				UnityEngine.Color arg1 = ToLua.ToColor(L, 2);
				Spine.Unity.SkeletonExtensions.SetColor(arg0, arg1);
				return 0;
			}
			else if (count == 2 && TypeChecker.CheckTypes<Spine.Slot, UnityEngine.Color32>(L, 1))
			{
				Spine.Slot arg0 = (Spine.Slot)ToLua.ToObject(L, 1);
				UnityEngine.Color32 arg1 = StackTraits<UnityEngine.Color32>.To.Invoke(L, 2);
				Spine.Unity.SkeletonExtensions.SetColor(arg0, arg1);
				return 0;
			}
			else if (count == 2 && TypeChecker.CheckTypes<Spine.Slot, UnityEngine.Color>(L, 1))
			{
				Spine.Slot arg0 = (Spine.Slot)ToLua.ToObject(L, 1);
				UnityEngine.Color arg1 = ToLua.ToColor(L, 2);
				Spine.Unity.SkeletonExtensions.SetColor(arg0, arg1);
				return 0;
			}

			// Covers a wrong argument count as well as any target or color type outside the eight
			// listed pairs.
			return LuaDLL.luaL_throw(L, "invalid arguments to method: Spine.Unity.SkeletonExtensions.SetColor");
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	private static int SetLocalScale(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			// Argument 1 is type-checked and raises a Lua error if it is not a Skeleton, but
			// argument 2 is converted by ToVector2 without a prior TypeChecker test.
			Spine.Skeleton arg0 = (Spine.Skeleton)ToLua.CheckObject<Spine.Skeleton>(L, 1);
			UnityEngine.Vector2 arg1 = ToLua.ToVector2(L, 2);
			Spine.Unity.SkeletonExtensions.SetLocalScale(arg0, arg1);
			return 0;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	private static int GetMatrix4x4(IntPtr L)
	{
		try
		{
			// The Matrix4x4 result is pushed with PushValue rather than Push, and one value is
			// returned to Lua.
			ToLua.CheckArgsCount(L, 1);
			Spine.Bone arg0 = (Spine.Bone)ToLua.CheckObject<Spine.Bone>(L, 1);
			UnityEngine.Matrix4x4 o = Spine.Unity.SkeletonExtensions.GetMatrix4x4(arg0);
			ToLua.PushValue(L, o);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	private static int SetLocalPosition(IntPtr L)
	{
		try
		{
			int count = LuaDLL.lua_gettop(L);

			// Only argument 2 is type-tested here; the Vector3 branch is tried first, so a value
			// accepted as a Vector3 never reaches the Vector2 overload. The bone in argument 1 is
			// checked inside each branch by CheckObject.
			if (count == 2 && TypeChecker.CheckTypes<UnityEngine.Vector3>(L, 2))
			{
				Spine.Bone arg0 = (Spine.Bone)ToLua.CheckObject<Spine.Bone>(L, 1);
				UnityEngine.Vector3 arg1 = ToLua.ToVector3(L, 2);
				Spine.Unity.SkeletonExtensions.SetLocalPosition(arg0, arg1);
				return 0;
			}
			else if (count == 2 && TypeChecker.CheckTypes<UnityEngine.Vector2>(L, 2))
			{
				Spine.Bone arg0 = (Spine.Bone)ToLua.CheckObject<Spine.Bone>(L, 1);
				UnityEngine.Vector2 arg1 = ToLua.ToVector2(L, 2);
				Spine.Unity.SkeletonExtensions.SetLocalPosition(arg0, arg1);
				return 0;
			}

			return LuaDLL.luaL_throw(L, "invalid arguments to method: Spine.Unity.SkeletonExtensions.SetLocalPosition");
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	private static int GetLocalPosition(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 1);
			Spine.Bone arg0 = (Spine.Bone)ToLua.CheckObject<Spine.Bone>(L, 1);
			UnityEngine.Vector2 o = Spine.Unity.SkeletonExtensions.GetLocalPosition(arg0);
			ToLua.Push(L, o);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	private static int GetSkeletonSpacePosition(IntPtr L)
	{
		try
		{
			int count = LuaDLL.lua_gettop(L);

			// The overload is chosen by argument count alone. One argument passes just the bone,
			// while two arguments also forward a Vector2 read without a type test.
			if (count == 1)
			{
				Spine.Bone arg0 = (Spine.Bone)ToLua.CheckObject<Spine.Bone>(L, 1);
				UnityEngine.Vector2 o = Spine.Unity.SkeletonExtensions.GetSkeletonSpacePosition(arg0);
				ToLua.Push(L, o);
				return 1;
			}
			else if (count == 2)
			{
				Spine.Bone arg0 = (Spine.Bone)ToLua.CheckObject<Spine.Bone>(L, 1);
				UnityEngine.Vector2 arg1 = ToLua.ToVector2(L, 2);
				UnityEngine.Vector2 o = Spine.Unity.SkeletonExtensions.GetSkeletonSpacePosition(arg0, arg1);
				ToLua.Push(L, o);
				return 1;
			}

			return LuaDLL.luaL_throw(L, "invalid arguments to method: Spine.Unity.SkeletonExtensions.GetSkeletonSpacePosition");
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	private static int GetWorldPosition(IntPtr L)
	{
		try
		{
			int count = LuaDLL.lua_gettop(L);

			// With two arguments there is only one overload, so CheckObject validates both and
			// raises a specific error on a mismatch. With three arguments, three overloads compete
			// and are told apart by full type checks in order: point attachment with bone, point
			// attachment with slot, then bone with transform and number.
			if (count == 2)
			{
				Spine.Bone arg0 = (Spine.Bone)ToLua.CheckObject<Spine.Bone>(L, 1);
				UnityEngine.Transform arg1 = (UnityEngine.Transform)ToLua.CheckObject(L, 2, typeof(UnityEngine.Transform));
				UnityEngine.Vector3 o = Spine.Unity.SkeletonExtensions.GetWorldPosition(arg0, arg1);
				ToLua.Push(L, o);
				return 1;
			}
			else if (count == 3 && TypeChecker.CheckTypes<Spine.PointAttachment, Spine.Bone, UnityEngine.Transform>(L, 1))
			{
				Spine.PointAttachment arg0 = (Spine.PointAttachment)ToLua.ToObject(L, 1);
				Spine.Bone arg1 = (Spine.Bone)ToLua.ToObject(L, 2);
				UnityEngine.Transform arg2 = (UnityEngine.Transform)ToLua.ToObject(L, 3);
				UnityEngine.Vector3 o = Spine.Unity.SkeletonExtensions.GetWorldPosition(arg0, arg1, arg2);
				ToLua.Push(L, o);
				return 1;
			}
			else if (count == 3 && TypeChecker.CheckTypes<Spine.PointAttachment, Spine.Slot, UnityEngine.Transform>(L, 1))
			{
				Spine.PointAttachment arg0 = (Spine.PointAttachment)ToLua.ToObject(L, 1);
				Spine.Slot arg1 = (Spine.Slot)ToLua.ToObject(L, 2);
				UnityEngine.Transform arg2 = (UnityEngine.Transform)ToLua.ToObject(L, 3);
				UnityEngine.Vector3 o = Spine.Unity.SkeletonExtensions.GetWorldPosition(arg0, arg1, arg2);
				ToLua.Push(L, o);
				return 1;
			}
			else if (count == 3 && TypeChecker.CheckTypes<Spine.Bone, UnityEngine.Transform, System.Single>(L, 1))
			{
				Spine.Bone arg0 = (Spine.Bone)ToLua.ToObject(L, 1);
				UnityEngine.Transform arg1 = (UnityEngine.Transform)ToLua.ToObject(L, 2);
				// lua_tonumber yields a double that is narrowed to float for the overload, so Lua
				// numbers beyond float precision are rounded.
				float arg2 = (float)LuaDLL.lua_tonumber(L, 3);
				UnityEngine.Vector3 o = Spine.Unity.SkeletonExtensions.GetWorldPosition(arg0, arg1, arg2);
				ToLua.Push(L, o);
				return 1;
			}

			return LuaDLL.luaL_throw(L, "invalid arguments to method: Spine.Unity.SkeletonExtensions.GetWorldPosition");
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	private static int GetQuaternion(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 1);
			Spine.Bone arg0 = (Spine.Bone)ToLua.CheckObject<Spine.Bone>(L, 1);
			UnityEngine.Quaternion o = Spine.Unity.SkeletonExtensions.GetQuaternion(arg0);
			ToLua.Push(L, o);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	private static int GetLocalQuaternion(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 1);
			Spine.Bone arg0 = (Spine.Bone)ToLua.CheckObject<Spine.Bone>(L, 1);
			UnityEngine.Quaternion o = Spine.Unity.SkeletonExtensions.GetLocalQuaternion(arg0);
			ToLua.Push(L, o);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	private static int GetLocalScale(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 1);
			Spine.Skeleton arg0 = (Spine.Skeleton)ToLua.CheckObject<Spine.Skeleton>(L, 1);
			UnityEngine.Vector2 o = Spine.Unity.SkeletonExtensions.GetLocalScale(arg0);
			ToLua.Push(L, o);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	private static int GetWorldToLocalMatrix(IntPtr L)
	{
		try
		{
			// Lua callers must pass exactly five values even though only argument 1 is read.
			// Arguments 2 to 5 stand in for the out parameters and their contents are ignored. The
			// four out values are then pushed in order, so Lua receives them as four return
			// values, for example local a, b, c, d =
			// SkeletonExtensions.GetWorldToLocalMatrix(bone, 0, 0, 0, 0).
			ToLua.CheckArgsCount(L, 5);
			Spine.Bone arg0 = (Spine.Bone)ToLua.CheckObject<Spine.Bone>(L, 1);
			float arg1;
			float arg2;
			float arg3;
			float arg4;
			Spine.Unity.SkeletonExtensions.GetWorldToLocalMatrix(arg0, out arg1, out arg2, out arg3, out arg4);
			LuaDLL.lua_pushnumber(L, arg1);
			LuaDLL.lua_pushnumber(L, arg2);
			LuaDLL.lua_pushnumber(L, arg3);
			LuaDLL.lua_pushnumber(L, arg4);
			return 4;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	private static int WorldToLocal(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			Spine.Bone arg0 = (Spine.Bone)ToLua.CheckObject<Spine.Bone>(L, 1);
			// The point is converted by ToVector2 with no type test on argument 2; only the bone
			// is checked.
			UnityEngine.Vector2 arg1 = ToLua.ToVector2(L, 2);
			UnityEngine.Vector2 o = Spine.Unity.SkeletonExtensions.WorldToLocal(arg0, arg1);
			ToLua.Push(L, o);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	private static int SetPositionSkeletonSpace(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			Spine.Bone arg0 = (Spine.Bone)ToLua.CheckObject<Spine.Bone>(L, 1);
			UnityEngine.Vector2 arg1 = ToLua.ToVector2(L, 2);
			// Unlike the other setters here, this call returns a Vector2, which is pushed back so
			// Lua gets one result.
			UnityEngine.Vector2 o = Spine.Unity.SkeletonExtensions.SetPositionSkeletonSpace(arg0, arg1);
			ToLua.Push(L, o);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	private static int GetMaterial(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 1);
			// Accepts any object that CheckObject admits as a Spine.Attachment, and the resulting
			// Unity Material is pushed as one result.
			Spine.Attachment arg0 = (Spine.Attachment)ToLua.CheckObject<Spine.Attachment>(L, 1);
			UnityEngine.Material o = Spine.Unity.SkeletonExtensions.GetMaterial(arg0);
			ToLua.Push(L, o);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	private static int GetLocalVertices(IntPtr L)
	{
		try
		{
			// Argument 3 must convert to a Vector2 struct array or CheckStructArray raises a Lua
			// error. The array the extension returns is what gets pushed to Lua.
			ToLua.CheckArgsCount(L, 3);
			Spine.VertexAttachment arg0 = (Spine.VertexAttachment)ToLua.CheckObject<Spine.VertexAttachment>(L, 1);
			Spine.Slot arg1 = (Spine.Slot)ToLua.CheckObject<Spine.Slot>(L, 2);
			UnityEngine.Vector2[] arg2 = ToLua.CheckStructArray<UnityEngine.Vector2>(L, 3);
			UnityEngine.Vector2[] o = Spine.Unity.SkeletonExtensions.GetLocalVertices(arg0, arg1, arg2);
			ToLua.Push(L, o);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	private static int GetWorldVertices(IntPtr L)
	{
		try
		{
			// Same shape as GetLocalVertices: a vertex attachment, a slot and a Vector2 array in,
			// one Vector2 array out pushed as the single result.
			ToLua.CheckArgsCount(L, 3);
			Spine.VertexAttachment arg0 = (Spine.VertexAttachment)ToLua.CheckObject<Spine.VertexAttachment>(L, 1);
			Spine.Slot arg1 = (Spine.Slot)ToLua.CheckObject<Spine.Slot>(L, 2);
			UnityEngine.Vector2[] arg2 = ToLua.CheckStructArray<UnityEngine.Vector2>(L, 3);
			UnityEngine.Vector2[] o = Spine.Unity.SkeletonExtensions.GetWorldVertices(arg0, arg1, arg2);
			ToLua.Push(L, o);
			return 1;
		}
		catch (Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}
}
