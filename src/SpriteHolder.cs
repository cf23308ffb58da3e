/*
 * Serializable lists, edited in the inspector, that pair UISprite and UIFont references with an
 * atlas name string each.
 */
using System.Collections.Generic;
using UnityEngine;

[System.Serializable]
public class SpriteHolder : MonoBehaviour
{
    public List<SpriteHolderItem> spriteList = new List<SpriteHolderItem>();

    public List<UIFontHolderItem> fontList = new List<UIFontHolderItem>();
}

[System.Serializable]
public class SpriteHolderItem
{
    public UISprite sprite;
    public string atlas;
}

[System.Serializable]
public class UIFontHolderItem
{
    public UIFont uiFont;
    public string atlas;
}
