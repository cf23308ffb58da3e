// Stand-in for ToLua's LuaDLL (the native API facade), on KeraLua; raises no Lua error from C#.
using System;
using System.Runtime.InteropServices;
using KeraLua;

namespace LuaInterface
{
    [StructLayout(LayoutKind.Sequential)]
    public struct Lua_Debug
    {
    }

    public static class LuaDLL
    {
        static Lua S(IntPtr L) { return Lua.FromIntPtr(L); }

        public static int lua_gettop(IntPtr L) { return S(L).GetTop(); }
        public static void lua_pushboolean(IntPtr L, bool b) { S(L).PushBoolean(b); }
        public static void lua_pushnumber(IntPtr L, double n) { S(L).PushNumber(n); }
        public static void lua_pushinteger(IntPtr L, long n) { S(L).PushInteger(n); }

        public static void lua_pushstring(IntPtr L, string s)
        {
            if (s == null) S(L).PushNil(); else S(L).PushString(s);
        }

        public static double lua_tonumber(IntPtr L, int idx) { return S(L).ToNumber(idx); }

        /// <summary>Throws a C# exception (never a Lua error) when the argument is not a number.</summary>
        public static double luaL_checknumber(IntPtr L, int n)
        {
            Lua s = S(L);
            if (s.Type(n) != LuaType.Number && !s.IsNumber(n))
                throw new LuaException(string.Format("bad argument #{0} (number expected, got {1})", n, s.TypeName(s.Type(n))));
            return s.ToNumber(n);
        }

        public static bool luaL_checkboolean(IntPtr L, int n)
        {
            Lua s = S(L);
            if (s.Type(n) != LuaType.Boolean)
                throw new LuaException(string.Format("bad argument #{0} (boolean expected, got {1})", n, s.TypeName(s.Type(n))));
            return s.ToBoolean(n);
        }

        /// <summary>
        /// Leaves the error marker and the message on the stack; the C# function returns the 2 values
        /// and the Lua wrapper around it calls error() with the message.
        /// </summary>
        public static int luaL_throw(IntPtr L, string message)
        {
            LuaState state = LuaState.Get(L);
            state.PushErrorMarker(L, message);
            return 2;
        }

        public static int toluaL_exception(IntPtr L, Exception e, object o = null, string msg = null)
        {
            if (e is System.Reflection.TargetInvocationException && e.InnerException != null) e = e.InnerException;
            string text = (o == null && msg != null) ? msg : e.Message;
            return luaL_throw(L, text);
        }
    }
}
