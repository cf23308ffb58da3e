/*
 * Static registry of UI atlases, keyed by each atlas's name and shared by every caller until Clear
 * empties it.
 */
using System.Collections.Generic;
using UnityEngine;

public class UIAtlasManager
{
    private static Dictionary<string, UIAtlas> dicAtlas = new Dictionary<string, UIAtlas>();

    public static void AddAtlas(UIAtlas atlas)
    {
        // A duplicate name is logged and ignored, so the first atlas registered under a name wins.
        if (dicAtlas.ContainsKey(atlas.name))
        {
            Debug.Log(string.Format("atlas already exist {0}", atlas.name));
            return;
        }
        dicAtlas.Add(atlas.name, atlas);
    }

    public static UIAtlas GetAtlas(string key)
    {
        // A missing key is logged and returns null, so callers must check the result.
        if (!dicAtlas.ContainsKey(key))
        {
            Debug.Log(string.Format("atlas not exist {0}", key));
            return null;
        }
        return dicAtlas[key];
    }

    public static void RemoveAtlas(string key)
    {
        // Removing a key that is absent does nothing and logs nothing.
        if (!dicAtlas.ContainsKey(key))
        {
            return;
        }
        dicAtlas.Remove(key);
    }

    public static void Clear()
    {
        dicAtlas.Clear();
    }
}
