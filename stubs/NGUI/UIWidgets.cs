// Stand-in for NGUI 3.x (as this project modified it): the drawn widgets, panels, root, atlas and font.
using System.Collections.Generic;
using UnityEngine;

public abstract class UIRect : MonoBehaviour
{
    public UIRect parent
    {
        get
        {
            Transform t = transform.parent;
            while (t != null)
            {
                UIRect r = t.GetComponent<UIRect>();
                if (r != null) return r;
                t = t.parent;
            }
            return null;
        }
    }

    public UIRoot root
    {
        get
        {
            Transform t = transform;
            while (t != null)
            {
                UIRoot r = t.GetComponent<UIRoot>();
                if (r != null) return r;
                t = t.parent;
            }
            return null;
        }
    }

    [System.NonSerialized] public Transform anchorTarget;

    /// <summary>
    /// This only stores the target, and nothing here moves or sizes the rect to follow it; NGUI's
    /// SetAnchor sets up the anchors and updates them.
    /// </summary>
    public void SetAnchor(Transform t) { anchorTarget = t; }
}

public class UIWidget : UIRect
{
    public enum Pivot { TopLeft, Top, TopRight, Left, Center }

    public delegate void OnDimensionsChanged();
    public delegate bool HitCheck(Vector3 worldPos);

    public OnDimensionsChanged onChange;

    [SerializeField] protected Color mColor = Color.white;
    [SerializeField] protected Pivot mPivot = Pivot.Center;
    [SerializeField] protected int mWidth = 100;
    [SerializeField] protected int mHeight = 100;
    [SerializeField] protected int mDepth = 0;

    public Color color { get { return mColor; } set { mColor = value; } }
    public float alpha { get { return mColor.a; } set { Color c = mColor; c.a = value; mColor = c; } }
    public Pivot pivot { get { return mPivot; } set { mPivot = value; } }
    public int depth { get { return mDepth; } set { mDepth = value; } }

    public int width
    {
        get { return mWidth; }
        set { if (mWidth != value) { mWidth = value; if (onChange != null) onChange(); } }
    }

    public int height
    {
        get { return mHeight; }
        set { if (mHeight != value) { mHeight = value; if (onChange != null) onChange(); } }
    }

    public void SetDimensions(int w, int h)
    {
        if (mWidth == w && mHeight == h) return;
        mWidth = w;
        mHeight = h;
        if (onChange != null) onChange();
    }

    public virtual void MakePixelPerfect() { }
}

public abstract class UIBasicSprite : UIWidget
{
    [SerializeField] protected float mFillAmount = 1f;
    public float fillAmount { get { return mFillAmount; } set { mFillAmount = Mathf.Clamp01(value); } }
}

public class UISprite : UIBasicSprite, IScreenText
{
    [SerializeField] UIAtlas mAtlas;
    [SerializeField] string mSpriteName = "";

    public UIAtlas atlas { get { return mAtlas; } set { mAtlas = value; } }
    public string spriteName { get { return mSpriteName; } set { mSpriteName = value; } }

    public virtual string ScreenText { get { return string.IsNullOrEmpty(mSpriteName) ? null : "sprite " + mSpriteName; } }
}

public class UITexture : UIBasicSprite, IScreenText
{
    [SerializeField] Texture mTexture;
    [SerializeField] Material mMat;
    [SerializeField] Rect mRect = new Rect(0f, 0f, 1f, 1f);

    public Texture mainTexture { get { return mTexture; } set { mTexture = value; } }
    public Material material { get { return mMat; } set { mMat = value; } }
    public Rect uvRect { get { return mRect; } set { mRect = value; } }

    public string ScreenText { get { return mTexture != null ? "texture " + mTexture.name : null; } }
}

public class UILabel : UIWidget, IScreenText
{
    [SerializeField] string mText = "";
    [SerializeField] int mFontSize = 16;
    [SerializeField] UIFont mFont;

    public bool applyGradient = false;
    public Color gradientTop = Color.white;
    public Color gradientBottom = new Color(0.7f, 0.7f, 0.7f);
    public Color effectColor = Color.black;

    public string text { get { return mText; } set { mText = value ?? ""; } }
    public int fontSize { get { return mFontSize; } set { mFontSize = value; } }
    public UIFont bitmapFont { get { return mFont; } set { mFont = value; } }

    // No renderer: the printed size is the line count times the font size, a line as wide as its text.
    public Vector2 printedSize
    {
        get
        {
            string[] lines = mText.Split('\n');
            int longest = 0;
            foreach (string l in lines) if (l.Length > longest) longest = l.Length;
            return new Vector2(Mathf.Min(longest * mFontSize, mWidth > 0 ? mWidth : longest * mFontSize), lines.Length * mFontSize);
        }
    }

    public override void MakePixelPerfect()
    {
        Vector2 s = printedSize;
        mWidth = (int)s.x;
        mHeight = (int)s.y;
    }

    public string ScreenText { get { return mText.Length == 0 ? null : "label \"" + mText.Replace("\n", "\\n") + "\""; } }
}

public class UIPanel : UIRect
{
    public delegate void OnGeometryUpdated();
    [SerializeField] int mDepth = 0;
    [SerializeField] Vector2 mClipOffset = Vector2.zero;
    public float alpha = 1f;

    public int depth { get { return mDepth; } set { mDepth = value; } }
    public Vector2 clipOffset { get { return mClipOffset; } set { mClipOffset = value; } }
}

public class UIRoot : MonoBehaviour
{
    public int manualHeight = 720;
}

public class UISpriteData
{
    public string name = "";
    public int x, y, width, height;
}

public class UIAtlas : MonoBehaviour
{
    [SerializeField] List<UISpriteData> mSprites = new List<UISpriteData>();
    // The sprite names of the atlas view (the atlas art itself is not shipped).
    public string[] spriteNames = new string[0];

    public List<UISpriteData> spriteList
    {
        get
        {
            if (mSprites.Count == 0 && spriteNames != null)
            {
                foreach (string n in spriteNames)
                {
                    UISpriteData d = new UISpriteData();
                    d.name = n.Trim();
                    if (d.name.Length > 0) mSprites.Add(d);
                }
            }
            return mSprites;
        }
        set { mSprites = value; }
    }

}

public class UIFont : MonoBehaviour
{
    public UIAtlas atlas;
}

/// <summary>
/// This only holds the size; NGUI's UIStretch resizes the object to that share of its container,
/// which this class never does.
/// </summary>
public class UIStretch : MonoBehaviour
{
    // A field, not a property: callers write relativeSize.x directly.
    public Vector2 relativeSize = Vector2.one;
}

/// <summary>
/// The body is empty, so nothing keeps the object at a side or corner of its container or camera,
/// as NGUI's UIAnchor does.
/// </summary>
public class UIAnchor : MonoBehaviour
{
}

// Steps the sprite name of its UISprite through the atlas frames that start with namePrefix.
public class UISpriteAnimation : MonoBehaviour
{
    [SerializeField] protected int mFPS = 30;
    [SerializeField] protected string mPrefix = "";
    [SerializeField] protected bool mLoop = true;

    protected UISprite mSprite;
    protected float mDelta = 0f;
    protected int mIndex = 0;
    protected bool mActive = true;
    protected List<string> mSpriteNames = new List<string>();

    public int framesPerSecond { get { return mFPS; } set { mFPS = value; } }

    protected virtual void Start() { RebuildSpriteList(); }

    protected virtual void Update()
    {
        if (!mActive || mSpriteNames.Count < 2 || mFPS <= 0) return;
        // The full Time.deltaTime is added, scaled and uncapped, where NGUI adds real time capped
        // at one second; here a slow frame can step several frames in one Update, and a zero time
        // scale stops the animation.
        mDelta += Time.deltaTime;
        float rate = 1f / mFPS;
        while (rate < mDelta)
        {
            mDelta = rate > 0f ? mDelta - rate : 0f;
            if (++mIndex >= mSpriteNames.Count)
            {
                mIndex = 0;
                mActive = mLoop;
            }
            if (mActive) mSprite.spriteName = mSpriteNames[mIndex];
        }
    }

    public void RebuildSpriteList()
    {
        if (mSprite == null) mSprite = GetComponent<UISprite>();
        mSpriteNames.Clear();
        if (mSprite == null || mSprite.atlas == null) return;
        foreach (UISpriteData d in mSprite.atlas.spriteList)
            if (string.IsNullOrEmpty(mPrefix) || d.name.StartsWith(mPrefix)) mSpriteNames.Add(d.name);
        mSpriteNames.Sort();
    }
}

// A chat-like list of lines shown through a label (this project adds onDrag, fed the scroll value).
public class UITextList : MonoBehaviour, IScreenText
{
    public delegate void TextListOnDrag(float scrollValue);

    public UILabel textLabel;
    public int paragraphHistory = 50;
    public TextListOnDrag onDrag;

    protected List<string> mParagraphs = new List<string>();
    protected float mScroll = 0f;

    public float scrollValue
    {
        get { return mScroll; }
        set { mScroll = Mathf.Clamp01(value); }
    }

    public void Add(string text)
    {
        mParagraphs.Add(text);
        while (mParagraphs.Count > paragraphHistory) mParagraphs.RemoveAt(0);
        Rebuild();
    }

    public void Clear()
    {
        mParagraphs.Clear();
        Rebuild();
    }

    // A drag over the list scrolls it; the handler hears the new scroll value.
    public void OnScroll(float delta)
    {
        scrollValue = mScroll - delta;
        if (onDrag != null) onDrag(mScroll);
    }

    protected void Rebuild()
    {
        if (textLabel == null) textLabel = GetComponentInChildren<UILabel>();
        // Every kept paragraph goes into the label with no wrapping and no regard to scrollValue;
        // NGUI's UITextList shows only the wrapped lines in view at the scroll position.
        if (textLabel != null) textLabel.text = string.Join("\n", mParagraphs.ToArray());
    }

    public string ScreenText { get { return textLabel == null ? "list \"" + string.Join("\\n", mParagraphs.ToArray()) + "\"" : null; } }
}
