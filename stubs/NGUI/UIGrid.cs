// Stand-in for NGUI's UIGrid: lays its children out in fixed-size cells, in rows or columns, in the order chosen.
using System.Collections.Generic;
using UnityEngine;

public partial class UIGrid : UIWidgetContainer
{
    public enum Arrangement
    {
        Horizontal,
        Vertical,
        CellSnap,
    }

    public enum Sorting
    {
        None,
        Alphabetic,
        Horizontal,
        Vertical,
        Custom,
    }

    public Arrangement arrangement = Arrangement.Horizontal;
    public Sorting sorting = Sorting.None;
    public UIWidget.Pivot pivot = UIWidget.Pivot.TopLeft;
    public int maxPerLine;
    public float cellWidth = 200f;
    public float cellHeight = 200f;
    public bool animateSmoothly;
    public bool hideInactive;
    public bool keepWithinPanel;

    // Set to have the grid laid out again at the end of the frame.
    public bool repositionNow;

    void Start()
    {
        Reposition();
    }

    void LateUpdate()
    {
        if (repositionNow)
            Reposition();
    }

    public static int SortByName(Transform a, Transform b)
    {
        return string.CompareOrdinal(a.name, b.name);
    }

    public static int SortHorizontal(Transform a, Transform b)
    {
        return a.localPosition.x.CompareTo(b.localPosition.x);
    }

    public static int SortVertical(Transform a, Transform b)
    {
        return b.localPosition.y.CompareTo(a.localPosition.y);
    }

    // The children the grid lays out (active ones only with hideInactive), in the grid's order.
    public List<Transform> GetChildList()
    {
        var children = new List<Transform>();
        for (int i = 0; i < transform.childCount; ++i)
        {
            Transform t = transform.GetChild(i);
            if (!hideInactive || t.gameObject.activeSelf)
                children.Add(t);
        }
        if (sorting == Sorting.Alphabetic)
            StableSort(children, SortByName);
        else if (sorting == Sorting.Horizontal)
            StableSort(children, SortHorizontal);
        else if (sorting == Sorting.Vertical)
            StableSort(children, SortVertical);
        return children;
    }

    static void StableSort(List<Transform> list, System.Comparison<Transform> compare)
    {
        var order = new Dictionary<Transform, int>();
        for (int i = 0; i < list.Count; ++i)
            order[list[i]] = i;
        list.Sort((a, b) =>
        {
            int c = compare(a, b);
            return c != 0 ? c : order[a].CompareTo(order[b]);
        });
    }

    public int GetChildListCount()
    {
        return GetChildList().Count;
    }

    public Transform GetChild(int index)
    {
        List<Transform> children = GetChildList();
        return index >= 0 && index < children.Count ? children[index] : null;
    }

    public int GetIndex(Transform trans)
    {
        return GetChildList().IndexOf(trans);
    }

    public void AddChild(Transform trans)
    {
        AddChild(trans, true);
    }

    // Makes trans a child of the grid; laid out at once when sort is set, else at the end of the frame.
    public void AddChild(Transform trans, bool sort)
    {
        if (trans == null)
            return;
        trans.SetParent(transform, false);
        if (sort)
            Reposition();
        else
            repositionNow = true;
    }

    public bool RemoveChild(Transform t)
    {
        if (t == null || t.parent != transform)
            return false;
        t.SetParent(null, true);
        Reposition();
        return true;
    }

    // Places each child in its cell: along a line of maxPerLine cells (0: one line), lines one cell
    // apart, the whole block's pivot at the grid's origin.
    public void Reposition()
    {
        repositionNow = false;
        List<Transform> children = GetChildList();
        var places = new List<Vector3>();
        if (arrangement == Arrangement.CellSnap)
        {
            foreach (Transform t in children)
            {
                Vector3 p = t.localPosition;
                if (cellWidth > 0f)
                    p.x = (float)System.Math.Round(p.x / cellWidth) * cellWidth;
                if (cellHeight > 0f)
                    p.y = (float)System.Math.Round(p.y / cellHeight) * cellHeight;
                places.Add(p);
            }
        }
        else
        {
            int lastX = 0;
            int lastY = 0;
            for (int i = 0; i < children.Count; ++i)
            {
                int along = maxPerLine > 0 ? i % maxPerLine : i;
                int across = maxPerLine > 0 ? i / maxPerLine : 0;
                int x = arrangement == Arrangement.Horizontal ? along : across;
                int y = arrangement == Arrangement.Horizontal ? across : along;
                lastX = System.Math.Max(lastX, x);
                lastY = System.Math.Max(lastY, y);
                places.Add(new Vector3(x * cellWidth, -y * cellHeight, children[i].localPosition.z));
            }
            Vector2 f = WidgetBounds.PivotFraction(pivot);
            Vector3 shift = new Vector3(-f.x * lastX * cellWidth, (1f - f.y) * lastY * cellHeight, 0f);
            for (int i = 0; i < places.Count; ++i)
                places[i] = places[i] + shift;
        }

        for (int i = 0; i < children.Count; ++i)
        {
            if (animateSmoothly)
                SpringPosition.Begin(children[i].gameObject, places[i], 15f);
            else
                children[i].localPosition = places[i];
        }
        if (keepWithinPanel)
            ConstrainWithinPanel();
    }

    public void ConstrainWithinPanel()
    {
        UIScrollView view = (UIScrollView)gameObject.GetComponentInParent(typeof(UIScrollView));
        if (view != null)
            view.RestrictWithinBounds(true);
    }

    // The game's addition: scrolls the view above the grid until the child at index (with pad around it) shows.
    public void DragToMakeVisible(int childIndex, float pad)
    {
        Transform child = GetChild(childIndex);
        UIScrollView view = (UIScrollView)gameObject.GetComponentInParent(typeof(UIScrollView));
        if (child != null && view != null)
            view.DragToMakeVisible(child, pad);
    }
}
