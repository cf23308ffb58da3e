/*
 * Publishes the UIInput.KeyboardType enum to Lua in the same shape as the input-type wrapper.
 * Register must open the enum with BeginEnum, add the eight member getters and IntToEnum, and
 * close it with EndEnum before it replaces the shared TypeTraits and StackTraits delegates for
 * this enum type. Each getter pushes one constant and reports one result.
 */
using System;
using LuaInterface;

public class UIInput_KeyboardTypeWrap
{
	public static void Register(LuaState L)
	{
		L.BeginEnum(typeof(UIInput.KeyboardType));
		L.RegVar("Default", new LuaCSFunction(UIInput_KeyboardTypeWrap.get_Default), null);
		L.RegVar("ASCIICapable", new LuaCSFunction(UIInput_KeyboardTypeWrap.get_ASCIICapable), null);
		L.RegVar("NumbersAndPunctuation", new LuaCSFunction(UIInput_KeyboardTypeWrap.get_NumbersAndPunctuation), null);
		L.RegVar("URL", new LuaCSFunction(UIInput_KeyboardTypeWrap.get_URL), null);
		L.RegVar("NumberPad", new LuaCSFunction(UIInput_KeyboardTypeWrap.get_NumberPad), null);
		L.RegVar("PhonePad", new LuaCSFunction(UIInput_KeyboardTypeWrap.get_PhonePad), null);
		L.RegVar("NamePhonePad", new LuaCSFunction(UIInput_KeyboardTypeWrap.get_NamePhonePad), null);
		L.RegVar("EmailAddress", new LuaCSFunction(UIInput_KeyboardTypeWrap.get_EmailAddress), null);
		L.RegFunction("IntToEnum", new LuaCSFunction(UIInput_KeyboardTypeWrap.IntToEnum));
		L.EndEnum();
		// These static delegates are shared per enum type, so a second Register call simply
		// overwrites them with the same methods.
		TypeTraits<UIInput.KeyboardType>.Check = new Func<IntPtr, int, bool>(UIInput_KeyboardTypeWrap.CheckType);
		StackTraits<UIInput.KeyboardType>.Push = new Action<IntPtr, UIInput.KeyboardType>(UIInput_KeyboardTypeWrap.Push);
	}

	private static void Push(IntPtr L, UIInput.KeyboardType arg)
	{
		ToLua.Push(L, arg);
	}

	/// <summary>
	/// Reached through TypeTraits.Check to test whether the Lua value at stack position pos can be
	/// taken as this enum type.
	/// </summary>
	private static bool CheckType(IntPtr L, int pos)
	{
		return TypeChecker.CheckEnumType(typeof(UIInput.KeyboardType), L, pos);
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_Default(IntPtr L)
	{
		ToLua.Push(L, UIInput.KeyboardType.Default);
		// Returning 1 tells Lua that exactly one value, the pushed constant, is the function's
		// result.
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_ASCIICapable(IntPtr L)
	{
		ToLua.Push(L, UIInput.KeyboardType.ASCIICapable);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_NumbersAndPunctuation(IntPtr L)
	{
		ToLua.Push(L, UIInput.KeyboardType.NumbersAndPunctuation);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_URL(IntPtr L)
	{
		ToLua.Push(L, UIInput.KeyboardType.URL);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_NumberPad(IntPtr L)
	{
		ToLua.Push(L, UIInput.KeyboardType.NumberPad);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_PhonePad(IntPtr L)
	{
		ToLua.Push(L, UIInput.KeyboardType.PhonePad);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_NamePhonePad(IntPtr L)
	{
		ToLua.Push(L, UIInput.KeyboardType.NamePhonePad);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_EmailAddress(IntPtr L)
	{
		ToLua.Push(L, UIInput.KeyboardType.EmailAddress);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int IntToEnum(IntPtr L)
	{
		// No range check happens here: an input of 42 yields (KeyboardType)42 and is pushed like
		// any member, and a fractional input such as 3.5 becomes 3 by truncation.
		int i = (int)LuaDLL.lua_tonumber(L, 1);
		UIInput.KeyboardType keyboardType = (UIInput.KeyboardType)i;
		ToLua.Push(L, keyboardType);
		return 1;
	}
}
