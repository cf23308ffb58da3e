/*
 * Exposes the UIProgressBar.FillDirection enum to Lua. Register builds a read-only enum table with
 * one getter per member and an IntToEnum converter. It also installs type-check and push hooks so
 * that other bindings can move this enum between Lua and C#. Each callback returns 1, the number
 * of values it leaves on the Lua stack.
 */
using System;

using LuaInterface;

public class UIProgressBar_FillDirectionWrap
{
	public static void Register(LuaState L)
	{
		L.BeginEnum(typeof(UIProgressBar.FillDirection));
		L.RegVar("LeftToRight", _get_LeftToRight, null);
		L.RegVar("RightToLeft", _get_RightToLeft, null);
		L.RegVar("BottomToTop", _get_BottomToTop, null);
		L.RegVar("TopToBottom", _get_TopToBottom, null);
		L.RegFunction("IntToEnum", _IntToEnum);
		L.EndEnum();
		// Generic TypeTraits and StackTraits lookups for this enum are routed to _CheckType and
		// _Push below.
		TypeTraits<UIProgressBar.FillDirection>.Check = _CheckType;
		StackTraits<UIProgressBar.FillDirection>.Push = _Push;
	}

	static void _Push(IntPtr L, UIProgressBar.FillDirection arg)
	{
		ToLua.Push(L, arg);
	}

	static bool _CheckType(IntPtr L, int pos)
	{
		return TypeChecker.CheckEnumType(typeof(UIProgressBar.FillDirection), L, pos);
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int _get_LeftToRight(IntPtr L)
	{
		ToLua.Push(L, UIProgressBar.FillDirection.LeftToRight);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int _get_RightToLeft(IntPtr L)
	{
		ToLua.Push(L, UIProgressBar.FillDirection.RightToLeft);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int _get_BottomToTop(IntPtr L)
	{
		ToLua.Push(L, UIProgressBar.FillDirection.BottomToTop);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int _get_TopToBottom(IntPtr L)
	{
		ToLua.Push(L, UIProgressBar.FillDirection.TopToBottom);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int _IntToEnum(IntPtr L)
	{
		// The int cast truncates the Lua number toward zero, so 2.7 becomes 2. No range check
		// follows, so an out-of-range integer yields an unnamed enum value.
		int arg0 = (int)LuaDLL.lua_tonumber(L, 1);
		UIProgressBar.FillDirection o = (UIProgressBar.FillDirection)arg0;
		ToLua.Push(L, o);
		return 1;
	}
}
