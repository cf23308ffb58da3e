/*
 * Exposes System.Int32 to Lua by binding each listed member to a static callback that reads its
 * arguments from the Lua stack, calls the matching .NET method and pushes the result. Register
 * must run first; it opens the class with BeginClass, adds the functions and the MaxValue and
 * MinValue constants, and closes it with EndClass. Each overloaded callback picks its .NET
 * overload from the argument count and the types that TypeChecker reports. Exceptions from .NET
 * are caught and handed to LuaDLL.toluaL_exception, and unmatched argument shapes end in
 * luaL_throw.
 */
using System;
using LuaInterface;

public class System_Int32Wrap
{
    /// <summary>
    /// Every RegFunction and RegConstant call has to sit between BeginClass and EndClass so that it
    /// lands in the Int32 class table; __tostring makes Lua's tostring go through
    /// ToLua.op_ToString.
    /// </summary>
    public static void Register(LuaState L)
    {
        L.BeginClass(typeof(System.Int32), null, null);
        L.RegFunction("CompareTo", CompareTo);
        L.RegFunction("Equals", Equals);
        L.RegFunction("GetHashCode", GetHashCode);
        L.RegFunction("Parse", Parse);
        L.RegFunction("TryParse", TryParse);
        L.RegFunction("ToString", ToString);
        L.RegFunction("GetTypeCode", GetTypeCode);
        L.RegFunction("New", _CreateSystem_Int32);
        L.RegFunction("__tostring", ToLua.op_ToString);
        // The constants are the exact Int32 limits, so a Lua script can range-check a value before
        // it calls Parse or another method that would otherwise overflow.
        L.RegConstant("MaxValue", (System.Int32)2147483647);
        L.RegConstant("MinValue", (System.Int32)(-2147483648));
        L.EndClass();
    }



    /// <summary>
    /// Ignores any arguments and pushes the default int, which is 0, so New() in Lua yields 0.
    /// </summary>
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int _CreateSystem_Int32(IntPtr L)
    {
        {
            int gen_ret = new int();

            LuaDLL.lua_pushinteger(L, gen_ret);

            return 1;
        }
    }

    /// <summary>
    /// The Int32 test runs before the Object test, so a Lua number takes the typed overload and the
    /// Object overload only gets other values. The result is pushed as an integer and is negative,
    /// zero or positive, e.g. 5 against 7 gives a negative value.
    /// </summary>
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int CompareTo(IntPtr L)
    {
        try
        {
            int gen_param_count = LuaDLL.lua_gettop(L);

            if (gen_param_count == 2 && TypeChecker.CheckTypes<System.Int32>(L, 2))
            {
                System.Int32 gen_to_be_invoked = (System.Int32)ToLua.CheckObject(L, 1, typeof(System.Int32));
                // lua_tonumber returns a double, and the explicit cast drops any fractional part
                // toward zero, so 7.9 would compare as 7.
                System.Int32 gen_param0 = (System.Int32)LuaDLL.lua_tonumber(L, 2);

                {
                    System.Int32 gen_ret = gen_to_be_invoked.CompareTo(gen_param0);

                    LuaDLL.lua_pushinteger(L, gen_ret);
                    ToLua.SetBack(L, 1, (System.Int32)gen_to_be_invoked);
                    return 1;
                }
            }
            else if (gen_param_count == 2 && TypeChecker.CheckTypes<System.Object>(L, 2))
            {
                System.Int32 gen_to_be_invoked = (System.Int32)ToLua.CheckObject(L, 1, typeof(System.Int32));
                // Int32.CompareTo(object) throws ArgumentException for a value that is not a boxed
                // Int32, and the catch below turns that into a Lua error. A null argument gives a
                // positive result instead.
                System.Object gen_param0 = ToLua.ToVarObject(L, 2);

                {
                    System.Int32 gen_ret = gen_to_be_invoked.CompareTo(gen_param0);

                    LuaDLL.lua_pushinteger(L, gen_ret);
                    ToLua.SetBack(L, 1, (System.Int32)gen_to_be_invoked);
                    return 1;
                }
            }

            // Reached when neither branch matched, for example when a call has one or three
            // arguments.
            return LuaDLL.luaL_throw(L, "invalid arguments to method: System.Int32.CompareTo");
        }
        catch (Exception gen_e)
        {
            return LuaDLL.toluaL_exception(L, gen_e);
        }
    }

    /// <summary>
    /// Same dispatch order as CompareTo. Lua gets a boolean, and the Object overload returns false
    /// for anything that is not a boxed Int32 of equal value rather than throwing.
    /// </summary>
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int Equals(IntPtr L)
    {
        try
        {
            int gen_param_count = LuaDLL.lua_gettop(L);

            if (gen_param_count == 2 && TypeChecker.CheckTypes<System.Int32>(L, 2))
            {
                System.Int32 gen_to_be_invoked = (System.Int32)ToLua.CheckObject(L, 1, typeof(System.Int32));
                System.Int32 gen_param0 = (System.Int32)LuaDLL.lua_tonumber(L, 2);

                {
                    System.Boolean gen_ret = gen_to_be_invoked.Equals(gen_param0);

                    LuaDLL.lua_pushboolean(L, gen_ret);
                    ToLua.SetBack(L, 1, (System.Int32)gen_to_be_invoked);
                    return 1;
                }
            }
            else if (gen_param_count == 2 && TypeChecker.CheckTypes<System.Object>(L, 2))
            {
                System.Int32 gen_to_be_invoked = (System.Int32)ToLua.CheckObject(L, 1, typeof(System.Int32));
                System.Object gen_param0 = ToLua.ToVarObject(L, 2);

                {
                    System.Boolean gen_ret = gen_to_be_invoked.Equals(gen_param0);

                    LuaDLL.lua_pushboolean(L, gen_ret);
                    ToLua.SetBack(L, 1, (System.Int32)gen_to_be_invoked);
                    return 1;
                }
            }

            return LuaDLL.luaL_throw(L, "invalid arguments to method: System.Int32.Equals");
        }
        catch (Exception gen_e)
        {
            return LuaDLL.toluaL_exception(L, gen_e);
        }
    }

    /// <summary>
    /// CheckArgsCount insists on exactly one argument, the receiver. For an Int32 the hash code is
    /// the value itself, so 42 pushes 42.
    /// </summary>
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int GetHashCode(IntPtr L)
    {
        try
        {
            ToLua.CheckArgsCount(L, 1);
            System.Int32 gen_to_be_invoked = (System.Int32)ToLua.CheckObject(L, 1, typeof(System.Int32));

            {
                System.Int32 gen_ret = gen_to_be_invoked.GetHashCode();

                LuaDLL.lua_pushinteger(L, gen_ret);
                ToLua.SetBack(L, 1, (System.Int32)gen_to_be_invoked);
                return 1;
            }
        }
        catch (Exception gen_e)
        {
            return LuaDLL.toluaL_exception(L, gen_e);
        }
    }

    /// <summary>
    /// Static, so slot 1 is the string to parse and there is no receiver. With two arguments the
    /// NumberStyles test is tried before the IFormatProvider test. Int32.Parse throws
    /// FormatException for text such as "abc" and OverflowException for "2147483648", and both
    /// reach toluaL_exception.
    /// </summary>
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int Parse(IntPtr L)
    {
        try
        {
            int gen_param_count = LuaDLL.lua_gettop(L);

            if (gen_param_count == 1)
            {
                System.String gen_param0 = ToLua.CheckString(L, 1);

                {
                    System.Int32 gen_ret = System.Int32.Parse(gen_param0);

                    LuaDLL.lua_pushinteger(L, gen_ret);
                    return 1;
                }
            }
            else if (gen_param_count == 2 && TypeChecker.CheckTypes<System.Globalization.NumberStyles>(L, 2))
            {
                System.String gen_param0 = ToLua.CheckString(L, 1);
                // ToObject is used without a further check because TypeChecker has just confirmed
                // slot 2 holds a NumberStyles.
                System.Globalization.NumberStyles gen_param1 = (System.Globalization.NumberStyles)ToLua.ToObject(L, 2);

                {
                    System.Int32 gen_ret = System.Int32.Parse(gen_param0, gen_param1);

                    LuaDLL.lua_pushinteger(L, gen_ret);
                    return 1;
                }
            }
            else if (gen_param_count == 2 && TypeChecker.CheckTypes<System.IFormatProvider>(L, 2))
            {
                System.String gen_param0 = ToLua.CheckString(L, 1);
                System.IFormatProvider gen_param1 = (System.IFormatProvider)ToLua.ToObject(L, 2);

                {
                    System.Int32 gen_ret = System.Int32.Parse(gen_param0, gen_param1);

                    LuaDLL.lua_pushinteger(L, gen_ret);
                    return 1;
                }
            }
            else if (gen_param_count == 3)
            {
                System.String gen_param0 = ToLua.CheckString(L, 1);
                System.Globalization.NumberStyles gen_param1 = (System.Globalization.NumberStyles)ToLua.CheckObject(L, 2, typeof(System.Globalization.NumberStyles));
                System.IFormatProvider gen_param2 = (System.IFormatProvider)ToLua.CheckObject<System.IFormatProvider>(L, 3);

                {
                    System.Int32 gen_ret = System.Int32.Parse(gen_param0, gen_param1, gen_param2);

                    LuaDLL.lua_pushinteger(L, gen_ret);
                    return 1;
                }
            }

            return LuaDLL.luaL_throw(L, "invalid arguments to method: System.Int32.Parse");
        }
        catch (Exception gen_e)
        {
            return LuaDLL.toluaL_exception(L, gen_e);
        }
    }

    /// <summary>
    /// Returns two Lua values, the success flag and the parsed number, because Lua has no out
    /// parameters. "42" yields true, 42, and "abc" yields false, 0, since Int32.TryParse sets the
    /// out value to 0 on failure.
    /// </summary>
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int TryParse(IntPtr L)
    {
        try
        {
            int gen_param_count = LuaDLL.lua_gettop(L);

            if (gen_param_count == 2)
            {
                System.String gen_param0 = ToLua.CheckString(L, 1);
                System.Int32 gen_param1;

                {
                    System.Boolean gen_ret = System.Int32.TryParse(gen_param0, out gen_param1);

                    LuaDLL.lua_pushboolean(L, gen_ret);
                    LuaDLL.lua_pushinteger(L, gen_param1);
                    return 2;
                }
            }
            else if (gen_param_count == 4)
            {
                System.String gen_param0 = ToLua.CheckString(L, 1);
                System.Globalization.NumberStyles gen_param1 = (System.Globalization.NumberStyles)ToLua.CheckObject(L, 2, typeof(System.Globalization.NumberStyles));
                System.IFormatProvider gen_param2 = (System.IFormatProvider)ToLua.CheckObject<System.IFormatProvider>(L, 3);
                System.Int32 gen_param3;

                {
                    System.Boolean gen_ret = System.Int32.TryParse(gen_param0, gen_param1, gen_param2, out gen_param3);

                    LuaDLL.lua_pushboolean(L, gen_ret);
                    LuaDLL.lua_pushinteger(L, gen_param3);
                    return 2;
                }
            }

            return LuaDLL.luaL_throw(L, "invalid arguments to method: System.Int32.TryParse");
        }
        catch (Exception gen_e)
        {
            return LuaDLL.toluaL_exception(L, gen_e);
        }
    }

    /// <summary>
    /// With two arguments a string is taken as a format such as "X4", which turns 255 into "00FF".
    /// Any other type passing the IFormatProvider test selects the culture overload. Three
    /// arguments give format plus provider.
    /// </summary>
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int ToString(IntPtr L)
    {
        try
        {
            int gen_param_count = LuaDLL.lua_gettop(L);

            if (gen_param_count == 1)
            {
                System.Int32 gen_to_be_invoked = (System.Int32)ToLua.CheckObject(L, 1, typeof(System.Int32));

                {
                    System.String gen_ret = gen_to_be_invoked.ToString();

                    LuaDLL.lua_pushstring(L, gen_ret);
                    return 1;
                }
            }
            else if (gen_param_count == 2 && TypeChecker.CheckTypes<System.String>(L, 2))
            {
                System.Int32 gen_to_be_invoked = (System.Int32)ToLua.CheckObject(L, 1, typeof(System.Int32));
                // TypeChecker has already confirmed slot 2 is a string, so ToString reads it
                // without CheckString.
                System.String gen_param0 = ToLua.ToString(L, 2);

                {
                    System.String gen_ret = gen_to_be_invoked.ToString(gen_param0);

                    LuaDLL.lua_pushstring(L, gen_ret);
                    return 1;
                }
            }
            else if (gen_param_count == 2 && TypeChecker.CheckTypes<System.IFormatProvider>(L, 2))
            {
                System.Int32 gen_to_be_invoked = (System.Int32)ToLua.CheckObject(L, 1, typeof(System.Int32));
                System.IFormatProvider gen_param0 = (System.IFormatProvider)ToLua.ToObject(L, 2);

                {
                    System.String gen_ret = gen_to_be_invoked.ToString(gen_param0);

                    LuaDLL.lua_pushstring(L, gen_ret);
                    return 1;
                }
            }
            else if (gen_param_count == 3)
            {
                // CheckString and CheckObject both validate here, because this branch was chosen
                // on count alone.
                System.Int32 gen_to_be_invoked = (System.Int32)ToLua.CheckObject(L, 1, typeof(System.Int32));
                System.String gen_param0 = ToLua.CheckString(L, 2);
                System.IFormatProvider gen_param1 = (System.IFormatProvider)ToLua.CheckObject<System.IFormatProvider>(L, 3);

                {
                    System.String gen_ret = gen_to_be_invoked.ToString(gen_param0, gen_param1);

                    LuaDLL.lua_pushstring(L, gen_ret);
                    return 1;
                }
            }

            return LuaDLL.luaL_throw(L, "invalid arguments to method: System.Int32.ToString");
        }
        catch (Exception gen_e)
        {
            return LuaDLL.toluaL_exception(L, gen_e);
        }
    }

    /// <summary>
    /// Exactly one argument is allowed. The result is the TypeCode enum value Int32, pushed as an
    /// object through ToLua.Push rather than as a plain integer.
    /// </summary>
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int GetTypeCode(IntPtr L)
    {
        try
        {
            ToLua.CheckArgsCount(L, 1);
            System.Int32 gen_to_be_invoked = (System.Int32)ToLua.CheckObject(L, 1, typeof(System.Int32));

            {
                System.TypeCode gen_ret = gen_to_be_invoked.GetTypeCode();

                ToLua.Push(L, gen_ret);
                ToLua.SetBack(L, 1, (System.Int32)gen_to_be_invoked);
                return 1;
            }
        }
        catch (Exception gen_e)
        {
            return LuaDLL.toluaL_exception(L, gen_e);
        }
    }
}
