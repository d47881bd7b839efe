using System.Collections.Generic;
using UnityEngine;

// A grid of children kept in the order they were added (not the hierarchy's): cells cellWidth x
// cellHeight, maxPerLine to a row (0: one row), rows going down; shown first to last or last to
// first. With cullContent only the children inside the panel's view stay active.
public class UIBetterGrid : UIWidgetContainer
{
    public enum DisplayOrder
    {
        Normal,
        Reverse,
    }

    public float cellWidth = 200f;
    public float cellHeight = 200f;
    public int maxPerLine;
    public bool cullContent;
    public DisplayOrder displayOrder = DisplayOrder.Normal;

    List<Transform> m_Children = new List<Transform>();

    void LateUpdate()
    {
        if (cullContent)
            Cull();
    }

    UIScrollView scrollView { get { return NGUITools.FindInParents<UIScrollView>(gameObject); } }

    public void Remove(Transform t)
    {
        if (t == null || !m_Children.Remove(t))
            return;
        Destroy(t.gameObject);
        Reposition();
    }

    public void RemoveAt(int index)
    {
        Remove(GetChild(index));
    }

    public void RemoveAll()
    {
        foreach (Transform t in m_Children)
        {
            if (t != null)
                Destroy(t.gameObject);
        }
        m_Children.Clear();
        Reposition();
    }

    public void AddChild(Transform t, bool reposition)
    {
        InsertChild(t, m_Children.Count, reposition);
    }

    public void InsertChild(Transform t, int index)
    {
        InsertChild(t, index, true);
    }

    void InsertChild(Transform t, int index, bool reposition)
    {
        if (t == null)
            return;
        m_Children.Remove(t);
        t.SetParent(transform, false);
        m_Children.Insert(Mathf.Clamp(index, 0, m_Children.Count), t);
        if (reposition)
            Reposition();
    }

    public void AddChildList(Transform[] list)
    {
        foreach (Transform t in list)
            InsertChild(t, m_Children.Count, false);
        Reposition();
    }

    public Transform GetChild(int index)
    {
        List<Transform> children = GetChildList();
        return index >= 0 && index < children.Count ? children[index] : null;
    }

    public int GetChildListCount()
    {
        return GetChildList().Count;
    }

    public int GetIndex(Transform t)
    {
        return GetChildList().IndexOf(t);
    }

    // The children still there, in the grid's order.
    public List<Transform> GetChildList()
    {
        m_Children.RemoveAll(t => t == null);
        return new List<Transform>(m_Children);
    }

    Vector3 Cell(int slot, float z)
    {
        int x = maxPerLine > 0 ? slot % maxPerLine : slot;
        int y = maxPerLine > 0 ? slot / maxPerLine : 0;
        return new Vector3(x * cellWidth, -y * cellHeight, z);
    }

    public void Reposition()
    {
        List<Transform> children = GetChildList();
        int count = children.Count;
        for (int i = 0; i < count; ++i)
        {
            int slot = displayOrder == DisplayOrder.Normal ? i : count - 1 - i;
            children[i].localPosition = Cell(slot, children[i].localPosition.z);
        }
        UIScrollView view = scrollView;
        if (cullContent && view != null)
        {
            // the culled children still count for the scroll view's content
            int lines = count == 0 ? 0 : maxPerLine > 0 ? (count - 1) / maxPerLine + 1 : 1;
            int across = maxPerLine > 0 ? System.Math.Min(count, maxPerLine) : count;
            Vector3 min = view.transform.InverseTransformPoint(transform.TransformPoint(new Vector3(-cellWidth * 0.5f, -(lines - 0.5f) * cellHeight, 0f)));
            Vector3 max = view.transform.InverseTransformPoint(transform.TransformPoint(new Vector3((across - 0.5f) * cellWidth, cellHeight * 0.5f, 0f)));
            view.SetOuterBounds(Vector3.Min(min, max), Vector3.Max(min, max));
            Cull();
        }
    }

    void Cull()
    {
        UIScrollView view = scrollView;
        UIPanel panel = view != null ? view.panel : NGUITools.FindInParents<UIPanel>(gameObject);
        if (panel == null)
            return;
        foreach (Transform t in GetChildList())
        {
            Vector3 c = panel.transform.InverseTransformPoint(t.position);
            Vector4 r = panel.finalClipRegion;
            bool shown = System.Math.Abs(c.x - r.x) < (r.z + cellWidth) * 0.5f && System.Math.Abs(c.y - r.y) < (r.w + cellHeight) * 0.5f;
            if (t.gameObject.activeSelf != shown)
                t.gameObject.SetActive(shown);
        }
    }

    public void DragToMakeVisible(int index, float pad)
    {
        Transform child = GetChild(index);
        UIScrollView view = scrollView;
        if (child != null && view != null)
            view.DragToMakeVisible(child, pad);
    }

    // Scrolls the view to the end of the grid.
    public void AutoScrollDown()
    {
        UIScrollView view = scrollView;
        if (view == null)
            return;
        view.SetDragAmount(0f, 1f, true);
        view.RestrictWithinBounds(true);
    }

    // Scrolls to the end only while the view is within a row of it, so a reader scrolled back stays put.
    public void AutoScroll()
    {
        UIScrollView view = scrollView;
        if (view == null)
            return;
        Bounds content = view.bounds;
        Bounds clip = view.GetClipBounds();
        if (clip.min.y - content.min.y <= cellHeight + 1f)
            AutoScrollDown();
    }
}
