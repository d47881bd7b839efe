// Stand-in for NGUI (an Asset Store package the game modified): dragging, wrapped and centred scroll content, drag and drop, and animated colours.
using System.Collections.Generic;
using UnityEngine;

public partial class UIDragScrollView : MonoBehaviour
{
    public UIScrollView scrollView;

    public void OnPan(Vector2 delta)
    {
        if (scrollView != null)
            scrollView.OnPan(delta);
    }
}

// Keeps a few children, itemSize apart, covering the scroll view above it: a child that leaves the
// view at one end comes back at the other (within minIndex..maxIndex when they differ).
public partial class UIWrapContent : MonoBehaviour
{
    public int itemSize = 100;
    public bool cullContent = true;
    public int minIndex;
    public int maxIndex;
    public bool hideInactive;

    List<Transform> Children()
    {
        var children = new List<Transform>();
        for (int i = 0; i < transform.childCount; ++i)
        {
            Transform t = transform.GetChild(i);
            if (!hideInactive || t.gameObject.activeInHierarchy)
                children.Add(t);
        }
        return children;
    }

    bool Horizontal
    {
        get
        {
            UIScrollView view = (UIScrollView)gameObject.GetComponentInParent(typeof(UIScrollView));
            return view == null || view.movement == UIScrollView.Movement.Horizontal;
        }
    }

    // Along the scrolling axis, in item order: rightwards, or downwards.
    float Along(Transform t)
    {
        return Horizontal ? t.localPosition.x : -t.localPosition.y;
    }

    void Place(Transform t, float along)
    {
        Vector3 p = t.localPosition;
        t.localPosition = Horizontal ? new Vector3(along, 0f, p.z) : new Vector3(0f, -along, p.z);
    }

    void LayOut(List<Transform> children)
    {
        for (int i = 0; i < children.Count; ++i)
            Place(children[i], i * itemSize);
        WrapContent();
    }

    public void SortBasedOnScrollMovement()
    {
        List<Transform> children = Children();
        children.Sort((a, b) => Along(a).CompareTo(Along(b)));
        LayOut(children);
    }

    public void SortAlphabetically()
    {
        List<Transform> children = Children();
        children.Sort(UIGrid.SortByName);
        LayOut(children);
    }

    public void WrapContent()
    {
        UIScrollView view = (UIScrollView)gameObject.GetComponentInParent(typeof(UIScrollView));
        if (view == null || itemSize <= 0)
            return;
        List<Transform> children = Children();
        float extent = itemSize * children.Count;
        Bounds clip = view.GetClipBounds();
        Vector3 lo = transform.InverseTransformPoint(view.transform.TransformPoint(clip.min));
        Vector3 hi = transform.InverseTransformPoint(view.transform.TransformPoint(clip.max));
        float first = Horizontal ? lo.x : -hi.y;
        float last = Horizontal ? hi.x : -lo.y;
        float middle = (first + last) * 0.5f;
        foreach (Transform t in children)
        {
            float along = Along(t);
            float moved = along;
            while (moved - middle > extent * 0.5f)
                moved -= extent;
            while (middle - moved > extent * 0.5f)
                moved += extent;
            int index = (int)System.Math.Round(moved / itemSize);
            if (minIndex == maxIndex || (index >= minIndex && index <= maxIndex))
            {
                if (moved != along)
                    Place(t, moved);
            }
            if (cullContent)
            {
                float edge = Along(t);
                t.gameObject.SetActive(edge + itemSize > first && edge - itemSize < last);
            }
        }
    }
}

// Springs the scroll view above it until a child sits at the centre of the view.
public partial class UICenterOnChild : MonoBehaviour
{
    public float springStrength = 8f;
    public float nextPageThreshold;

    public GameObject centeredObject;

    UIScrollView View
    {
        get { return (UIScrollView)gameObject.GetComponentInParent(typeof(UIScrollView)); }
    }

    // Centres the child of this object nearest the view's centre.
    public void Recenter()
    {
        UIScrollView view = View;
        if (view == null)
            return;
        Vector3 middle = view.transform.TransformPoint(view.GetClipBounds().center);
        Transform nearest = null;
        float best = float.MaxValue;
        for (int i = 0; i < transform.childCount; ++i)
        {
            Transform t = transform.GetChild(i);
            if (!t.gameObject.activeInHierarchy)
                continue;
            float d = (t.position - middle).sqrMagnitude;
            if (d < best)
            {
                best = d;
                nearest = t;
            }
        }
        if (nearest != null)
            CenterOn(nearest);
    }

    public void CenterOn(Transform target)
    {
        UIScrollView view = View;
        if (view == null || target == null)
            return;
        Vector3 middle = view.GetClipBounds().center;
        Vector3 at = view.transform.InverseTransformPoint(target.position);
        Vector3 offset = at - middle;
        if (!view.canMoveHorizontally)
            offset.x = 0f;
        if (!view.canMoveVertically)
            offset.y = 0f;
        offset.z = 0f;
        centeredObject = target.gameObject;
        SpringPanel.Begin(view.gameObject, view.transform.localPosition - offset, springStrength);
    }
}

public partial class UICenterOnClick : MonoBehaviour
{
}

public partial class UIDragObject : MonoBehaviour
{
    public enum DragEffect
    {
        None,
        Momentum,
        MomentumAndSpring,
    }

    public Transform target;
    public UIPanel panelRegion;
    public Vector3 dragMovement = Vector3.one;
    public Vector3 scrollMomentum;
    public bool restrictWithinPanel;
    public UIRect contentRect;
    public DragEffect dragEffect = DragEffect.MomentumAndSpring;
    public float momentumAmount = 35f;

    public void CancelMovement()
    {
        scrollMomentum = Vector3.zero;
    }

    public void CancelSpring()
    {
        if (target == null)
            return;
        SpringPosition spring = target.gameObject.GetComponent<SpringPosition>();
        if (spring != null)
            spring.enabled = false;
    }
}

public partial class UIDragResize : MonoBehaviour
{
    public UIWidget target;
    public UIWidget.Pivot pivot = UIWidget.Pivot.BottomRight;
    public int minWidth = 100;
    public int minHeight = 100;
    public int maxWidth = 100000;
    public int maxHeight = 100000;
    public bool updateAnchors;
}

public partial class UIDragCamera : MonoBehaviour
{
    public UIDraggableCamera draggableCamera;
}

// A camera dragged over the UI, kept over the widgets under rootForBounds.
public partial class UIDraggableCamera : MonoBehaviour
{
    public Transform rootForBounds;
    public Vector2 scale = new Vector2(1f, 1f);
    public float scrollWheelFactor;
    public UIDragObject.DragEffect dragEffect = UIDragObject.DragEffect.MomentumAndSpring;
    public bool smoothDragStart = true;
    public float momentumAmount = 35f;
    public Vector2 currentMomentum = Vector2.zero;

    bool m_Pressed;

    // Brings the camera back over the widgets' box; at once, or by a spring. True if it had to move.
    public bool ConstrainToBounds(bool immediate)
    {
        Bounds b;
        if (rootForBounds == null || !WidgetBounds.Of(rootForBounds, rootForBounds, out b))
            return false;
        Vector3 at = rootForBounds.InverseTransformPoint(transform.position);
        Vector3 inside = new Vector3(Mathf.Clamp(at.x, b.min.x, b.max.x), Mathf.Clamp(at.y, b.min.y, b.max.y), at.z);
        if ((inside - at).sqrMagnitude < 1e-6f)
            return false;
        Vector3 world = rootForBounds.TransformPoint(inside);
        if (immediate || dragEffect != UIDragObject.DragEffect.MomentumAndSpring)
        {
            transform.position = world;
        }
        else
        {
            SpringPosition spring = SpringPosition.Begin(gameObject, world, 13f);
            spring.worldSpace = true;
        }
        return true;
    }

    public void Press(bool pressed)
    {
        m_Pressed = pressed;
        if (pressed)
            currentMomentum = Vector2.zero;
        else if (rootForBounds != null)
            ConstrainToBounds(dragEffect == UIDragObject.DragEffect.None);
    }

    // The camera moves against the drag, so the UI follows the finger.
    public void Drag(Vector2 delta)
    {
        Vector3 p = transform.localPosition;
        transform.localPosition = new Vector3(p.x - delta.x * scale.x, p.y - delta.y * scale.y, p.z);
    }

    public void Scroll(float delta)
    {
        Drag(new Vector2(0f, -delta * scrollWheelFactor));
    }
}

// An item picked up (or a copy of it, with cloneOnDrag) and dropped into a container.
public partial class UIDragDropItem : MonoBehaviour
{
    public enum Restriction
    {
        None,
        Horizontal,
        Vertical,
        PressAndHold,
    }

    // The items being dragged now.
    public static List<UIDragDropItem> draggedItems = new List<UIDragDropItem>();

    public Restriction restriction = Restriction.None;
    public bool cloneOnDrag;
    public float pressAndHoldDelay = 1f;
    public bool interactable = true;

    Transform m_Parent;

    // Lifts the item (or its copy) under the drag-and-drop root, if there is one.
    public void StartDragging()
    {
        if (!interactable)
            return;
        UIDragDropItem item = this;
        if (cloneOnDrag)
        {
            GameObject copy = (GameObject)Object.Instantiate(gameObject);
            copy.transform.SetParent(transform.parent, false);
            copy.transform.localPosition = transform.localPosition;
            item = copy.GetComponent<UIDragDropItem>();
            item.cloneOnDrag = false;
        }
        item.m_Parent = item.transform.parent;
        if (UIDragDropRoot.root != null)
            item.transform.SetParent(UIDragDropRoot.root, true);
        if (!draggedItems.Contains(item))
            draggedItems.Add(item);
    }

    // Drops the item on surface: into the container found there, or back where it came from.
    public void StopDragging(GameObject surface)
    {
        draggedItems.Remove(this);
        UIDragDropContainer container = surface != null ? (UIDragDropContainer)surface.GetComponentInParent(typeof(UIDragDropContainer)) : null;
        if (container != null)
            transform.SetParent(container.reparentTarget != null ? container.reparentTarget : container.transform, true);
        else
            transform.SetParent(m_Parent, true);
        UIGrid grid = (UIGrid)gameObject.GetComponentInParent(typeof(UIGrid));
        if (grid != null)
            grid.repositionNow = true;
        UITable table = (UITable)gameObject.GetComponentInParent(typeof(UITable));
        if (table != null)
            table.repositionNow = true;
    }
}

public partial class UIDragDropContainer : MonoBehaviour
{
    public Transform reparentTarget;
}

// Where dragged items are held while they are dragged.
public partial class UIDragDropRoot : MonoBehaviour
{
    public static Transform root;

    void OnEnable()
    {
        root = transform;
    }

    void OnDisable()
    {
        if (root == transform)
            root = null;
    }
}

// Puts its alpha (animated by an Animation) on the widget or panel of its object each frame.
public partial class AnimatedAlpha : MonoBehaviour
{
    public float alpha = 1f;

    void LateUpdate()
    {
        UIRect rect = gameObject.GetComponent<UIRect>();
        if (rect != null)
            rect.alpha = alpha;
    }
}

// Puts its colour (animated by an Animation) on the widget of its object each frame.
public partial class AnimatedColor : MonoBehaviour
{
    public Color color = Color.white;

    void LateUpdate()
    {
        UIWidget widget = gameObject.GetComponent<UIWidget>();
        if (widget != null)
            widget.color = color;
    }
}
