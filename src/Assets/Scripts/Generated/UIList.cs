using System.Collections.Generic;
using UnityEngine;

// itemCount copies of a template, laid out in cells the template's size (plus padding): columns
// to a line (0: one line), the lines running the given direction.
public class UIList : UIWidgetContainer
{
    public enum Direction
    {
        Horizontal,
        Vertical,
    }

    public GameObject template;
    public int columns;
    public Direction direction = Direction.Horizontal;
    // Items are named after their index.
    public bool renameControl = true;
    // Items stay where they are put.
    public bool notReposition;
    public bool keepWithinPanel;
    public Vector2 padding = Vector2.zero;
    // Set to have the items laid out again at the end of the frame.
    public bool repositionNow;

    List<GameObject> m_Children = new List<GameObject>();
    int m_ItemCount;

    public List<GameObject> children { get { return m_Children; } }

    public int itemCount
    {
        get { return m_ItemCount; }
        set
        {
            m_ItemCount = System.Math.Max(0, value);
            Resize();
        }
    }

    void LateUpdate()
    {
        if (repositionNow)
            Reposition();
    }

    public GameObject GetItem(int index)
    {
        return index >= 0 && index < m_Children.Count ? m_Children[index] : null;
    }

    // Makes or destroys items until there are itemCount of them; the template itself stays hidden.
    public void Resize()
    {
        if (template == null)
            return;
        if (template.transform.parent == transform)
            template.SetActive(false);
        while (m_Children.Count < m_ItemCount)
        {
            GameObject item = NGUITools.AddChild(gameObject, template);
            item.SetActive(true);
            m_Children.Add(item);
        }
        while (m_Children.Count > m_ItemCount)
        {
            GameObject item = m_Children[m_Children.Count - 1];
            m_Children.RemoveAt(m_Children.Count - 1);
            Destroy(item);
        }
        if (renameControl)
        {
            for (int i = 0; i < m_Children.Count; ++i)
                m_Children[i].name = i.ToString();
        }
        if (!notReposition)
            Reposition();
    }

    public void Reposition()
    {
        repositionNow = false;
        if (template == null)
            return;
        Vector3 size = NGUIMath.CalculateRelativeWidgetBounds(template.transform, template.transform, true).size;
        float cellWidth = size.x + padding.x;
        float cellHeight = size.y + padding.y;
        for (int i = 0; i < m_Children.Count; ++i)
        {
            int along = columns > 0 ? i % columns : i;
            int line = columns > 0 ? i / columns : 0;
            int x = direction == Direction.Horizontal ? along : line;
            int y = direction == Direction.Horizontal ? line : along;
            Transform t = m_Children[i].transform;
            t.localPosition = new Vector3(x * cellWidth, -y * cellHeight, t.localPosition.z);
        }
        if (keepWithinPanel)
        {
            UIScrollView view = NGUITools.FindInParents<UIScrollView>(gameObject);
            if (view != null)
                view.RestrictWithinBounds(true);
        }
    }

    // Scrolls the view above the list until the item at index (with pad around it) shows.
    public void DragToMakeVisible(int index, float pad)
    {
        GameObject item = GetItem(index);
        UIScrollView view = NGUITools.FindInParents<UIScrollView>(gameObject);
        if (item != null && view != null)
            view.DragToMakeVisible(item.transform, pad);
    }
}
