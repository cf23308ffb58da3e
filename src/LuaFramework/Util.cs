using System.Collections.Generic;
using UnityEngine;

namespace LuaFramework {
    /// <summary>
    /// Helpers of the Lua framework (the global Util is the game's own).
    /// </summary>
    public static class Util {
        private static List<Font> s_cacheFonts = new List<Font>();

        /// <summary>
        /// Keeps a font loaded for the whole run, so its glyphs are there when a label needs them.
        /// </summary>
        public static void AddCacheFont(Font font) {
            if (font != null && !s_cacheFonts.Contains(font)) {
                s_cacheFonts.Add(font);
            }
        }

        /// <summary>
        /// Calls module.func in Lua through LuaManager.
        /// </summary>
        public static object[] CallMethod(string module, string func, params object[] args) {
            LuaManager luaMgr = AppFacade.Instance.GetManager<LuaManager>(ManagerName.Lua);
            if (luaMgr == null) return null;
            return luaMgr.CallFunction(module + "." + func, args);
        }
    }
}
