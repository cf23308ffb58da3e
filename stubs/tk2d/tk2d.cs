// Stand-in for 2D Toolkit (tk2d): sprites, sprite animators, text meshes and their data assets, as the game uses them.
using UnityEngine;

public class tk2dSpriteCollectionData : MonoBehaviour { }

public class tk2dFontData : MonoBehaviour { }

/// <summary>A library of named clips (the clips themselves are art and not kept).</summary>
public class tk2dSpriteAnimation : MonoBehaviour { }

public class tk2dBaseSprite : MonoBehaviour
{
    public string spriteName = "";
    public Vector3 scale = Vector3.one;

    public void SetSprite(string name)
    {
        spriteName = name;
    }
}

public class tk2dSprite : tk2dBaseSprite { }

public class tk2dSpriteAnimator : MonoBehaviour
{
    public tk2dSpriteAnimation Library;
    public string clipName;
    public bool Playing;

    public void Play(string name)
    {
        clipName = name;
        Playing = true;
    }

    public void Stop()
    {
        Playing = false;
    }
}

public class tk2dTextMesh : MonoBehaviour
{
    public string text = "";
    public Color color = Color.white;
    public tk2dFontData font;
}
