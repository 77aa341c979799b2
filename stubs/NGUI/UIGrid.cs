// Stand-in for NGUI's UIGrid: plain C# replacement, not NGUI's code.
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Lays its children out on a grid of cellWidth x cellHeight cells, left to right and top to
/// bottom (Horizontal) or top to bottom and left to right (Vertical), maxPerLine cells a line
/// (0 is one line). The first child sits at the grid's origin. Children are taken in order, or
/// sorted by name when sorted is on; inactive ones are left out while hideInactive is on.
/// Lays out on Start and on the LateUpdate after repositionNow.
/// </summary>
public class UIGrid : UIWidgetContainer
{
    public delegate void OnReposition();

    public enum Arrangement
    {
        Horizontal,
        Vertical
    }

    public Arrangement arrangement = Arrangement.Horizontal;

    /// <summary>How the children are ordered; Alphabetic is by name.</summary>
    public UITable.Sorting sorting = UITable.Sorting.None;

    /// <summary>Sort the children by name (NGUI 3.0's switch; same as sorting = Alphabetic).</summary>
    public bool sorted = false;

    /// <summary>Cells a line; 0 puts every child in one line.</summary>
    public int maxPerLine = 0;

    public float cellWidth = 200f;

    public float cellHeight = 200f;

    /// <summary>NGUI springs the children into place; the stand-in places them at once.</summary>
    public bool animateSmoothly = false;

    public bool hideInactive = true;

    public bool keepWithinPanel = false;

    /// <summary>Called after each layout.</summary>
    public OnReposition onReposition;

    [System.NonSerialized]
    protected bool mReposition = false;

    /// <summary>Set to lay the grid out again in this frame's LateUpdate.</summary>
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
    public List<Transform> GetChildList()
    {
        List<Transform> list = new List<Transform>();
        for (int i = 0; i < transform.childCount; i++)
        {
            Transform t = transform.GetChild(i);
            if (!hideInactive || t.gameObject.activeSelf)
                list.Add(t);
        }
        UITable.SortChildren(list, sorted && sorting == UITable.Sorting.None ? UITable.Sorting.Alphabetic : sorting);
        return list;
    }

    /// <summary>The child at that place of the layout order, or null.</summary>
    public Transform GetChild(int index)
    {
        List<Transform> list = GetChildList();
        return index >= 0 && index < list.Count ? list[index] : null;
    }

    /// <summary>The child's place in the layout order, or -1.</summary>
    public int GetIndex(Transform trans)
    {
        return GetChildList().IndexOf(trans);
    }

    /// <summary>Parents the object to the grid and lays the grid out again.</summary>
    public void AddChild(Transform trans)
    {
        if (trans == null)
            return;
        trans.parent = transform;
        Reposition();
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
        int x = 0, y = 0;
        foreach (Transform t in list)
        {
            Vector3 pos = arrangement == Arrangement.Horizontal
                ? new Vector3(cellWidth * x, -cellHeight * y, t.localPosition.z)
                : new Vector3(cellWidth * y, -cellHeight * x, t.localPosition.z);
            t.localPosition = pos;
            if (++x >= maxPerLine && maxPerLine > 0)
            {
                x = 0;
                ++y;
            }
        }
        if (onReposition != null)
            onReposition();
    }
}
