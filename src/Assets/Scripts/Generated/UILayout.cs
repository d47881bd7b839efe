using UnityEngine;

// Stacks its active children from the top down, each one's widgets just below the one before.
public class UILayout : UIWidgetContainer
{
    // Set to have the children stacked again at the end of the frame.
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

    public void Reposition()
    {
        repositionNow = false;
        float top = 0f;
        for (int i = 0; i < transform.childCount; ++i)
        {
            Transform child = transform.GetChild(i);
            if (!child.gameObject.activeSelf)
                continue;
            Bounds b = NGUIMath.CalculateRelativeWidgetBounds(transform, child, false);
            Vector3 pos = child.localPosition;
            child.localPosition = new Vector3(pos.x, pos.y + top - b.max.y, pos.z);
            top -= b.size.y;
        }
    }
}
