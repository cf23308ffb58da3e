// Stand-in for NGUI 3.x (as this project modified it): buttons, toggles, sliders, inputs, the event listener, drag and drop.
using System.Collections.Generic;
using UnityEngine;

public class UIWidgetContainer : MonoBehaviour { }

public class UIButtonColor : UIWidgetContainer
{
    public GameObject tweenTarget;
}

public class UIButton : UIButtonColor
{
    public static UIButton current;

    public List<EventDelegate> onClick = new List<EventDelegate>();

    [SerializeField] string mNormalSprite;
    public string hoverSprite;
    public string pressedSprite;
    public string disabledSprite;

    // Added by this project: the sprite names of the button's caption, drawn by a child sprite.
    [SerializeField] string mTxtNormalSprite;
    public string txtHoverSprite;
    public string txtPressedSprite;
    public string txtDisabledSprite;

    [SerializeField] bool mEnabled = true;

    public string normalSprite
    {
        get { return mNormalSprite; }
        set { mNormalSprite = value; ApplyState(); }
    }

    public string txtNormalSprite
    {
        get { return mTxtNormalSprite; }
        set { mTxtNormalSprite = value; ApplyState(); }
    }

    // A disabled button takes no taps (its collider is off) and shows its disabled sprites.
    public bool isEnabled
    {
        get { return mEnabled && enabled; }
        set
        {
            mEnabled = value;
            Collider c = GetComponent<Collider>();
            if (c != null) c.enabled = value;
            ApplyState();
        }
    }

    UISprite TargetSprite()
    {
        GameObject t = tweenTarget != null ? tweenTarget : gameObject;
        return t.GetComponent<UISprite>();
    }

    UISprite CaptionSprite()
    {
        for (int i = 0; i < transform.childCount; ++i)
        {
            UISprite s = transform.GetChild(i).GetComponent<UISprite>();
            if (s != null) return s;
        }
        return null;
    }

    void SetSprites(string main, string caption)
    {
        UISprite s = TargetSprite();
        if (s != null && !string.IsNullOrEmpty(main)) s.spriteName = main;
        UISprite c = CaptionSprite();
        if (c != null && !string.IsNullOrEmpty(caption)) c.spriteName = caption;
    }

    void ApplyState()
    {
        if (mEnabled) SetSprites(mNormalSprite, mTxtNormalSprite);
        else SetSprites(disabledSprite, txtDisabledSprite);
    }

    /// <summary>
    /// NGUI's button also tweens the colour of tweenTarget and shows hoverSprite on hover; this
    /// stub has no hover handling and swaps sprites at once on press and release.
    /// </summary>
    protected virtual void OnPress(bool isPressed)
    {
        if (!isEnabled) return;
        if (isPressed) SetSprites(pressedSprite, txtPressedSprite);
        else SetSprites(mNormalSprite, mTxtNormalSprite);
    }

    protected virtual void OnClick()
    {
        if (current != null || !isEnabled) return;
        current = this;
        EventDelegate.Execute(onClick);
        current = null;
    }
}

public class UIToggle : UIWidgetContainer, IScreenText
{
    public static List<UIToggle> list = new List<UIToggle>();
    public static UIToggle current;

    public int group = 0;
    public UIWidget activeSprite;
    public bool startsActive = false;
    public bool optionCanBeNone = false;
    public List<EventDelegate> onChange = new List<EventDelegate>();
    // Added by this project: the game sets every toggle of the group itself, so a value set by code
    // is taken as it is (no group rule); a tap still goes through the group.
    public bool customSet = false;

    [System.NonSerialized] bool mIsActive = false;
    [System.NonSerialized] bool mSet = false;

    public bool value
    {
        get { return mIsActive; }
        set
        {
            if (customSet) Apply(value, false);
            else Set(value);
        }
    }

    // A value set by code before the object first woke stays; otherwise it starts as startsActive.
    void Awake()
    {
        if (!mSet) mIsActive = startsActive;
        if (activeSprite != null) activeSprite.alpha = mIsActive ? 1f : 0f;
    }

    void OnEnable() { if (!list.Contains(this)) list.Add(this); }
    void OnDisable() { list.Remove(this); }

    void OnClick()
    {
        if (!enabled) return;
        Set(!mIsActive);
    }

    // The group rule: in a group without optionCanBeNone, the active toggle cannot be switched off
    // by itself; switching one on switches the others of its group off.
    void Set(bool state)
    {
        if (!state && !optionCanBeNone && group != 0 && mIsActive) return;
        Apply(state, true);
    }

    void Apply(bool state, bool useGroup)
    {
        mSet = true;
        if (mIsActive == state) return;
        if (state && useGroup && group != 0)
        {
            foreach (UIToggle t in list.ToArray())
                if (t != this && t != null && t.group == group && t.mIsActive) t.Apply(false, false);
        }
        mIsActive = state;
        // NGUI fades activeSprite with a short alpha tween unless instantTween is set; this stub
        // sets the alpha at once.
        if (activeSprite != null) activeSprite.alpha = state ? 1f : 0f;
        UIToggle prev = current;
        current = this;
        EventDelegate.Execute(onChange);
        current = prev;
    }

    public string ScreenText { get { return "toggle " + (mIsActive ? "on" : "off"); } }
}

public class UIProgressBar : UIWidgetContainer
{
    public enum FillDirection { LeftToRight, RightToLeft, BottomToTop, TopToBottom }

    public delegate void OnDragFinished();

    public static UIProgressBar current;
    public List<EventDelegate> onChange = new List<EventDelegate>();

    [SerializeField] protected float mValue = 1f;

    // Clamped to 0..1; a change fires onChange with current set.
    public float value
    {
        get { return mValue; }
        set
        {
            // NGUI also snaps the value to numberOfSteps and redraws its foreground and thumb;
            // this stub only stores the clamped value and fires onChange.
            float v = Mathf.Clamp01(value);
            if (mValue == v) return;
            mValue = v;
            UIProgressBar prev = current;
            current = this;
            EventDelegate.Execute(onChange);
            current = prev;
        }
    }
}

/// <summary>
/// NGUI's slider takes its value from presses and drags on its background and thumb; this stub has
/// no such handling, so only a set of value, such as the one in UICamera.Type, changes it.
/// </summary>
public class UISlider : UIProgressBar, IScreenText
{
    public string ScreenText { get { return "slider " + mValue.ToString("0.##"); } }
}

public class UIInput : MonoBehaviour, IScreenText
{
    public enum InputType { Standard = 0, AutoCorrect = 1, Password = 2 }
    public enum KeyboardType { Default = 0, ASCIICapable = 1, NumbersAndPunctuation = 2, URL = 3, NumberPad = 4, PhonePad = 5, NamePhonePad = 6, EmailAddress = 7 }
    // IntegerNum is this project's: digits only.
    public enum Validation { None, Integer, Float, Alphanumeric, Username, Name, Filename, IntegerNum }

    public delegate char OnValidate(string text, int charIndex, char addedChar);

    public static UIInput current;

    public UILabel label;
    public InputType inputType = InputType.Standard;
    public KeyboardType keyboardType = KeyboardType.Default;
    public Validation validation = Validation.None;
    public int characterLimit = 0;
    public OnValidate onValidate;
    public List<EventDelegate> onChange = new List<EventDelegate>();

    [SerializeField] protected string mValue = "";
    [SerializeField] protected string mDefaultText = "";

    public string defaultText
    {
        get { return mDefaultText; }
        set { mDefaultText = value; UpdateLabel(); }
    }

    // Setting a new value fires onChange (a handler may set it again).
    public string value
    {
        get { return mValue; }
        set
        {
            if (value == null) value = "";
            if (mValue == value) return;
            mValue = value;
            UpdateLabel();
            UIInput prev = current;
            current = this;
            EventDelegate.Execute(onChange);
            current = prev;
        }
    }

    void Awake()
    {
        if (PlayerLoop.onType == null) UICamera.Hook();
        if (label == null) label = GetComponentInChildren<UILabel>();
        if (label != null && string.IsNullOrEmpty(mDefaultText)) mDefaultText = label.text;
        UpdateLabel();
    }

    void UpdateLabel()
    {
        if (label == null) return;
        if (string.IsNullOrEmpty(mValue)) label.text = mDefaultText;
        else if (inputType == InputType.Password) label.text = new string('*', mValue.Length);
        else label.text = mValue;
    }

    // Typed characters: each passes the validation and the character limit, as a keyboard gives them.
    public void Insert(string typed)
    {
        string s = mValue;
        foreach (char ch in typed)
        {
            if (characterLimit > 0 && s.Length >= characterLimit) break;
            char c = onValidate != null ? onValidate(s, s.Length, ch) : Validate(s, s.Length, ch);
            if (c != 0) s += c;
        }
        value = s;
    }

    protected char Validate(string text, int pos, char ch)
    {
        switch (validation)
        {
            case Validation.None: return ch;
            case Validation.IntegerNum: return (ch >= '0' && ch <= '9') ? ch : (char)0;
            case Validation.Integer:
                if (ch >= '0' && ch <= '9') return ch;
                if (ch == '-' && pos == 0 && !text.Contains("-")) return ch;
                return (char)0;
            case Validation.Float:
                if (ch >= '0' && ch <= '9') return ch;
                if (ch == '-' && pos == 0 && !text.Contains("-")) return ch;
                if (ch == '.' && !text.Contains(".")) return ch;
                return (char)0;
            case Validation.Alphanumeric:
                return char.IsLetterOrDigit(ch) && ch < 128 ? ch : (char)0;
            case Validation.Username:
                if (ch >= 'A' && ch <= 'Z') return (char)(ch - 'A' + 'a');
                return ((ch >= 'a' && ch <= 'z') || (ch >= '0' && ch <= '9') || ch == '_') ? ch : (char)0;
            case Validation.Name:
                if (char.IsLetter(ch))
                {
                    bool wordStart = pos == 0 || text[pos - 1] == ' ';
                    return wordStart ? char.ToUpper(ch) : char.ToLower(ch);
                }
                if (ch == ' ' && pos > 0 && text[pos - 1] != ' ') return ch;
                if (ch == '\'' && pos > 0 && !text.Contains("'")) return ch;
                return (char)0;
            case Validation.Filename:
                return "/\\<>:\"|?*".IndexOf(ch) >= 0 || ch < 32 ? (char)0 : ch;
        }
        return ch;
    }

    public string ScreenText
    {
        get { return "input \"" + (inputType == InputType.Password ? new string('*', mValue.Length) : mValue) + "\""; }
    }
}

/// <summary>
/// NGUI's listener also forwards hover, select, scroll, drop, key and other events; this stub
/// forwards only click, double click, press and drag.
/// </summary>
public class UIEventListener : MonoBehaviour
{
    public delegate void VoidDelegate(GameObject go);
    public delegate void BoolDelegate(GameObject go, bool state);
    public delegate void FloatDelegate(GameObject go, float delta);
    public delegate void VectorDelegate(GameObject go, Vector2 delta);
    public delegate void ObjectDelegate(GameObject go, GameObject obj);
    public delegate void KeyCodeDelegate(GameObject go, KeyCode key);

    void Awake() { if (PlayerLoop.onTap == null) UICamera.Hook(); }

    public VoidDelegate onClick;
    public VoidDelegate onDoubleClick;
    public BoolDelegate onPress;
    public VectorDelegate onDrag;

    void OnClick() { if (onClick != null) onClick(gameObject); }
    void OnDoubleClick() { if (onDoubleClick != null) onDoubleClick(gameObject); }
    void OnPress(bool isPressed) { if (onPress != null) onPress(gameObject, isPressed); }
    void OnDrag(Vector2 delta) { if (onDrag != null) onDrag(gameObject, delta); }

    // The listener of the object, added on first use.
    public static UIEventListener Get(GameObject go)
    {
        UIEventListener listener = go.GetComponent<UIEventListener>();
        if (listener == null) listener = go.AddComponent<UIEventListener>();
        return listener;
    }
}

// Drag and drop of an item: a press starts the drag, the release drops it on the surface under it.
public class UIDragDropItem : MonoBehaviour
{
    protected Transform mParent;
    protected bool mDragging = false;

    protected virtual void OnDragStart()
    {
        if (!enabled) return;
        mDragging = true;
        OnDragDropStart();
    }

    protected virtual void OnDragEnd()
    {
        if (!mDragging) return;
        mDragging = false;
        OnDragDropRelease(UICamera.hoveredObject);
    }

    protected virtual void OnDragDropStart()
    {
        mParent = transform.parent;
    }

    protected virtual void OnDragDropRelease(GameObject surface)
    {
        // NGUI moves the item under the drag-drop container beneath the surface when there is one;
        // this stub always returns it to the parent it had when the drag started.
        if (mParent != null && transform.parent != mParent) transform.parent = mParent;
    }
}
