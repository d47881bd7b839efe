// Stand-in for NGUI's UIScrollView: content under a clipping panel, moved by drag amounts, distances and pans and kept within its bounds.
using UnityEngine;

public partial class UIScrollView : MonoBehaviour
{
    public enum Movement
    {
        Horizontal,
        Vertical,
        Unrestricted,
        Custom,
    }

    public enum DragEffect
    {
        None,
        Momentum,
        MomentumAndSpring,
    }

    public enum ShowCondition
    {
        Always,
        OnlyIfNeeded,
        WhenDragging,
    }

    // The scroll views enabled now.
    public static BetterList<UIScrollView> list = new BetterList<UIScrollView>();

    public Movement movement = Movement.Horizontal;
    public DragEffect dragEffect = DragEffect.MomentumAndSpring;
    public bool restrictWithinPanel = true;
    public bool constrainOnDrag;
    public bool disableDragIfFits;
    public bool smoothDragStart = true;
    public bool iOSDragEmulation = true;
    public float scrollWheelFactor = 0.25f;
    public float momentumAmount = 35f;
    public float dampenStrength = 9f;
    public UIProgressBar horizontalScrollBar;
    public UIProgressBar verticalScrollBar;
    public ShowCondition showScrollBars = ShowCondition.OnlyIfNeeded;
    public Vector2 customMovement = new Vector2(1f, 0f);
    public UIWidget.Pivot contentPivot = UIWidget.Pivot.TopLeft;
    public Vector3 currentMomentum;
    public UICenterOnChild centerOnChild;

    // The game's additions: shown while there is more content beyond that edge of the view.
    public GameObject verticalTipTop;
    public GameObject verticalTipBottom;
    public GameObject horizontalTipLeft;
    public GameObject horizontalTipRight;

    UIPanel m_Panel;
    bool m_Pressed;
    bool m_Dragging;
    bool m_HasOuterBounds;
    Bounds m_OuterBounds;

    public UIPanel panel
    {
        get { return m_Panel != null ? m_Panel : (m_Panel = gameObject.GetComponent<UIPanel>()); }
    }

    public bool isDragging
    {
        get { return m_Pressed && m_Dragging; }
    }

    // The content's box in the panel's space: the widgets under the view, or the outer bounds set.
    public Bounds bounds
    {
        get
        {
            if (m_HasOuterBounds)
                return m_OuterBounds;
            Bounds b;
            WidgetBounds.Of(transform, transform, out b);
            return b;
        }
    }

    public bool canMoveHorizontally
    {
        get { return movement == Movement.Horizontal || movement == Movement.Unrestricted || (movement == Movement.Custom && customMovement.x != 0f); }
    }

    public bool canMoveVertically
    {
        get { return movement == Movement.Vertical || movement == Movement.Unrestricted || (movement == Movement.Custom && customMovement.y != 0f); }
    }

    public bool shouldMoveHorizontally
    {
        get { return canMoveHorizontally && (!disableDragIfFits || bounds.size.x > ClipSize.x); }
    }

    public bool shouldMoveVertically
    {
        get { return canMoveVertically && (!disableDragIfFits || bounds.size.y > ClipSize.y); }
    }

    Vector2 ClipCenter
    {
        get
        {
            UIPanel p = panel;
            return p != null ? new Vector2(p.baseClipRegion.x + p.clipOffset.x, p.baseClipRegion.y + p.clipOffset.y) : Vector2.zero;
        }
    }

    Vector2 ClipSize
    {
        get
        {
            UIPanel p = panel;
            return p != null ? new Vector2(p.baseClipRegion.z, p.baseClipRegion.w) : Vector2.zero;
        }
    }

    void OnEnable()
    {
        list.Add(this);
    }

    void OnDisable()
    {
        list.Remove(this);
    }

    public Bounds GetClipBounds()
    {
        Vector2 c = ClipCenter;
        Vector2 s = ClipSize;
        return new Bounds(new Vector3(c.x, c.y, 0f), new Vector3(s.x, s.y, 0f));
    }

    // Moves the content by relative (in the panel's parent space); the clipping window stays put.
    public void MoveRelative(Vector3 relative)
    {
        transform.localPosition = transform.localPosition + relative;
        UIPanel p = panel;
        if (p != null)
            p.clipOffset = p.clipOffset - new Vector2(relative.x, relative.y);
        UpdateScrollbars(false);
    }

    public void MoveAbsolute(Vector3 absolute)
    {
        Vector3 a = transform.InverseTransformPoint(absolute);
        Vector3 b = transform.InverseTransformPoint(Vector3.zero);
        MoveRelative(a - b);
    }

    // The content move that brings the clipping window's centre to the given point.
    Vector3 MoveToClipCenter(float x, float y)
    {
        Vector2 c = ClipCenter;
        return new Vector3(canMoveHorizontally ? c.x - x : 0f, canMoveVertically ? c.y - y : 0f, 0f);
    }

    // 0 puts the content's left (top) edge at the view's, 1 its right (bottom) edge.
    Vector3 DragAmountMove(float x, float y)
    {
        Bounds b = bounds;
        Vector2 s = ClipSize;
        float cx = b.min.x + s.x * 0.5f + x * (b.size.x - s.x);
        float cy = b.max.y - s.y * 0.5f - y * (b.size.y - s.y);
        return MoveToClipCenter(cx, cy);
    }

    // The game's addition: the view's left (top) edge x (y) units inside the content's.
    Vector3 DragDistanceMove(float x, float y)
    {
        Bounds b = bounds;
        Vector2 s = ClipSize;
        return MoveToClipCenter(b.min.x + s.x * 0.5f + x, b.max.y - s.y * 0.5f - y);
    }

    public void SetDragAmount(float x, float y, bool updateScrollbars)
    {
        DisableSpring();
        MoveRelative(DragAmountMove(x, y));
        if (updateScrollbars)
            UpdateScrollbars(false);
    }

    public Vector3 CalcPosByDragAmount(float x, float y)
    {
        return transform.localPosition + DragAmountMove(x, y);
    }

    public void SetDragDistance(float x, float y, bool updateScrollbars)
    {
        DisableSpring();
        MoveRelative(DragDistanceMove(x, y));
        if (updateScrollbars)
            UpdateScrollbars(false);
    }

    public Vector3 CalcPosByDragDistance(float x, float y)
    {
        return transform.localPosition + DragDistanceMove(x, y);
    }

    // The drag amounts the view is at now (0.5 where the content fits inside the view).
    Vector2 CurrentAmount()
    {
        Bounds b = bounds;
        Vector2 c = ClipCenter;
        Vector2 s = ClipSize;
        float rangeX = b.size.x - s.x;
        float rangeY = b.size.y - s.y;
        float x = rangeX > 0f ? (c.x - s.x * 0.5f - b.min.x) / rangeX : 0.5f;
        float y = rangeY > 0f ? (b.max.y - (c.y + s.y * 0.5f)) / rangeY : 0.5f;
        return new Vector2(x, y);
    }

    public void ResetPosition()
    {
        Vector2 p = WidgetBounds.PivotFraction(contentPivot);
        SetDragAmount(p.x, 1f - p.y, true);
    }

    // The bounds are measured on each use.
    public void InvalidateBounds()
    {
    }

    // Keeps the view where it was relative to content that has changed.
    public void UpdatePosition()
    {
        Vector2 amount = CurrentAmount();
        SetDragAmount(Mathf.Clamp01(amount.x), Mathf.Clamp01(amount.y), true);
    }

    public void UpdateScrollbars()
    {
        UpdateScrollbars(true);
    }

    // The scroll bars show the drag amounts; each edge's tip shows while content lies beyond it.
    public void UpdateScrollbars(bool recalculateBounds)
    {
        Bounds b = bounds;
        Bounds clip = GetClipBounds();
        Vector2 amount = CurrentAmount();
        if (horizontalScrollBar != null)
            horizontalScrollBar.value = Mathf.Clamp01(amount.x);
        if (verticalScrollBar != null)
            verticalScrollBar.value = Mathf.Clamp01(amount.y);
        const float edge = 0.5f;
        if (horizontalTipLeft != null)
            horizontalTipLeft.SetActive(b.min.x < clip.min.x - edge);
        if (horizontalTipRight != null)
            horizontalTipRight.SetActive(b.max.x > clip.max.x + edge);
        if (verticalTipTop != null)
            verticalTipTop.SetActive(b.max.y > clip.max.y + edge);
        if (verticalTipBottom != null)
            verticalTipBottom.SetActive(b.min.y < clip.min.y - edge);
    }

    public void OnScrollBar()
    {
        float x = horizontalScrollBar != null ? horizontalScrollBar.value : CurrentAmount().x;
        float y = verticalScrollBar != null ? verticalScrollBar.value : CurrentAmount().y;
        SetDragAmount(x, y, false);
    }

    public bool RestrictWithinBounds(bool instant)
    {
        return RestrictWithinBounds(instant, true, true);
    }

    // Brings the content back over the view (content larger than the view) or the view around the
    // content, placed by contentPivot (content smaller); at once, or by a spring. True if it had to move.
    public bool RestrictWithinBounds(bool instant, bool horizontal, bool vertical)
    {
        Bounds b = bounds;
        Bounds clip = GetClipBounds();
        Vector2 p = WidgetBounds.PivotFraction(contentPivot);
        Vector3 move = Vector3.zero;
        if (horizontal)
            move.x = -Constrain(clip.min.x, clip.max.x, b.min.x, b.max.x, p.x);
        if (vertical)
            move.y = -Constrain(clip.min.y, clip.max.y, b.min.y, b.max.y, p.y);
        if (move.sqrMagnitude < 1e-6f)
            return false;
        if (instant || dragEffect != DragEffect.MomentumAndSpring)
        {
            DisableSpring();
            MoveRelative(move);
        }
        else
        {
            SpringPanel.Begin(gameObject, transform.localPosition + move, 13f);
        }
        return true;
    }

    // How far the window [lo, hi] must shift to sit inside [min, max], or, when the content is the
    // smaller, to line the content up with it at fraction f across.
    static float Constrain(float lo, float hi, float min, float max, float f)
    {
        if (max - min < hi - lo)
            return (min + (max - min) * f) - (lo + (hi - lo) * f);
        if (lo < min)
            return min - lo;
        if (hi > max)
            return max - hi;
        return 0f;
    }

    // Moves the content so the child (with padding around it) lies within the view.
    public void DragToMakeVisible(Transform child, float padding)
    {
        Bounds target;
        if (!WidgetBounds.Of(child, transform, out target))
            target = new Bounds(transform.InverseTransformPoint(child.position), Vector3.zero);
        target.Expand(padding * 2f);
        Bounds clip = GetClipBounds();
        Vector3 move = Vector3.zero;
        if (canMoveHorizontally)
            move.x = -Constrain(clip.min.x, clip.max.x, System.Math.Min(target.min.x, clip.min.x), System.Math.Max(target.max.x, clip.max.x), 0.5f);
        if (canMoveVertically)
            move.y = -Constrain(clip.min.y, clip.max.y, System.Math.Min(target.min.y, clip.min.y), System.Math.Max(target.max.y, clip.max.y), 0.5f);
        DisableSpring();
        MoveRelative(move);
    }

    public void DisableSpring()
    {
        SpringPanel spring = gameObject.GetComponent<SpringPanel>();
        if (spring != null)
            spring.enabled = false;
    }

    public void Press(bool pressed)
    {
        m_Pressed = pressed;
        m_Dragging = false;
        if (pressed)
        {
            currentMomentum = Vector3.zero;
            DisableSpring();
        }
        else if (restrictWithinPanel)
        {
            RestrictWithinBounds(dragEffect == DragEffect.None, canMoveHorizontally, canMoveVertically);
        }
    }

    public void Drag()
    {
        m_Dragging = m_Pressed;
    }

    // A pan gesture moves the content along the axes the view scrolls.
    public void OnPan(Vector2 delta)
    {
        Vector2 scale = movement == Movement.Custom ? customMovement : new Vector2(1f, 1f);
        MoveRelative(new Vector3(canMoveHorizontally ? delta.x * scale.x : 0f, canMoveVertically ? delta.y * scale.y : 0f, 0f));
        if (restrictWithinPanel)
            RestrictWithinBounds(true, canMoveHorizontally, canMoveVertically);
    }

    // The mouse wheel moves the content along its scrolling axis, scrollWheelFactor of the view a notch.
    public void Scroll(float delta)
    {
        Vector2 s = ClipSize;
        if (canMoveVertically)
            OnPan(new Vector2(0f, -delta * scrollWheelFactor * s.y));
        else if (canMoveHorizontally)
            OnPan(new Vector2(delta * scrollWheelFactor * s.x, 0f));
    }

    // The game's addition: the content's box is given rather than measured, until ResetOuterBounds.
    public void SetOuterBounds(Vector3 min, Vector3 max)
    {
        m_HasOuterBounds = true;
        m_OuterBounds = new Bounds();
        m_OuterBounds.SetMinMax(min, max);
    }

    public void ResetOuterBounds()
    {
        m_HasOuterBounds = false;
    }

    // The game's addition: stops the content where it is.
    public void stopScroll()
    {
        currentMomentum = Vector3.zero;
        DisableSpring();
    }
}
