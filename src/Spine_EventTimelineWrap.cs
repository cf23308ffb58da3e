/*
 * Exposes Spine's EventTimeline to Lua through ToLua. Register maps Lua names to static callbacks
 * that read arguments off the Lua stack, call into the timeline, and return the number of values
 * pushed. New builds a timeline from a frame count. SetFrame and Apply check their argument counts
 * before forwarding to the timeline's own methods. PropertyId and FrameCount are read-only, while
 * Frames and Events are read and replaced as whole arrays.
 */
using LuaInterface;
using Spine;
using System;
using UnityEngine;
using Event = Spine.Event;

public class Spine_EventTimelineWrap
{
	public Spine_EventTimelineWrap()
	{
	}

	public static void Register(LuaState L)
	{
		L.BeginClass(typeof(EventTimeline), typeof(object), null);
		L.RegFunction("SetFrame", new LuaCSFunction(SetFrame));
		L.RegFunction("Apply", new LuaCSFunction(Apply));
		// Lua builds timelines with EventTimeline.New(frameCount).
		L.RegFunction("New", new LuaCSFunction(_CreateSpine_EventTimeline));
		L.RegFunction("__tostring", new LuaCSFunction(ToLua.op_ToString));
		// PropertyId and FrameCount get null setters, so Lua can read them but not assign them.
		L.RegVar("PropertyId", new LuaCSFunction(get_PropertyId), null);
		L.RegVar("FrameCount", new LuaCSFunction(get_FrameCount), null);
		L.RegVar("Frames", new LuaCSFunction(get_Frames), new LuaCSFunction(set_Frames));
		L.RegVar("Events", new LuaCSFunction(get_Events), new LuaCSFunction(set_Events));
		L.EndClass();
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int _CreateSpine_EventTimeline(IntPtr L)
	{
		try
		{
			int num = LuaDLL.lua_gettop(L);
			if (num == 1)
			{
				// The frame count arrives as a Lua number and is truncated toward zero, so
				// New(4.9) builds a timeline with 4 frames.
				int frameCount = (int)LuaDLL.luaL_checknumber(L, 1);
				EventTimeline obj = new EventTimeline(frameCount);
				ToLua.PushObject(L, obj);
				return 1;
			}

			return LuaDLL.luaL_throw(L, "invalid arguments to ctor method: Spine.EventTimeline.New");
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int SetFrame(IntPtr L)
	{
		try
		{
			// Three stack slots are required: the timeline itself, the frame index and the event,
			// as in tl:SetFrame(0, ev).
			ToLua.CheckArgsCount(L, 3);
			EventTimeline obj = (EventTimeline)ToLua.CheckObject<EventTimeline>(L, 1);
			int frameIndex = (int)LuaDLL.luaL_checknumber(L, 2);
			Event @event = (Event)ToLua.CheckObject<Event>(L, 3);
			obj.SetFrame(frameIndex, @event);
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int Apply(IntPtr L)
	{
		try
		{
			// Eight slots are required, the timeline plus the seven Apply parameters, in this
			// order: skeleton, lastTime, time, firedEvents, alpha, blend, direction.
			ToLua.CheckArgsCount(L, 8);
			EventTimeline obj = (EventTimeline)ToLua.CheckObject<EventTimeline>(L, 1);
			Skeleton skeleton = (Skeleton)ToLua.CheckObject<Skeleton>(L, 2);
			float lastTime = (float)LuaDLL.luaL_checknumber(L, 3);
			float time = (float)LuaDLL.luaL_checknumber(L, 4);
			// The list comes from the Lua caller and is passed straight to Apply, so the caller
			// supplies the list object that Apply receives.
			ExposedList<Event> firedEvents = (ExposedList<Event>)ToLua.CheckObject<ExposedList<Event>>(L, 5);
			float alpha = (float)LuaDLL.luaL_checknumber(L, 6);
			// The enum values are fetched as boxed objects of the given type and unboxed by the
			// cast.
			MixBlend blend = (MixBlend)ToLua.CheckObject(L, 7, typeof(MixBlend));
			MixDirection direction = (MixDirection)ToLua.CheckObject(L, 8, typeof(MixDirection));
			obj.Apply(skeleton, lastTime, time, firedEvents, alpha, blend, direction);
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e);
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_PropertyId(IntPtr L)
	{
		object obj = null;
		try
		{
			obj = ToLua.ToObject(L, 1);
			EventTimeline _this = (EventTimeline)obj;
			int propertyId = _this.PropertyId;
			LuaDLL.lua_pushinteger(L, propertyId);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, obj, "attempt to index PropertyId on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_FrameCount(IntPtr L)
	{
		object obj = null;
		try
		{
			obj = ToLua.ToObject(L, 1);
			EventTimeline _this = (EventTimeline)obj;
			int frameCount = _this.FrameCount;
			LuaDLL.lua_pushinteger(L, frameCount);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, obj, "attempt to index FrameCount on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_Frames(IntPtr L)
	{
		object obj = null;
		try
		{
			obj = ToLua.ToObject(L, 1);
			EventTimeline _this = (EventTimeline)obj;
			float[] frames = _this.Frames;
			// The cast to Array selects ToLua's array overload of Push for the timeline's frame
			// times.
			ToLua.Push(L, (Array)frames);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, obj, "attempt to index Frames on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_Events(IntPtr L)
	{
		object obj = null;
		try
		{
			obj = ToLua.ToObject(L, 1);
			EventTimeline _this = (EventTimeline)obj;
			Event[] events = _this.Events;
			ToLua.Push(L, (Array)events);
			return 1;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, obj, "attempt to index Events on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_Frames(IntPtr L)
	{
		object obj = null;
		try
		{
			obj = ToLua.ToObject(L, 1);
			EventTimeline _this = (EventTimeline)obj;
			// Converts the Lua value in argument 2 into a float array, which then replaces the
			// timeline's whole Frames array.
			float[] frames = ToLua.CheckNumberArray<float>(L, 2);
			_this.Frames = frames;
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, obj, "attempt to index Frames on a nil value");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_Events(IntPtr L)
	{
		object obj = null;
		try
		{
			obj = ToLua.ToObject(L, 1);
			EventTimeline _this = (EventTimeline)obj;
			// Converts argument 2 into an Event array, which then replaces the timeline's whole
			// Events array.
			Event[] events = ToLua.CheckObjectArray<Event>(L, 2);
			_this.Events = events;
			return 0;
		}
		catch(Exception e)
		{
			return LuaDLL.toluaL_exception(L, e, obj, "attempt to index Events on a nil value");
		}
	}
}
