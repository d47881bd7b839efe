// Stand-in for NGUI: the rectangle the widgets under a transform cover, which grids, tables and scroll views measure.
using UnityEngine;

static class WidgetBounds
{
    // Where the widget's pivot lies across it: 0 left / bottom, 1 right / top.
    internal static Vector2 PivotFraction(UIWidget.Pivot pivot)
    {
        int i = (int)pivot;
        return new Vector2((i % 3) * 0.5f, 1f - (i / 3) * 0.5f);
    }

    // The box, in space's local coordinates, of each widget at or under root (a width x height
    // rectangle placed by its pivot); false when there is none.
    internal static bool Of(Transform root, Transform space, out Bounds bounds)
    {
        bounds = new Bounds();
        bool any = false;
        foreach (UIWidget w in root.gameObject.GetComponentsInChildren<UIWidget>())
        {
            Vector2 p = PivotFraction(w.pivot);
            float x0 = -p.x * w.width;
            float y0 = -p.y * w.height;
            Vector3 a = space.InverseTransformPoint(w.transform.TransformPoint(new Vector3(x0, y0, 0f)));
            Vector3 b = space.InverseTransformPoint(w.transform.TransformPoint(new Vector3(x0 + w.width, y0 + w.height, 0f)));
            if (!any)
            {
                bounds = new Bounds(a, Vector3.zero);
                any = true;
            }
            else
            {
                bounds.Encapsulate(a);
            }
            bounds.Encapsulate(b);
        }
        return any;
    }
}
