using UnityEngine;

// A widget holding a particle effect (modelGameObject, with its root mModel) in a UI panel: the
// effect's renderers only draw while inside the region the panel shows.
public class UIParticle : UIWidget
{
    public Transform mModel;

    void LateUpdate()
    {
        UpdateClip();
    }

    public void UpdateClip()
    {
        Transform root = mModel != null ? mModel : modelGameObject != null ? modelGameObject.transform : null;
        UIPanel p = panel;
        if (root == null || p == null || !p.hasClipping)
            return;
        foreach (Renderer r in root.gameObject.GetComponentsInChildren<Renderer>(true))
            r.enabled = UIWrapAdjust.IsPosInView(p, p.transform.InverseTransformPoint(r.transform.position));
    }
}
