using UnityEngine;

namespace LuaFramework
{
    public static partial class Util
    {
        /// <summary>
        /// Points the labels of a loaded prefab at the fonts cached at start, by name.
        /// </summary>
        public static void RecoverFont(GameObject go)
        {
            if (go == null) return;
            foreach (UILabel label in go.GetComponentsInChildren<UILabel>(true))
            {
                Font font;
                if (label.trueTypeFont != null && cacheFonts.TryGetValue(label.trueTypeFont.name, out font))
                {
                    label.trueTypeFont = font;
                }
            }
        }

        /// <summary>
        /// Points the sprites of a loaded prefab at the shared atlases, by sprite name.
        /// </summary>
        public static void RecoverAtlas(GameObject go)
        {
            if (go == null) return;
            AtlasMaster.Instance.Init();
            foreach (UISprite sprite in go.GetComponentsInChildren<UISprite>(true))
            {
                if (!string.IsNullOrEmpty(sprite.spriteName))
                {
                    AtlasMaster.Instance.AssignSprite(sprite, sprite.spriteName);
                }
            }
        }
    }
}
