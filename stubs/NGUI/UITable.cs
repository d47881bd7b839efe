// Stand-in for NGUI's UITable: lays its children out in rows and columns sized to the widgets they hold.
using System.Collections.Generic;
using UnityEngine;

public partial class UITable : UIWidgetContainer
{
    public enum Direction
    {
        Down,
        Up,
    }

    public enum Sorting
    {
        None,
        Alphabetic,
        Horizontal,
        Vertical,
        Custom,
    }

    public int columns;
    public Direction direction = Direction.Down;
    public Sorting sorting = Sorting.None;
    public UIWidget.Pivot pivot = UIWidget.Pivot.TopLeft;
    public UIWidget.Pivot cellAlignment = UIWidget.Pivot.TopLeft;
    public bool hideInactive = true;
    public bool keepWithinPanel;
    public Vector2 padding = Vector2.zero;

    // The game's additions: rows narrower than the table centred in it; the name part before the
    // number that Custom sorting orders children by.
    public bool center;
    public string sortNamePrefix;

    // Set to have the table laid out again at the end of the frame.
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

    // The game's addition: orders by the number after sortNamePrefix (or at the end) of the names.
    public int SortByNumberSuffix(Transform a, Transform b)
    {
        int c = Suffix(a.name).CompareTo(Suffix(b.name));
        return c != 0 ? c : string.CompareOrdinal(a.name, b.name);
    }

    long Suffix(string name)
    {
        string rest = !string.IsNullOrEmpty(sortNamePrefix) && name.StartsWith(sortNamePrefix) ? name.Substring(sortNamePrefix.Length) : name;
        int i = rest.Length;
        while (i > 0 && char.IsDigit(rest[i - 1]))
            --i;
        long n;
        return long.TryParse(rest.Substring(i), out n) ? n : long.MaxValue;
    }

    public List<Transform> GetChildList()
    {
        var children = new List<Transform>();
        for (int i = 0; i < transform.childCount; ++i)
        {
            Transform t = transform.GetChild(i);
            if (!hideInactive || t.gameObject.activeSelf)
                children.Add(t);
        }
        System.Comparison<Transform> compare = null;
        if (sorting == Sorting.Alphabetic)
            compare = UIGrid.SortByName;
        else if (sorting == Sorting.Horizontal)
            compare = UIGrid.SortHorizontal;
        else if (sorting == Sorting.Vertical)
            compare = UIGrid.SortVertical;
        else if (sorting == Sorting.Custom)
            compare = SortByNumberSuffix;
        if (compare != null)
        {
            var order = new Dictionary<Transform, int>();
            for (int i = 0; i < children.Count; ++i)
                order[children[i]] = i;
            children.Sort((a, b) =>
            {
                int c = compare(a, b);
                return c != 0 ? c : order[a].CompareTo(order[b]);
            });
        }
        return children;
    }

    // Rows of `columns` children (0: one row); each column as wide and each row as tall as its
    // largest child plus padding on both sides; each child placed in its cell by cellAlignment, rows
    // going down (or up), the whole block's pivot at the table's origin.
    public void Reposition()
    {
        repositionNow = false;
        List<Transform> children = GetChildList();
        int count = children.Count;
        int cols = columns > 0 ? System.Math.Min(columns, System.Math.Max(count, 1)) : System.Math.Max(count, 1);
        int rows = (count + cols - 1) / cols;
        var boxes = new Bounds[count];
        var colWidth = new float[cols];
        var rowHeight = new float[rows];
        for (int i = 0; i < count; ++i)
        {
            if (!WidgetBounds.Of(children[i], children[i], out boxes[i]))
                boxes[i] = new Bounds(Vector3.zero, Vector3.zero);
            Vector3 scale = children[i].localScale;
            boxes[i].SetMinMax(Vector3.Scale(boxes[i].min, scale), Vector3.Scale(boxes[i].max, scale));
            colWidth[i % cols] = System.Math.Max(colWidth[i % cols], boxes[i].size.x + padding.x * 2f);
            rowHeight[i / cols] = System.Math.Max(rowHeight[i / cols], boxes[i].size.y + padding.y * 2f);
        }
        float totalWidth = 0f;
        foreach (float w in colWidth)
            totalWidth += w;
        float totalHeight = 0f;
        foreach (float h in rowHeight)
            totalHeight += h;

        Vector2 align = WidgetBounds.PivotFraction(cellAlignment);
        Vector2 f = WidgetBounds.PivotFraction(pivot);
        float shiftX = -f.x * totalWidth;
        float shiftY = direction == Direction.Down ? (1f - f.y) * totalHeight : -f.y * totalHeight;
        float rowStart = 0f;
        for (int r = 0; r < rows; ++r)
        {
            float rowWidth = 0f;
            for (int c = 0; c < cols && r * cols + c < count; ++c)
                rowWidth += colWidth[c];
            float x = center ? (totalWidth - rowWidth) * 0.5f : 0f;
            float top = direction == Direction.Down ? -rowStart : rowStart + rowHeight[r];
            for (int c = 0; c < cols && r * cols + c < count; ++c)
            {
                int i = r * cols + c;
                Bounds b = boxes[i];
                float left = x + padding.x + (colWidth[c] - padding.x * 2f - b.size.x) * align.x;
                float boxTop = top - padding.y - (rowHeight[r] - padding.y * 2f - b.size.y) * (1f - align.y);
                Vector3 p = children[i].localPosition;
                children[i].localPosition = new Vector3(left - b.min.x + shiftX, boxTop - b.max.y + shiftY, p.z);
                x += colWidth[c];
            }
            rowStart += rowHeight[r];
        }

        if (keepWithinPanel)
        {
            UIScrollView view = (UIScrollView)gameObject.GetComponentInParent(typeof(UIScrollView));
            if (view != null)
                view.RestrictWithinBounds(true);
        }
    }
}
