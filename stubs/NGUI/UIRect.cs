// Stand-in for NGUI's UIRect: the base of widgets and panels, with its alpha down the parent chain and its four anchors.
using UnityEngine;

public abstract partial class UIRect : MonoBehaviour
{
    public enum AnchorUpdate
    {
    }

    // One side's anchor: a point between the target's two opposite sides (relative 0..1) plus pixels.
    public partial class AnchorPoint
    {
        public Transform target;
        public float relative;
        public int absolute;
        public UIRect rect;
        public Camera targetCam;

        public void Set(float relative, float absolute)
        {
            this.relative = relative;
            this.absolute = (int)System.Math.Floor(absolute + 0.5f);
        }

        public void Set(Transform target, float relative, float absolute)
        {
            this.target = target;
            rect = target != null ? target.GetComponent<UIRect>() : null;
            Set(relative, absolute);
        }

        // Anchors to the nearest of the target's start, centre and end, given the side's offset from each.
        public void SetToNearest(float abs0, float abs1, float abs2)
        {
            SetToNearest(0f, 0.5f, 1f, abs0, abs1, abs2);
        }

        // Anchors to whichever of the three relative points the side is nearest, given its offset from each.
        public void SetToNearest(float rel0, float rel1, float rel2, float abs0, float abs1, float abs2)
        {
            float a0 = System.Math.Abs(abs0), a1 = System.Math.Abs(abs1), a2 = System.Math.Abs(abs2);
            if (a0 <= a1 && a0 <= a2)
                Set(rel0, abs0);
            else if (a1 <= a2)
                Set(rel1, abs1);
            else
                Set(rel2, abs2);
        }

        public void SetHorizontal(Transform parent, float localPos)
        {
            if (rect != null)
            {
                Vector3[] sides = rect.GetSides(parent);
                float targetPos = sides[0].x + (sides[2].x - sides[0].x) * relative;
                absolute = (int)System.Math.Floor(localPos - targetPos + 0.5f);
            }
            else if (target != null)
            {
                Vector3 targetPos = target.position;
                if (parent != null)
                    targetPos = parent.InverseTransformPoint(targetPos);
                absolute = (int)System.Math.Floor(localPos - targetPos.x + 0.5f);
            }
        }

        public void SetVertical(Transform parent, float localPos)
        {
            if (rect != null)
            {
                Vector3[] sides = rect.GetSides(parent);
                float targetPos = sides[3].y + (sides[1].y - sides[3].y) * relative;
                absolute = (int)System.Math.Floor(localPos - targetPos + 0.5f);
            }
            else if (target != null)
            {
                Vector3 targetPos = target.position;
                if (parent != null)
                    targetPos = parent.InverseTransformPoint(targetPos);
                absolute = (int)System.Math.Floor(localPos - targetPos.y + 0.5f);
            }
        }

        // The target rectangle's left, top, right and bottom side centres, in relativeTo's space.
        public Vector3[] GetSides(Transform relativeTo)
        {
            if (target == null)
                return null;
            if (rect != null)
                return rect.GetSides(relativeTo);
            return null;
        }
    }

    public AnchorPoint leftAnchor = new AnchorPoint();
    public AnchorPoint rightAnchor = new AnchorPoint();
    public AnchorPoint bottomAnchor = new AnchorPoint();
    public AnchorPoint topAnchor = new AnchorPoint();
    public AnchorUpdate updateAnchors;

    float m_FinalAlpha = 1f;
    int m_AlphaFrame = -1;

    public GameObject cachedGameObject { get { return gameObject; } }

    public Transform cachedTransform { get { return transform; } }

    // The camera that draws this rectangle's layer.
    public Camera anchorCamera
    {
        get
        {
            foreach (Camera cam in Camera.allCameras)
                if ((cam.cullingMask & (1 << gameObject.layer)) != 0)
                    return cam;
            return null;
        }
    }

    public bool isFullyAnchored
    {
        get { return leftAnchor.target && rightAnchor.target && topAnchor.target && bottomAnchor.target; }
    }

    public virtual bool isAnchoredHorizontally { get { return leftAnchor.target || rightAnchor.target; } }

    public virtual bool isAnchoredVertically { get { return bottomAnchor.target || topAnchor.target; } }

    public virtual bool canBeAnchored { get { return true; } }

    public bool isAnchored { get { return isAnchoredHorizontally || isAnchoredVertically; } }

    // The nearest rectangle above this one in the hierarchy.
    public UIRect parent
    {
        get
        {
            for (Transform t = transform.parent; t != null; t = t.parent)
            {
                var r = t.GetComponent<UIRect>();
                if (r != null)
                    return r;
            }
            return null;
        }
    }

    public UIRect root
    {
        get
        {
            UIRect p = parent;
            return p != null ? p.root : this;
        }
    }

    public abstract float alpha { get; set; }

    // The alpha this rectangle is seen with: its own times its parents', worked out once a frame.
    public float finalAlpha
    {
        get { return CalculateFinalAlpha(Time.frameCount); }
        set
        {
            m_FinalAlpha = value;
            m_AlphaFrame = Time.frameCount;
        }
    }

    public abstract Vector3[] localCorners { get; }

    public abstract Vector3[] worldCorners { get; }

    public float CalculateFinalAlpha(int frameID)
    {
        if (m_AlphaFrame != frameID)
        {
            m_AlphaFrame = frameID;
            m_FinalAlpha = CalculateCumulativeAlpha(frameID);
        }
        return m_FinalAlpha;
    }

    public virtual float CalculateCumulativeAlpha(int frameID)
    {
        UIRect p = parent;
        return p != null ? p.CalculateFinalAlpha(frameID) * alpha : alpha;
    }

    // Forgets the worked-out alpha, so it is worked out again from the parents.
    public virtual void Invalidate(bool includeChildren)
    {
        m_AlphaFrame = -1;
        if (includeChildren)
            foreach (UIRect r in gameObject.GetComponentsInChildren<UIRect>())
                if (r != this)
                    r.m_AlphaFrame = -1;
    }

    // The centres of the left, top, right and bottom sides, in relativeTo's space.
    public virtual Vector3[] GetSides(Transform relativeTo)
    {
        Vector3[] c = worldCorners;
        var sides = new Vector3[]
        {
            (c[0] + c[1]) * 0.5f,
            (c[1] + c[2]) * 0.5f,
            (c[2] + c[3]) * 0.5f,
            (c[3] + c[0]) * 0.5f,
        };
        if (relativeTo != null)
            for (int i = 0; i < 4; ++i)
                sides[i] = relativeTo.InverseTransformPoint(sides[i]);
        return sides;
    }

    public void Update()
    {
        UpdateAnchors();
    }

    // Places the anchored sides between their targets' sides, in the parent's space.
    public void UpdateAnchors()
    {
        if (!isAnchored)
            return;
        Transform p = transform.parent;
        Vector3[] c = localCorners;
        Vector3 pos = transform.localPosition;
        float left = pos.x + c[0].x, bottom = pos.y + c[0].y, right = pos.x + c[2].x, top = pos.y + c[2].y;
        float v;
        if (AnchorValue(leftAnchor, p, true, out v)) left = v;
        if (AnchorValue(rightAnchor, p, true, out v)) right = v;
        if (AnchorValue(bottomAnchor, p, false, out v)) bottom = v;
        if (AnchorValue(topAnchor, p, false, out v)) top = v;
        if (left != pos.x + c[0].x || right != pos.x + c[2].x || bottom != pos.y + c[0].y || top != pos.y + c[2].y)
            SetRect(left, bottom, right - left, top - bottom);
    }

    static bool AnchorValue(AnchorPoint a, Transform parent, bool horizontal, out float value)
    {
        value = 0f;
        if (a.target == null)
            return false;
        Vector3[] sides = a.GetSides(parent);
        if (sides != null)
        {
            value = horizontal
                ? sides[0].x + (sides[2].x - sides[0].x) * a.relative + a.absolute
                : sides[3].y + (sides[1].y - sides[3].y) * a.relative + a.absolute;
        }
        else
        {
            Vector3 pos = parent != null ? parent.InverseTransformPoint(a.target.position) : a.target.position;
            value = (horizontal ? pos.x : pos.y) + a.absolute;
        }
        return true;
    }

    public void SetAnchor(Transform t)
    {
        SetAnchor(t != null ? t.gameObject : null);
    }

    // Anchors all four sides to the object, keeping the rectangle where it is.
    public void SetAnchor(GameObject go)
    {
        Transform t = go != null ? go.transform : null;
        leftAnchor.target = rightAnchor.target = bottomAnchor.target = topAnchor.target = t;
        UIRect r = go != null ? go.GetComponent<UIRect>() : null;
        leftAnchor.rect = rightAnchor.rect = bottomAnchor.rect = topAnchor.rect = r;
        if (t == null)
            return;
        Transform p = transform.parent;
        Vector3[] c = localCorners;
        Vector3 pos = transform.localPosition;
        leftAnchor.relative = bottomAnchor.relative = 0f;
        rightAnchor.relative = topAnchor.relative = 1f;
        leftAnchor.SetHorizontal(p, pos.x + c[0].x);
        rightAnchor.SetHorizontal(p, pos.x + c[2].x);
        bottomAnchor.SetVertical(p, pos.y + c[0].y);
        topAnchor.SetVertical(p, pos.y + c[2].y);
    }

    public void SetAnchor(GameObject go, int left, int bottom, int right, int top)
    {
        SetAnchor(go, 0f, left, 0f, bottom, 1f, right, 1f, top);
    }

    public void SetAnchor(GameObject go, float left, float bottom, float right, float top)
    {
        SetAnchor(go, left, 0, bottom, 0, right, 0, top, 0);
    }

    public void SetAnchor(GameObject go, float left, int leftOffset, float bottom, int bottomOffset,
        float right, int rightOffset, float top, int topOffset)
    {
        Transform t = go != null ? go.transform : null;
        UIRect r = go != null ? go.GetComponent<UIRect>() : null;
        leftAnchor.target = rightAnchor.target = bottomAnchor.target = topAnchor.target = t;
        leftAnchor.rect = rightAnchor.rect = bottomAnchor.rect = topAnchor.rect = r;
        SetAnchor(left, leftOffset, bottom, bottomOffset, right, rightOffset, top, topOffset);
    }

    public void SetAnchor(float left, int leftOffset, float bottom, int bottomOffset,
        float right, int rightOffset, float top, int topOffset)
    {
        leftAnchor.Set(left, leftOffset);
        bottomAnchor.Set(bottom, bottomOffset);
        rightAnchor.Set(right, rightOffset);
        topAnchor.Set(top, topOffset);
        UpdateAnchors();
    }

    // Anchors the rectangle to the screen: pixels from its left, bottom, right and top edges.
    public void SetScreenRect(int left, int bottom, int right, int top)
    {
        leftAnchor.target = rightAnchor.target = bottomAnchor.target = topAnchor.target = null;
        leftAnchor.rect = rightAnchor.rect = bottomAnchor.rect = topAnchor.rect = null;
        leftAnchor.Set(0f, left);
        bottomAnchor.Set(0f, bottom);
        rightAnchor.Set(1f, -right);
        topAnchor.Set(1f, -top);
        SetRect(left, bottom, Screen.width - left - right, Screen.height - bottom - top);
    }

    // Finds each anchor's rectangle again from its target.
    public void ResetAnchors()
    {
        foreach (AnchorPoint a in new[] { leftAnchor, rightAnchor, bottomAnchor, topAnchor })
            a.rect = a.target != null ? a.target.GetComponent<UIRect>() : null;
    }

    public void ResetAndUpdateAnchors()
    {
        ResetAnchors();
        UpdateAnchors();
    }

    // Places the rectangle at (x, y) with the given size, in its parent's space.
    public abstract void SetRect(float x, float y, float width, float height);

    public virtual void ParentHasChanged()
    {
        Invalidate(true);
    }
}
