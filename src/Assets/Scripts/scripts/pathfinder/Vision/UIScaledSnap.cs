using UnityEngine;

// Scales this object evenly so its widgets fit inside the container's, centred on them (once, or every frame).
public class UIScaledSnap : MonoBehaviour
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
        if (container == null)
            return;
        Bounds own = NGUIMath.CalculateRelativeWidgetBounds(transform, transform, false);
        Bounds target = NGUIMath.CalculateRelativeWidgetBounds(transform.parent, container.transform, false);
        if (own.size.x <= 0f || own.size.y <= 0f)
            return;
        float scale = System.Math.Min(target.size.x / own.size.x, target.size.y / own.size.y);
        transform.localScale = new Vector3(scale, scale, 1f);
        Vector3 pos = target.center - own.center * scale;
        transform.localPosition = new Vector3(pos.x, pos.y, transform.localPosition.z);
    }
}
