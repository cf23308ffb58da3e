/*
 * Exposes the UIInput.InputType enum to Lua: Register builds a Lua enum table holding one
 * read-only getter per member plus an IntToEnum converter, then installs type-check and push
 * delegates so generic marshalling code can handle this enum.
 */
using System;
using LuaInterface;

public class UIInput_InputTypeWrap
{
	public static void Register(LuaState L)
	{
		L.BeginEnum(typeof(UIInput.InputType));
		// Each getter is registered with a null setter, so Lua can read the constant but has no
		// setter to assign through.
		L.RegVar("Standard", new LuaCSFunction(UIInput_InputTypeWrap.get_Standard), null);
		L.RegVar("AutoCorrect", new LuaCSFunction(UIInput_InputTypeWrap.get_AutoCorrect), null);
		L.RegVar("Password", new LuaCSFunction(UIInput_InputTypeWrap.get_Password), null);
		L.RegFunction("IntToEnum", new LuaCSFunction(UIInput_InputTypeWrap.IntToEnum));
		L.EndEnum();
		TypeTraits<UIInput.InputType>.Check = new Func<IntPtr, int, bool>(UIInput_InputTypeWrap.CheckType);
		StackTraits<UIInput.InputType>.Push = new Action<IntPtr, UIInput.InputType>(UIInput_InputTypeWrap.Push);
	}

	private static void Push(IntPtr L, UIInput.InputType arg)
	{
		ToLua.Push(L, arg);
	}

	private static bool CheckType(IntPtr L, int pos)
	{
		return TypeChecker.CheckEnumType(typeof(UIInput.InputType), L, pos);
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_Standard(IntPtr L)
	{
		ToLua.Push(L, UIInput.InputType.Standard);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_AutoCorrect(IntPtr L)
	{
		ToLua.Push(L, UIInput.InputType.AutoCorrect);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_Password(IntPtr L)
	{
		ToLua.Push(L, UIInput.InputType.Password);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int IntToEnum(IntPtr L)
	{
		// The argument at stack index 1 is read as a number and truncated toward zero, so 2.9
		// becomes 2; the C# cast then accepts any int, even one that matches no member.
		int i = (int)LuaDLL.lua_tonumber(L, 1);
		UIInput.InputType inputType = (UIInput.InputType)i;
		ToLua.Push(L, inputType);
		return 1;
	}
}
