using System.Collections.Generic;
using LuaInterface;
using UnityEngine;

namespace LuaFramework
{
    /// <summary>
    /// Helpers of the Lua side: calls into Lua modules and tables, the module paths, the bundle
    /// bytes handed on unchanged, the font cache and the relinking of loaded prefabs to resident fonts and atlases.
    /// </summary>
    public static class Util
    {
        // fonts loaded at start (Main), by name, to relink labels of loaded prefabs to
        static Dictionary<string, Font> cacheFonts = new Dictionary<string, Font>();

        /// <summary>
        /// Calls module.func(args) in Lua (no self); null when there is no LuaManager or no function.
        /// </summary>
        public static object[] CallMethod(string module, string func, params object[] args)
        {
            LuaManager luaMgr = AppFacade.Instance.GetManager<LuaManager>(ManagerName.Lua);
            if (luaMgr == null) return null;
            return luaMgr.CallFunction(module + "." + func, args);
        }

        /// <summary>
        /// Calls table.func(args); callers pass the table itself first. Null for a null table or a
        /// missing function.
        /// </summary>
        public static object[] CallTableMethod(LuaTable luaTable, string func, params object[] args)
        {
            if (luaTable == null) return null;
            LuaFunction f = luaTable.GetLuaFunction(func);
            if (f == null) return null;
            return f.Call(args);
        }

        /// <summary>
        /// The writable data root (versions, patches, modules), ending with a slash.
        /// </summary>
        public static string DataPath
        {
            get { return Application.persistentDataPath + "/"; }
        }

        /// <summary>
        /// The content shipped with the app, ending with a slash.
        /// </summary>
        public static string AppContentPath()
        {
            return Application.streamingAssetsPath + "/";
        }

        /// <summary>
        /// The local folder of the modules; MudleRootUrl is the same folder as a URL.
        /// </summary>
        public static string MudleRoot
        {
            get { return DataPath + "Mudle/"; }
        }

        public static string MudleRootUrl
        {
            get { return "file://" + MudleRoot; }
        }

        /// <summary>
        /// The folder of a module's Lua bundles.
        /// </summary>
        public static string GetMudleLuaBundlePath(string mudle)
        {
            return MudleRoot + mudle + "/lua/";
        }

        /// <summary>
        /// Hands the bytes on unchanged: the bundles' encoding is the game's own hidden resource
        /// format and is not reproduced here.
        /// </summary>
        public static byte[] EncryptBytes(byte[] bytes)
        {
            return bytes;
        }

        /// <summary>
        /// Leaves the bytes unchanged, for the same reason as EncryptBytes.
        /// </summary>
        public static void DecryptBytes(byte[] bytes)
        {
        }

        public static void AddCacheFont(Font font)
        {
            if (font != null)
            {
                cacheFonts[font.name] = font;
            }
        }

        /// <summary>
        /// Points the bitmap fonts of a loaded prefab's labels at the resident atlases, by name.
        /// </summary>
        public static void RecoverFont(GameObject go)
        {
            if (go == null) return;
            foreach (UILabel label in go.GetComponentsInChildren<UILabel>(true))
            {
                UIFont font = label.bitmapFont;
                if (font != null && font.atlas != null)
                {
                    font.atlas = ResidentAtlas(font.atlas);
                }
            }
        }

        /// <summary>
        /// Points the sprites of a loaded prefab at the resident atlases, by name.
        /// </summary>
        public static void RecoverAtlas(GameObject go)
        {
            if (go == null) return;
            foreach (UISprite sprite in go.GetComponentsInChildren<UISprite>(true))
            {
                if (sprite.atlas != null)
                {
                    sprite.atlas = ResidentAtlas(sprite.atlas);
                }
            }
        }

        // the atlas of that name under Res/Atlas_V3 (where AtlasMaster loads them), else the same
        static UIAtlas ResidentAtlas(UIAtlas atlas)
        {
            GameObject prefab = Resources.Load<GameObject>("Res/Atlas_V3/" + atlas.name);
            UIAtlas resident = prefab != null ? prefab.GetComponent<UIAtlas>() : null;
            return resident != null ? resident : atlas;
        }
    }
}
