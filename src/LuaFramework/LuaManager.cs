using System.Collections.Generic;
using LuaInterface;
using UnityEngine;

namespace LuaFramework {
    /// <summary>
    /// Owns the Lua side: the Lua state with every wrap bound (Awake), the entry script Main.lua
    /// and its Main() (InitStart), and the Lua asset bundles that scripts are searched in, by bundle
    /// name, after the Lua folder.
    /// </summary>
    public class LuaManager : Manager {
        /// <summary>
        /// Lua bundles are named lua_&lt;dir&gt;, so a module's bundles start with this prefix and
        /// the module name.
        /// </summary>
        public const string LuaBundlePrefix = "lua_";

        private Dictionary<string, AssetBundle> m_searchBundles = new Dictionary<string, AssetBundle>();
        private LuaState lua;

        void Awake() {
            lua = new LuaState();
            lua.AddSearchPath(Application.dataPath + "/Lua");
            lua.AddSearchPath(LuaConst.luaDir);
            lua.Loader = LoadFromBundles;
            LuaBinder.Bind(lua);
        }

        /// <summary>
        /// Runs the entry script and its Main().
        /// </summary>
        public void InitStart() {
            DoFile("Main");
            CallFunction("Main");
        }

        public object[] DoFile(string filename) {
            return lua.DoFile(filename);
        }

        /// <summary>
        /// A required file from the search bundles: the asset named after its path, as
        /// "a_b.lua.bytes" for "a/b".
        /// </summary>
        byte[] LoadFromBundles(string fileName) {
            string assetName = fileName.Replace('/', '_') + ".lua.bytes";
            foreach (AssetBundle ab in m_searchBundles.Values) {
                TextAsset text = ab.LoadAsset<TextAsset>(assetName);
                if (text != null) return text.bytes;
            }
            return null;
        }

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
        /// Calls a Lua function by its dotted name; null when there is no such function.
        /// </summary>
        public object[] CallFunction(string funcName, params object[] args) {
            LuaFunction func = lua.GetFunction(funcName, false);
            if (func == null) return null;
            return func.Call(args);
        }

        public void Close() {
            if (lua != null) lua.Dispose();
            lua = null;
        }

        void OnDestroy() {
            Close();
        }
    }
}
