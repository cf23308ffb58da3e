/*
 * Declares tolua flag constants, the signatures for Lua C functions and debug hooks, the hook
 * event and mask enums, and Lua thread status codes.
 */
using System;

namespace LuaInterface {
    public static class ToLuaFlags
    {
        /// <summary>
        /// The flags are separate bits (0x1, 0x2), so they can be combined with OR and tested with
        /// AND.
        /// </summary>
        public const int INDEX_ERROR = 0x1;
        // 默认32位的Lua_Nubmer
        public const int USE_INT64 = 0x2;
    }

	public delegate int LuaCSFunction (IntPtr luaState);

    public enum LuaMask
    {
        LUA_MASKCALL = (1 << ((int)LuaHookFlag.LUA_HOOKCALL)),
        LUA_MASKRET = (1 << ((int)LuaHookFlag.LUA_HOOKRET)),
        LUA_MASKLINE = (1 << ((int)LuaHookFlag.LUA_HOOKLINE)),
        LUA_MASKCOUNT = (1 << ((int)LuaHookFlag.LUA_HOOKCOUNT)),
    }

    public enum LuaHookFlag
    {
        LUA_HOOKCALL = 0,
        LUA_HOOKRET,
        LUA_HOOKLINE,
        LUA_HOOKCOUNT,
        LUA_HOOKTAILRET,
    }

    public delegate void LuaHookFunc(IntPtr L, ref Lua_Debug ar);

    public enum LuaThreadStatus
    {
        /// <summary>
        /// Status codes start at 1, giving ERRRUN 2, ERRSYNTAX 3, ERRMEM 4 and ERRERR 5.
        /// </summary>
        LUA_YIELD = 1,
        LUA_ERRRUN,
        LUA_ERRSYNTAX,
        LUA_ERRMEM,
        LUA_ERRERR
    }
}
