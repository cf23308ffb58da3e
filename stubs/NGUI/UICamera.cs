// Stand-in for NGUI 3.x (as this project modified it): UICamera, which turns the text device's taps and typing into NGUI events.
using System.Globalization;
using UnityEngine;

public class UICamera : MonoBehaviour
{
    public class MouseOrTouch
    {
        public Vector2 pos;
        public Vector2 lastPos;
        public Vector2 delta;
        public Vector2 totalDelta;
        public Camera pressedCam;
        public GameObject last;
        public GameObject current;
        public GameObject pressed;
        public float clickTime = 0f;
    }

    public delegate void OnScreenResize();
    public delegate void OnCustomInput();

    public static UICamera current;
    public static Camera currentCamera;
    public static MouseOrTouch currentTouch;
    public static GameObject hoveredObject;
    public static GameObject selectedObject;

    public Camera cachedCamera { get { return GetComponent<Camera>(); } }

    void Awake()
    {
        Hook();
        if (currentCamera == null) currentCamera = cachedCamera;
    }

    // Joins the text device: a tap reaches NGUI's events, typed text reaches the input.
    public static void Hook()
    {
        PlayerLoop.onTap = Tap;
        PlayerLoop.onPress = (go, point) => Press(go, point);
        PlayerLoop.onRelease = Release;
        PlayerLoop.onType = Type;
    }

    static UICamera Find()
    {
        foreach (UICamera c in Object.FindObjectsOfType<UICamera>()) if (c.enabled) return c;
        return null;
    }

    // A tap on the object at the screen point (else the object's own point): hover, press, release and
    // click, as the camera sends them when a finger goes down and up on its collider.
    public static void Tap(GameObject go, Vector2? point)
    {
        if (Press(go, point)) Release();
    }

    // The finger goes down on the object's collider at the point (else the object's own point) and
    // stays; down again on the pressed object moves it there (OnDrag with the move). current,
    // currentCamera, currentTouch and the pointer (Input.mousePosition) are set meanwhile.
    public static bool Press(GameObject go, Vector2? point)
    {
        if (go == null || !go.activeInHierarchy) return false;
        Collider col = go.GetComponent<Collider>();
        if (col != null && !col.enabled) return false;

        current = Find();
        if (current != null && current.cachedCamera != null) currentCamera = current.cachedCamera;
        Camera cam = currentCamera != null ? currentCamera : Camera.main;
        Vector2 pos = point ?? (cam != null ? (Vector2)cam.WorldToScreenPoint(go.transform.position)
                                            : new Vector2(Screen.width * 0.5f, Screen.height * 0.5f));
        if (cam != null) go = OnTop(go, pos, cam);
        Input.mousePosition = pos;

        if (currentTouch == null) currentTouch = new MouseOrTouch();
        currentTouch.lastPos = currentTouch.pos;
        currentTouch.pos = pos;
        if (currentTouch.pressed == go)
        {
            currentTouch.delta = pos - currentTouch.lastPos;
            currentTouch.totalDelta += currentTouch.delta;
            go.SendMessage("OnDrag", currentTouch.delta, SendMessageOptions.DontRequireReceiver);
            current = null;
            return true;
        }
        currentTouch.delta = Vector2.zero;
        currentTouch.totalDelta = Vector2.zero;
        currentTouch.pressedCam = cam;
        currentTouch.current = go;
        currentTouch.pressed = go;
        currentTouch.clickTime = Time.time;

        if (hoveredObject != go)
        {
            if (hoveredObject != null) hoveredObject.SendMessage("OnHover", false, SendMessageOptions.DontRequireReceiver);
            hoveredObject = go;
        }
        if (selectedObject != go)
        {
            if (selectedObject != null) selectedObject.SendMessage("OnSelect", false, SendMessageOptions.DontRequireReceiver);
            selectedObject = go;
            go.SendMessage("OnSelect", true, SendMessageOptions.DontRequireReceiver);
        }
        go.SendMessage("OnPress", true, SendMessageOptions.DontRequireReceiver);
        current = null;
        return true;
    }

    // NGUI's raycast takes the collider drawn on top at the point: the one on a layer that a camera of greater
    // depth draws, then the one of greater depth (its panel's, then its widget's). Views give a collider a size
    // only where it spreads over others (a mask over the screen); the rest stand at their own point alone.
    static GameObject OnTop(GameObject go, Vector2 pos, Camera cam)
    {
        foreach (BoxCollider box in Object.FindObjectsOfType<BoxCollider>())
        {
            if (!box.enabled || box.size == Vector3.one || box.GetComponent<UIWidget>() == null) continue;
            Vector3 a = cam.WorldToScreenPoint(box.bounds.min), b = cam.WorldToScreenPoint(box.bounds.max);
            if (pos.x < System.Math.Min(a.x, b.x) || pos.x > System.Math.Max(a.x, b.x) || pos.y < System.Math.Min(a.y, b.y) || pos.y > System.Math.Max(a.y, b.y)) continue;
            if (Order(box.gameObject) > Order(go)) go = box.gameObject;
        }
        return go;
    }

    static double Order(GameObject go)
    {
        float camera = float.MinValue;
        foreach (Camera c in Camera.allCameras) if ((c.cullingMask & (1 << go.layer)) != 0) camera = System.Math.Max(camera, c.depth);
        UIPanel panel = go.GetComponentInParent<UIPanel>();
        UIWidget widget = go.GetComponent<UIWidget>();
        return camera * 1e6 + (panel == null ? 0 : panel.depth * 1000) + (widget == null ? 0 : widget.depth);
    }

    // The finger comes up: release, and a click unless it was dragged.
    public static void Release()
    {
        GameObject go = currentTouch == null ? null : currentTouch.pressed;
        if (go == null) return;
        current = Find();
        if (go.activeInHierarchy) go.SendMessage("OnPress", false, SendMessageOptions.DontRequireReceiver);
        if (go.activeInHierarchy && currentTouch.totalDelta == Vector2.zero) go.SendMessage("OnClick", SendMessageOptions.DontRequireReceiver);
        currentTouch.last = go;
        currentTouch.pressed = null;
        current = null;
    }

    // Typing into the input at the object: it is selected and receives the characters. A slider
    // takes the typed number (0..1) as its value, as a drag to that point would set it.
    public static void Type(GameObject go, string text)
    {
        if (go == null) return;
        UISlider slider = go.GetComponent<UISlider>();
        if (slider != null)
        {
            float v;
            if (float.TryParse(text, NumberStyles.Float, CultureInfo.InvariantCulture, out v)) slider.value = v;
            else Debug.LogWarning("not a slider value: " + text);
            return;
        }
        UIInput input = go.GetComponent<UIInput>();
        if (input == null) input = go.GetComponentInChildren<UIInput>();
        if (input == null) { Debug.LogWarning("no input at " + go.name); return; }
        if (selectedObject != input.gameObject)
        {
            if (selectedObject != null) selectedObject.SendMessage("OnSelect", false, SendMessageOptions.DontRequireReceiver);
            selectedObject = input.gameObject;
        }
        input.Insert(text);
    }
}
