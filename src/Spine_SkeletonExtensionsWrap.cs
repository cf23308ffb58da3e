/*
 * Exposes the static helpers of Spine.SkeletonExtensions to Lua as a static library named
 * SkeletonExtensions. Register must run against a LuaState before Lua code can call any of these
 * names, and each registered name maps to one private callback below. Every callback follows the
 * same path: check the argument count, convert each Lua stack slot to the expected C# type, call
 * the Spine helper, push any result, and return how many values it pushed. An exception thrown
 * during conversion or during the call is turned into a Lua error instead of escaping into native
 * code.
 */
using System;
using System.Collections.Generic;
using LuaInterface;

public class Spine_SkeletonExtensionsWrap
{
	/// <summary>
	/// RegFunction calls must sit between BeginStaticLibs and EndStaticLibs; the string given to
	/// each is the name Lua code calls, so renaming one here breaks every Lua call site that uses
	/// the old name.
	/// </summary>
	public static void Register(LuaState L)
	{
		L.BeginStaticLibs("SkeletonExtensions");
		L.RegFunction("IsWeighted", IsWeighted);
		L.RegFunction("IsRenderable", IsRenderable);
		L.RegFunction("InheritsRotation", InheritsRotation);
		L.RegFunction("InheritsScale", InheritsScale);
		L.RegFunction("SetDrawOrderToSetupPose", SetDrawOrderToSetupPose);
		L.RegFunction("SetSlotAttachmentsToSetupPose", SetSlotAttachmentsToSetupPose);
		L.RegFunction("SetColorToSetupPose", SetColorToSetupPose);
		L.RegFunction("SetAttachmentToSetupPose", SetAttachmentToSetupPose);
		L.RegFunction("SetSlotAttachmentToSetupPose", SetSlotAttachmentToSetupPose);
		L.RegFunction("PoseWithAnimation", PoseWithAnimation);
		L.RegFunction("PoseSkeleton", PoseSkeleton);
		L.RegFunction("SetKeyedItemsToSetupPose", SetKeyedItemsToSetupPose);
		L.RegFunction("AllowImmediateQueue", AllowImmediateQueue);
		L.RegFunction("FindNamesForSlot", FindNamesForSlot);
		L.RegFunction("FindAttachmentsForSlot", FindAttachmentsForSlot);
		L.EndStaticLibs();
	}

	/// <summary>
	/// The attribute lets native code call this static method, which ahead-of-time compiled Mono
	/// platforms need in order to build a native entry point; the int returned is the number of
	/// values left on the Lua stack as results.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	private static int IsWeighted(IntPtr L)
	{
		try
		{
			// Calls with any other number of arguments are rejected here, so Lua can neither omit
			// nor add parameters.
			ToLua.CheckArgsCount(L, 1);
			Spine.VertexAttachment arg0 = (Spine.VertexAttachment)ToLua.CheckObject<Spine.VertexAttachment>(L, 1);
			bool o = Spine.SkeletonExtensions.IsWeighted(arg0);
			// The single boolean pushed here is the one result, which is why the method returns 1.
			LuaDLL.lua_pushboolean(L, o);
			return 1;
		}
		catch(Exception e)
		{
			// toluaL_exception raises the exception as a Lua error; its return value becomes this
			// callback's result.
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	private static int IsRenderable(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 1);
			Spine.Attachment arg0 = (Spine.Attachment)ToLua.CheckObject<Spine.Attachment>(L, 1);
			bool o = Spine.SkeletonExtensions.IsRenderable(arg0);
			LuaDLL.lua_pushboolean(L, o);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	private static int InheritsRotation(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 1);
			// TransformMode is an enum, so the non-generic CheckObject with an explicit Type is
			// used and the cast unboxes the returned object.
			Spine.TransformMode arg0 = (Spine.TransformMode)ToLua.CheckObject(L, 1, typeof(Spine.TransformMode));
			bool o = Spine.SkeletonExtensions.InheritsRotation(arg0);
			LuaDLL.lua_pushboolean(L, o);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	private static int InheritsScale(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 1);
			// Same enum conversion as InheritsRotation.
			Spine.TransformMode arg0 = (Spine.TransformMode)ToLua.CheckObject(L, 1, typeof(Spine.TransformMode));
			bool o = Spine.SkeletonExtensions.InheritsScale(arg0);
			LuaDLL.lua_pushboolean(L, o);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	private static int SetDrawOrderToSetupPose(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 1);
			Spine.Skeleton arg0 = (Spine.Skeleton)ToLua.CheckObject<Spine.Skeleton>(L, 1);
			Spine.SkeletonExtensions.SetDrawOrderToSetupPose(arg0);
			// Returning 0 tells Lua the call yields no values; its only effect is on the skeleton
			// passed in.
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	private static int SetSlotAttachmentsToSetupPose(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 1);
			Spine.Skeleton arg0 = (Spine.Skeleton)ToLua.CheckObject<Spine.Skeleton>(L, 1);
			Spine.SkeletonExtensions.SetSlotAttachmentsToSetupPose(arg0);
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	private static int SetColorToSetupPose(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 1);
			Spine.Slot arg0 = (Spine.Slot)ToLua.CheckObject<Spine.Slot>(L, 1);
			// No value is returned; the change is made on the slot object Lua passed.
			Spine.SkeletonExtensions.SetColorToSetupPose(arg0);
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	private static int SetAttachmentToSetupPose(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 1);
			Spine.Slot arg0 = (Spine.Slot)ToLua.CheckObject<Spine.Slot>(L, 1);
			Spine.SkeletonExtensions.SetAttachmentToSetupPose(arg0);
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	private static int SetSlotAttachmentToSetupPose(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 2);
			Spine.Skeleton arg0 = (Spine.Skeleton)ToLua.CheckObject<Spine.Skeleton>(L, 1);
			// luaL_checknumber yields a double and the int cast truncates toward zero, so a Lua
			// value of 2.7 selects index 2 and -0.5 becomes 0.
			int arg1 = (int)LuaDLL.luaL_checknumber(L, 2);
			Spine.SkeletonExtensions.SetSlotAttachmentToSetupPose(arg0, arg1);
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	private static int PoseWithAnimation(IntPtr L)
	{
		try
		{
			// The overload is chosen by how many values are on the Lua stack: with 3 the final
			// flag defaults to false, with 4 it is read from argument 4.
			int count = LuaDLL.lua_gettop(L);

			if (count == 3)
			{
				Spine.Skeleton arg0 = (Spine.Skeleton)ToLua.CheckObject<Spine.Skeleton>(L, 1);
				string arg1 = ToLua.CheckString(L, 2);
				// The Lua number arrives as a double and is narrowed to float, so very precise
				// values lose digits.
				float arg2 = (float)LuaDLL.luaL_checknumber(L, 3);
				Spine.SkeletonExtensions.PoseWithAnimation(arg0, arg1, arg2, false);
				return 0;
			}
			else if (count == 4)
			{
				Spine.Skeleton arg0 = (Spine.Skeleton)ToLua.CheckObject<Spine.Skeleton>(L, 1);
				string arg1 = ToLua.CheckString(L, 2);
				float arg2 = (float)LuaDLL.luaL_checknumber(L, 3);
				// luaL_checkboolean is used for the fourth argument only in this branch.
				bool arg3 = LuaDLL.luaL_checkboolean(L, 4);
				Spine.SkeletonExtensions.PoseWithAnimation(arg0, arg1, arg2, arg3);
				return 0;
			}
			// Any other count, such as 2 or 5, reaches this line and raises a Lua error naming the
			// method.
			return LuaDLL.luaL_throw(L, "invalid arguments to method: Spine.SkeletonExtensions.PoseWithAnimation");
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	private static int PoseSkeleton(IntPtr L)
	{
		try
		{
			// Same count-based dispatch as PoseWithAnimation, but the animation is argument 1 and
			// the skeleton argument 2.
			int count = LuaDLL.lua_gettop(L);

			if (count == 3)
			{
				Spine.Animation arg0 = (Spine.Animation)ToLua.CheckObject<Spine.Animation>(L, 1);
				Spine.Skeleton arg1 = (Spine.Skeleton)ToLua.CheckObject<Spine.Skeleton>(L, 2);
				float arg2 = (float)LuaDLL.luaL_checknumber(L, 3);
				// With three arguments the flag is passed as false.
				Spine.SkeletonExtensions.PoseSkeleton(arg0, arg1, arg2, false);
				return 0;
			}
			else if (count == 4)
			{
				Spine.Animation arg0 = (Spine.Animation)ToLua.CheckObject<Spine.Animation>(L, 1);
				Spine.Skeleton arg1 = (Spine.Skeleton)ToLua.CheckObject<Spine.Skeleton>(L, 2);
				float arg2 = (float)LuaDLL.luaL_checknumber(L, 3);
				bool arg3 = LuaDLL.luaL_checkboolean(L, 4);
				Spine.SkeletonExtensions.PoseSkeleton(arg0, arg1, arg2, arg3);
				return 0;
			}
			// Counts other than 3 or 4 end here with a Lua error.
			return LuaDLL.luaL_throw(L, "invalid arguments to method: Spine.SkeletonExtensions.PoseSkeleton");
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	private static int SetKeyedItemsToSetupPose(IntPtr L)
	{
		try
		{
			// Both arguments are required and their order matters: animation first, then skeleton.
			ToLua.CheckArgsCount(L, 2);
			Spine.Animation arg0 = (Spine.Animation)ToLua.CheckObject<Spine.Animation>(L, 1);
			Spine.Skeleton arg1 = (Spine.Skeleton)ToLua.CheckObject<Spine.Skeleton>(L, 2);
			Spine.SkeletonExtensions.SetKeyedItemsToSetupPose(arg0, arg1);
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	private static int AllowImmediateQueue(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 1);
			// Only a TrackEntry object is accepted; the call changes that entry and pushes
			// nothing.
			Spine.TrackEntry arg0 = (Spine.TrackEntry)ToLua.CheckObject<Spine.TrackEntry>(L, 1);
			Spine.SkeletonExtensions.AllowImmediateQueue(arg0);
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	private static int FindNamesForSlot(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 4);
			Spine.Skin arg0 = (Spine.Skin)ToLua.CheckObject<Spine.Skin>(L, 1);
			string arg1 = ToLua.CheckString(L, 2);
			Spine.SkeletonData arg2 = (Spine.SkeletonData)ToLua.CheckObject<Spine.SkeletonData>(L, 3);
			// The list arrives from Lua as a wrapped C# List; because it is a reference, whatever
			// the Spine helper adds to it is visible to the Lua caller, which is why nothing is
			// pushed and 0 is returned.
			System.Collections.Generic.List<System.String> arg3 = (System.Collections.Generic.List<System.String>)ToLua.CheckObject(L, 4, typeof(System.Collections.Generic.List<System.String>));
			Spine.SkeletonExtensions.FindNamesForSlot(arg0, arg1, arg2, arg3);
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	private static int FindAttachmentsForSlot(IntPtr L)
	{
		try
		{
			ToLua.CheckArgsCount(L, 4);
			Spine.Skin arg0 = (Spine.Skin)ToLua.CheckObject<Spine.Skin>(L, 1);
			string arg1 = ToLua.CheckString(L, 2);
			Spine.SkeletonData arg2 = (Spine.SkeletonData)ToLua.CheckObject<Spine.SkeletonData>(L, 3);
			// As in FindNamesForSlot, results reach Lua only through the list object the caller
			// supplied.
			System.Collections.Generic.List<Spine.Attachment> arg3 = (System.Collections.Generic.List<Spine.Attachment>)ToLua.CheckObject(L, 4, typeof(System.Collections.Generic.List<Spine.Attachment>));
			Spine.SkeletonExtensions.FindAttachmentsForSlot(arg0, arg1, arg2, arg3);
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}
}
