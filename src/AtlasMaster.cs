/*
 * Maps every sprite name to the NGUI atlas that holds it, so callers can set a UISprite by sprite
 * name alone. Init fills the two lookup tables once from six atlas prefabs under Resources, and
 * AddAtlas and RemoveAtlas keep both tables in step later. AssignSprite reads both tables, falling
 * back to a placeholder sprite when a name is unknown. ReplaceText is a separate static helper
 * that swaps '@'-prefixed label text for strings from the loaded string table.
 */
using UnityEngine;
using System.Collections.Generic;

public class AtlasMaster : Singleton<AtlasMaster>
{
    
    #region 属性

    //缓存所有图集链接表
    Dictionary<string, string> spriteLinkAtlas = new Dictionary<string, string>();

    //缓存所有图集
    Dictionary<string, UIAtlas> atlasMap = new Dictionary<string, UIAtlas>();

    //缓存界面的图集依赖表
    Dictionary<string, List<string>> panelDependency = new Dictionary<string, List<string>>();

    //预加载的面板列表
    public static List<string> preloadUIPanel = new List<string>();

    /// <summary>
    /// Guards Init so the Resources scan and table fill run only on the first call.
    /// </summary>
    bool _bInit = false;
    #endregion

    /// <summary>
    /// Used by AssignSprite only when this name is itself registered in some atlas; otherwise the
    /// sprite is cleared.
    /// </summary>
    private const string loseSprite = "Tidai"; //当找不到指定sprite的时候用这个替代

    #region 功能

    //图集初始化
    public void Init()
    {
        // Repeated calls return here, so atlases added later must go through AddAtlas rather than
        // a second Init.
        if (_bInit)
            return;
        _bInit = true;
        collectAllAtlas();
    }

    //收集所有图集
    void collectAllAtlas()
    {
        UIAtlas atlas = null;
        GameObject atlasPrefab = null;
        // Order matters: a sprite name found in several atlases stays linked to the earliest atlas
        // in this array.
        string[] atlasNameArray = new string[6];
        atlasNameArray[0] = "Atlas_Common";
        atlasNameArray[1] = "Atlas_Game";
        atlasNameArray[2] = "Atlas_Icon";
        atlasNameArray[3] = "Atlas_Login";
        atlasNameArray[4] = "Atlas_Middle";
        atlasNameArray[5] = "Atlas_Middle_Game";
        for (int i = 0; i < atlasNameArray.Length; i++)
        {
            // Each prefab is loaded from "Res/Atlas_V3/<name>_V3"; a missing resource is not a
            // GameObject and is skipped.
            UnityEngine.Object ob = UnityEngine.Resources.Load("Res/Atlas_V3/" + atlasNameArray[i] + "_V3", typeof(GameObject));
            if (ob is UnityEngine.GameObject)
            {
                atlasPrefab = ob as UnityEngine.GameObject;
                atlas = atlasPrefab.GetComponent<UIAtlas>();
                if (atlasMap.ContainsKey(atlas.name))
                {
                    Debug.LogWarning("already regist atlas:" + atlas.name);
                    continue;
                }
                if (atlas != null)
                {
                    foreach (UISpriteData item in atlas.spriteList)
                    {
                        // First atlas wins; later atlases with the same sprite name leave the
                        // existing link untouched.
                        if (spriteLinkAtlas.ContainsKey(item.name))
                        {
                            continue;
                        }
                        spriteLinkAtlas.Add(item.name, atlas.name);
                    }
                    atlasMap.Add(atlas.name, atlas);
                }
            }
        }
    }

    //增加图集
    public void AddAtlas(UnityEngine.Object go)
    {
        // Unlike collectAllAtlas there is no name check before atlasMap.Add, so callers must not
        // add an atlas name that is already registered, since Dictionary.Add throws on an existing
        // key.
        if (go == null)
        {
            return;
        }
        GameObject atlasPrefab = go as UnityEngine.GameObject;
        UIAtlas atlas = atlasPrefab.GetComponent<UIAtlas>();
        if (atlas != null)
        {
            foreach (UISpriteData item in atlas.spriteList)
            {
                if (spriteLinkAtlas.ContainsKey(item.name))
                {
                    continue;
                }
                spriteLinkAtlas.Add(item.name, atlas.name);
            }
            atlasMap.Add(atlas.name, atlas);
        }
    }

    //去除图集
    public void RemoveAtlas(string atlasName)
    {
        // Unknown names are ignored. Only links that still point at this atlas are removed, so a
        // sprite name claimed first by another atlas keeps its link.
        if (!atlasMap.ContainsKey(atlasName))
        {
            return;
        }
        UIAtlas atlas = atlasMap[atlasName];
        foreach (UISpriteData item in atlas.spriteList)
        {
            if (!spriteLinkAtlas.ContainsKey(item.name))
            {
                continue;
            }
            if (spriteLinkAtlas[item.name] == atlasName)
            {
                spriteLinkAtlas.Remove(item.name);
            }
        }
        atlasMap.Remove(atlasName);
    }//自动查找图集并赋值sprite
    /// <summary>
    /// Looks up the sprite's atlas through spriteLinkAtlas, then the atlas object through atlasMap;
    /// when markPixcelPerfect is true the sprite is resized to its source pixel size.
    /// </summary>
    public void AssignSprite(UISprite uiSprite, string spriteName, bool markPixcelPerfect = false)
    {
        if (uiSprite == null)
        {
            Debug.LogWarning("null uiSprite");
            return;
        }
        // An empty name clears both atlas and spriteName, so passing "" hides the sprite without a
        // warning.
        if (spriteName.Equals(string.Empty))
        {
            uiSprite.atlas = null;
            uiSprite.spriteName = string.Empty;
            return;
        }
        if (spriteLinkAtlas.ContainsKey(spriteName))
        {
            string atlasName = spriteLinkAtlas[spriteName];
            uiSprite.atlas = atlasMap[atlasName];
            uiSprite.spriteName = spriteName;
            if (markPixcelPerfect)
            {
                uiSprite.MakePixelPerfect();
            }
        }
        else
        {
            Debug.LogWarning("Cant find match sprite:" + spriteName);
            // Both lookups are checked because the placeholder's atlas may have been removed from
            // atlasMap.
            if (spriteLinkAtlas.ContainsKey(loseSprite) && atlasMap.ContainsKey(spriteLinkAtlas[loseSprite]))
            {
                uiSprite.atlas = atlasMap[spriteLinkAtlas[loseSprite]];
                uiSprite.spriteName = AtlasMaster.loseSprite;
            }
            else
            {
                uiSprite.atlas = null;
                uiSprite.spriteName = string.Empty;
            }
        }
    }

    //得到一个图集
    public UIAtlas GetAtlas(string atlasName)
    {
        // Returns null for an unregistered name rather than throwing.
        if (atlasMap.ContainsKey(atlasName))
        {
            return atlasMap[atlasName];
        }
        else
        {
            return null;
        }
    }

    //替换UI面板里的文本描述
    public static void ReplaceText(GameObject root)
    {
        // Includes inactive children, so labels in hidden sub-panels are replaced as well.
        int replaceCount = 0;
        UILabel[] childLabels = root.GetComponentsInChildren<UILabel>(true);
        for (int i = 0; i < childLabels.Length; i++)
        {
            if (childLabels[i].text.StartsWith("@"))
            {
                // TrimStart removes every leading '@', so "@title" and "@@title" both look up the
                // key "title".
                string key = childLabels[i].text.TrimStart('@');
                childLabels[i].text = Singleton<CSVLoadMgr>.Instance.m_stringCSV.GetString(key);
                replaceCount++;
            }
        }
        // Zero replacements only produce a warning; the panel is left as it was.
        if (replaceCount == 0)
        {
            Debug.LogWarning("null text replace on " + root.name);
        }
        else
        {
            Debug.Log("rpelace text count=" + replaceCount + " on " + root.name);
        }
    }


    #endregion
}
