using UnityEngine;

// Resizes the widget on this object to cover the container's widgets (once, or every frame).
public class UIResizedSnap : MonoBehaviour
{
    public GameObject container;
    public bool runOnlyOnce = true;

    void Start()
    {
        Reposition();
        if (runOnlyOnce)
            enabled = false;
    }

    void Update()
    {
        Reposition();
    }

    public void Reposition()
    {
        UIWidget widget = GetComponent<UIWidget>();
        if (widget == null || container == null)
            return;
        Bounds b = NGUIMath.CalculateRelativeWidgetBounds(transform.parent, container.transform, false);
        widget.SetRect(b.min.x, b.min.y, b.size.x, b.size.y);
    }
}
