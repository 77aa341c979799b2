// Stand-in for NGUI's UITable: plain C# replacement, not NGUI's code.
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Lays its children out in a table: `columns` cells a row (0 is one row), each column as wide
/// as its widest child and each row as tall as its tallest, with padding around every cell,
/// rows going down (or up). A child's size is the rectangle of the enabled widgets on and below it.
/// Children are taken in order, or sorted by name when sorted is on; inactive ones are left
/// out while hideInactive is on. Lays out on Start and on the LateUpdate after repositionNow.
/// </summary>
public class UITable : UIWidgetContainer
{
    public delegate void OnReposition();

    public enum Direction
    {
        Down,
        Up
    }

    public enum Sorting
    {
        None,
        Alphabetic,
        Horizontal,
        Vertical,
        Custom
    }

    /// <summary>Cells a row; 0 puts every child in one row.</summary>
    public int columns = 0;

    public Direction direction = Direction.Down;

    /// <summary>How the children are ordered; Alphabetic is by name.</summary>
    public Sorting sorting = Sorting.None;

    /// <summary>Sort the children by name (NGUI 3.0's switch; same as sorting = Alphabetic).</summary>
    public bool sorted = false;

    public bool hideInactive = true;

    public bool keepWithinPanel = false;

    /// <summary>Space on each side of a cell: x left and right, y above and below.</summary>
    public Vector2 padding = Vector2.zero;

    /// <summary>Called after each layout.</summary>
    public OnReposition onReposition;

    [System.NonSerialized]
    protected bool mReposition = false;

    /// <summary>Set to lay the table out again in this frame's LateUpdate.</summary>
    public bool repositionNow
    {
        get { return mReposition; }
        set
        {
            if (value)
            {
                mReposition = true;
                enabled = true;
            }
        }
    }

    /// <summary>The children that take part, in layout order.</summary>
    public List<Transform> children { get { return GetChildList(); } }

    /// <summary>The children that take part, in layout order.</summary>
    public List<Transform> GetChildList()
    {
        List<Transform> list = new List<Transform>();
        for (int i = 0; i < transform.childCount; i++)
        {
            Transform t = transform.GetChild(i);
            if (!hideInactive || t.gameObject.activeSelf)
                list.Add(t);
        }
        Sorting how = sorted && sorting == Sorting.None ? Sorting.Alphabetic : sorting;
        SortChildren(list, how);
        return list;
    }

    /// <summary>Stable sort by name (ordinal), x, or y (top first).</summary>
    internal static void SortChildren(List<Transform> list, Sorting how)
    {
        if (how == Sorting.None || how == Sorting.Custom)
            return;
        List<KeyValuePair<int, Transform>> keyed = new List<KeyValuePair<int, Transform>>();
        for (int i = 0; i < list.Count; i++)
            keyed.Add(new KeyValuePair<int, Transform>(i, list[i]));
        keyed.Sort((a, b) =>
        {
            int c = 0;
            if (how == Sorting.Alphabetic)
                c = string.CompareOrdinal(a.Value.name, b.Value.name);
            else if (how == Sorting.Horizontal)
                c = a.Value.localPosition.x.CompareTo(b.Value.localPosition.x);
            else if (how == Sorting.Vertical)
                c = b.Value.localPosition.y.CompareTo(a.Value.localPosition.y);
            return c != 0 ? c : a.Key.CompareTo(b.Key);
        });
        for (int i = 0; i < list.Count; i++)
            list[i] = keyed[i].Value;
    }

    protected virtual void Start()
    {
        Reposition();
        enabled = false;
    }

    protected virtual void LateUpdate()
    {
        if (mReposition)
            Reposition();
        enabled = false;
    }

    /// <summary>Lays the children out now.</summary>
    [ContextMenu("Execute")]
    public virtual void Reposition()
    {
        mReposition = false;
        List<Transform> list = GetChildList();
        int count = list.Count;
        if (count > 0)
        {
            int cols = columns > 0 ? columns : count;
            int rows = (count + cols - 1) / cols;
            Rect[] bounds = new Rect[count];
            float[] colWidth = new float[cols];
            float[] rowHeight = new float[rows];
            for (int i = 0; i < count; i++)
            {
                bounds[i] = CalculateBounds(list[i]);
                colWidth[i % cols] = Mathf.Max(colWidth[i % cols], bounds[i].width);
                rowHeight[i / cols] = Mathf.Max(rowHeight[i / cols], bounds[i].height);
            }
            float y = 0f;
            for (int r = 0; r < rows; r++)
            {
                float x = 0f;
                for (int c = 0; c < cols; c++)
                {
                    int i = r * cols + c;
                    if (i >= count)
                        break;
                    Rect b = bounds[i];
                    Transform t = list[i];
                    float px = x + padding.x - b.xMin;
                    float py = direction == Direction.Down
                        ? y - padding.y - b.yMax
                        : y + padding.y - b.yMin;
                    t.localPosition = new Vector3(px, py, t.localPosition.z);
                    x += colWidth[c] + padding.x * 2f;
                }
                float step = rowHeight[r] + padding.y * 2f;
                y += direction == Direction.Down ? -step : step;
            }
        }
        if (onReposition != null)
            onReposition();
    }

    /// <summary>
    /// The rectangle, in the parent's units relative to the child's position, of the enabled
    /// widgets on active objects on and below the child; an empty rectangle at its position
    /// when there are none.
    /// </summary>
    public static Rect CalculateBounds(Transform child)
    {
        bool any = false;
        float xMin = 0f, yMin = 0f, xMax = 0f, yMax = 0f;
        foreach (UIWidget w in child.GetComponentsInChildren<UIWidget>())
        {
            if (!w.enabled)
                continue;
            foreach (Vector3 corner in w.localCorners)
            {
                Vector3 p = child.InverseTransformPoint(w.transform.TransformPoint(corner));
                p = Vector3.Scale(p, child.localScale);
                if (!any)
                {
                    xMin = xMax = p.x;
                    yMin = yMax = p.y;
                    any = true;
                }
                else
                {
                    xMin = Mathf.Min(xMin, p.x);
                    xMax = Mathf.Max(xMax, p.x);
                    yMin = Mathf.Min(yMin, p.y);
                    yMax = Mathf.Max(yMax, p.y);
                }
            }
        }
        return new Rect(xMin, yMin, xMax - xMin, yMax - yMin);
    }
}
