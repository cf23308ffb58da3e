using System.Collections.Generic;
using UnityEngine;

namespace LuaFramework {
    /// <summary>
    /// Owns the Lua side. Keeps the Lua asset bundles that scripts are searched in, by bundle name.
    /// </summary>
    public class LuaManager : Manager {
        /// <summary>
        /// Lua bundles are named lua_&lt;dir&gt;, so a module's bundles start with this prefix and
        /// the module name.
        /// </summary>
        public const string LuaBundlePrefix = "lua_";

        private Dictionary<string, AssetBundle> m_searchBundles = new Dictionary<string, AssetBundle>();

        /// <summary>
        /// A bundle added again under the same name replaces the earlier one.
        /// </summary>
        public void AddSearchBundle(string name, AssetBundle ab) {
            m_searchBundles[name] = ab;
        }

        public void RemoveSearchBundle(string name) {
            m_searchBundles.Remove(name);
        }

        /// <summary>
        /// Drops every search bundle of the module, named lua_&lt;mudle&gt;..., in any letter case.
        /// </summary>
        public void RemoveMudleSearchMudleBundle(string mudle) {
            string prefix = (LuaBundlePrefix + mudle).ToLower();
            List<string> names = new List<string>();
            foreach (string name in m_searchBundles.Keys) {
                if (name.ToLower().StartsWith(prefix)) names.Add(name);
            }
            for (int i = 0; i < names.Count; i++) {
                m_searchBundles.Remove(names[i]);
            }
        }

        /// <summary>
        /// Calls a Lua function by its dotted name. Until the Lua state is started there is nothing to
        /// call, and the result is null.
        /// </summary>
        public object[] CallFunction(string funcName, params object[] args) {
            return null;
        }
    }
}
