// Stand-in for NGUI 3.x (as this project modified it): grids, tables, scroll views, the spring and NGUITools.
using System.Collections.Generic;
using UnityEngine;

public class UIGrid : UIWidgetContainer
{
    public enum Arrangement { Horizontal }
    public enum Sorting { None, Alphabetic }

    public delegate void OnReposition();

    public Arrangement arrangement = Arrangement.Horizontal;
    public Sorting sorting = Sorting.None;
    public int maxPerLine = 0;
    public float cellWidth = 200f;
    public float cellHeight = 200f;
    public bool hideInactive = true;
    public bool repositionNow = false;
    public OnReposition onReposition;

    protected virtual void Start() { Reposition(); }

    protected virtual void Update()
    {
        if (repositionNow)
        {
            repositionNow = false;
            Reposition();
        }
    }

    public List<Transform> GetChildList()
    {
        List<Transform> list = new List<Transform>();
        for (int i = 0; i < transform.childCount; ++i)
        {
            Transform t = transform.GetChild(i);
            if (!hideInactive || t.gameObject.activeSelf) list.Add(t);
        }
        if (sorting == Sorting.Alphabetic) list.Sort((a, b) => string.CompareOrdinal(a.name, b.name));
        return list;
    }

    // Places the (active) children cell by cell, maxPerLine a line, from the grid's origin.
    public virtual void Reposition()
    {
        List<Transform> list = GetChildList();
        int x = 0, y = 0;
        foreach (Transform t in list)
        {
            float depth = t.localPosition.z;
            t.localPosition = arrangement == Arrangement.Horizontal
                ? new Vector3(cellWidth * x, -cellHeight * y, depth)
                : new Vector3(cellWidth * y, -cellHeight * x, depth);
            if (++x >= maxPerLine && maxPerLine > 0)
            {
                x = 0;
                ++y;
            }
        }
        if (onReposition != null) onReposition();
    }
}

public class UITable : UIWidgetContainer
{
    public enum Direction { Down }

    public delegate void OnReposition();

    public int columns = 0;
    public Direction direction = Direction.Down;
    public Vector2 padding = Vector2.zero;
    public bool hideInactive = true;
    public bool repositionNow = false;
    public OnReposition onReposition;
    // No renderer: each cell is this size (a widget's own size when it has one).
    public Vector2 cellSize = new Vector2(100f, 100f);

    protected virtual void Start() { Reposition(); }

    protected virtual void Update()
    {
        if (repositionNow)
        {
            repositionNow = false;
            Reposition();
        }
    }

    public virtual void Reposition()
    {
        float x = 0f, y = 0f, rowH = 0f;
        int col = 0;
        for (int i = 0; i < transform.childCount; ++i)
        {
            Transform t = transform.GetChild(i);
            if (hideInactive && !t.gameObject.activeSelf) continue;
            UIWidget w = t.GetComponent<UIWidget>();
            // NGUI measures each child by the bounds of all widgets beneath it and lines up
            // columns across rows; this stub uses the child's own widget size or cellSize and
            // moves x on by each cell's own width.
            Vector2 size = w != null ? new Vector2(w.width, w.height) : cellSize;
            t.localPosition = new Vector3(x + padding.x, direction == Direction.Down ? -(y + padding.y) : y + padding.y, t.localPosition.z);
            rowH = Mathf.Max(rowH, size.y + padding.y * 2f);
            x += size.x + padding.x * 2f;
            if (columns > 0 && ++col >= columns)
            {
                col = 0;
                x = 0f;
                y += rowH;
                rowH = 0f;
            }
        }
        if (onReposition != null) onReposition();
    }
}

public class UIScrollView : MonoBehaviour
{
    public enum Movement { Horizontal, Vertical }

    public delegate void OnDragFinished();

    public Movement movement = Movement.Horizontal;
    public bool disableDragIfFits = false;
    public OnDragFinished onDragFinished;

    // Back to the start of the content: the panel sits at its origin with no clip offset.
    public void ResetPosition()
    {
        // NGUI moves the content's edge to the panel's edge through the drag amount; this stub
        // just zeroes the position and the clip offset.
        UIPanel p = GetComponent<UIPanel>();
        if (p != null) p.clipOffset = Vector2.zero;
        transform.localPosition = new Vector3(0f, 0f, transform.localPosition.z);
    }

    public void MoveRelative(Vector3 relative)
    {
        transform.localPosition += relative;
        UIPanel p = GetComponent<UIPanel>();
        if (p != null) p.clipOffset = p.clipOffset - new Vector2(relative.x, relative.y);
    }

    // A drag over the view moves it; its end is heard by onDragFinished.
    void OnDrag(Vector2 delta)
    {
        // NGUI's drag adds momentum and keeps the content within its bounds; this stub moves by
        // the raw delta with no limit.
        Vector3 d = movement == Movement.Horizontal ? new Vector3(delta.x, 0f, 0f)
            : movement == Movement.Vertical ? new Vector3(0f, delta.y, 0f) : new Vector3(delta.x, delta.y, 0f);
        MoveRelative(d);
    }

    void OnDragEnd() { if (onDragFinished != null) onDragFinished(); }
}

// Moves a panel to a target position over time, keeping its clip offset in step.
public class SpringPanel : MonoBehaviour
{
    public delegate void OnFinished();

    public static SpringPanel current;

    public Vector3 target = Vector3.zero;
    public float strength = 10f;
    public OnFinished onFinished;

    void Update()
    {
        Vector3 before = transform.localPosition;
        // NGUI's spring runs on real time; Time.deltaTime here makes it follow Time.timeScale, and
        // it stops moving while timeScale is zero.
        Vector3 after = Vector3.Lerp(before, target, Mathf.Clamp01(strength * Time.deltaTime));
        if ((after - target).sqrMagnitude < 0.01f)
        {
            after = target;
            enabled = false;
        }
        transform.localPosition = after;
        UIPanel p = GetComponent<UIPanel>();
        if (p != null)
        {
            Vector3 off = after - before;
            p.clipOffset = new Vector2(p.clipOffset.x - off.x, p.clipOffset.y - off.y);
        }
        if (!enabled && onFinished != null)
        {
            current = this;
            onFinished();
            current = null;
        }
    }

}

public static class NGUITools
{
    // A copy of the prefab (or a new empty object) under the parent, with a reset local transform
    // and the parent's layer.
    public static GameObject AddChild(GameObject parent, GameObject prefab)
    {
        GameObject go = prefab != null ? (GameObject)Object.Instantiate(prefab) : new GameObject();
        if (prefab != null) go.name = prefab.name;
        if (parent != null)
        {
            Transform t = go.transform;
            t.parent = parent.transform;
            t.localPosition = Vector3.zero;
            t.localRotation = Quaternion.identity;
            t.localScale = Vector3.one;
            go.layer = parent.layer;
        }
        return go;
    }
}
