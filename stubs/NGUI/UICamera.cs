// Stand-in for NGUI's UICamera (an Asset Store package the game modified): each frame it sends the host's touches, mouse and keys as messages to the objects under them.
using System;
using System.Collections.Generic;
using UnityEngine;

// The first enabled UI camera reads the input each frame and raycasts through every UI camera,
// the highest depth first, against the colliders on the layers each camera draws. The object a
// touch (or the left mouse button) presses gets OnPress(true), OnSelect, OnDragStart once it has
// moved DragThreshold pixels, OnDrag(delta) each frame it moves, OnLongPress(true) when held
// LongPressTime seconds without a drag, and on release OnPress(false), then OnLongPress(false)
// after a long press, OnDrop/OnDragEnd after a drag, or else OnClick (and OnDoubleClick when
// clicked again within DoubleClickTime) if released over it. While dragging, the objects passed
// over get OnDragOver/OnDragOut. The mouse hovering gives OnHover(bool); a key pressed gives the
// selected object OnKey(key). Each message goes to the object's scripts (SendMessage) and then
// to onNotifyHandler.
public partial class UICamera : MonoBehaviour
{
    const float DragThreshold = 5f;
    const float LongPressTime = 0.5f;
    const float DoubleClickTime = 0.25f;
    const int MouseId = -1;

    // One finger, or the mouse, as the UI camera follows it.
    public partial class MouseOrTouch
    {
        public int id;
        public Vector2 pos;
        public Vector2 delta;
        public Vector2 totalDelta;
        public GameObject pressed;
        public GameObject current;
        public float pressTime;
        public bool dragStarted;
        public bool longPressed;
    }

    public delegate void OnNotifyHandler(GameObject go, string funcName, object obj);

    // The game's hook: told of every message the UI cameras send, after the object got it.
    public static OnNotifyHandler onNotifyHandler;

    // Screen position of the latest touch or mouse event, or of the object a simulated one is on.
    public static Vector2 lastEventPosition;

    // The touch or mouse of the event being sent.
    public static MouseOrTouch currentTouch;

    public static GameObject hoveredObject { get; private set; }

    static readonly List<UICamera> s_List = new List<UICamera>();
    static readonly Dictionary<int, MouseOrTouch> s_Touches = new Dictionary<int, MouseOrTouch>();
    static Camera s_CurrentCamera;
    static GameObject s_Selected;
    static GameObject s_Hit;
    static GameObject s_LastClick;
    static float s_LastClickTime;
    static Vector2 s_LastMouse;

    Camera m_Camera;

    public Camera cachedCamera
    {
        get
        {
            if (m_Camera == null)
                m_Camera = GetComponent<Camera>();
            return m_Camera;
        }
    }

    // The camera of the first UI camera.
    public static Camera mainCamera
    {
        get { return s_List.Count > 0 ? s_List[0].cachedCamera : null; }
    }

    // The camera that sent the latest event; before any, the main one.
    public static Camera currentCamera
    {
        get { return s_CurrentCamera != null ? s_CurrentCamera : mainCamera; }
    }

    // Setting it tells the old object it is no longer selected and the new one that it is.
    public static GameObject selectedObject
    {
        get { return s_Selected; }
        set
        {
            if (s_Selected == value)
                return;
            GameObject old = s_Selected;
            s_Selected = value;
            Notify(old, "OnSelect", false);
            Notify(value, "OnSelect", true);
        }
    }

    void OnEnable()
    {
        s_List.Add(this);
    }

    void OnDisable()
    {
        s_List.Remove(this);
    }

    // The object of a collider under the screen position, through the UI cameras highest depth
    // first, each over its own part of the screen and layers.
    public static bool Raycast(Vector3 inPos)
    {
        var cameras = new List<UICamera>(s_List);
        cameras.Sort((a, b) => b.cachedCamera.depth.CompareTo(a.cachedCamera.depth));
        foreach (UICamera ui in cameras)
        {
            Camera cam = ui.cachedCamera;
            Rect r = cam.pixelRect;
            if (!cam.enabled || inPos.x < r.x || inPos.y < r.y || inPos.x > r.x + r.width || inPos.y > r.y + r.height)
                continue;
            Ray ray = cam.ScreenPointToRay(inPos);
            RaycastHit hit;
            if (Physics.Raycast(ray.origin, ray.direction, out hit, cam.farClipPlane - cam.nearClipPlane, cam.cullingMask))
            {
                s_Hit = hit.collider.gameObject;
                s_CurrentCamera = cam;
                return true;
            }
        }
        s_Hit = null;
        return false;
    }

    // The message to the object's scripts, then to the game's hook.
    public static void Notify(GameObject go, string funcName, object obj)
    {
        if (go == null || !go.activeInHierarchy)
            return;
        go.SendMessage(funcName, obj, SendMessageOptions.DontRequireReceiver);
        if (onNotifyHandler != null)
            onNotifyHandler(go, funcName, obj);
    }

    // The game's addition: a message sent as if it came from an event on the object, where the
    // UI camera drawing its layer sees it.
    public static void SimulateNotify(GameObject go, string funcName, object obj)
    {
        if (go == null)
            return;
        foreach (UICamera ui in s_List)
        {
            if ((ui.cachedCamera.cullingMask & (1 << go.layer)) != 0)
            {
                s_CurrentCamera = ui.cachedCamera;
                lastEventPosition = s_CurrentCamera.WorldToScreenPoint(go.transform.position);
                break;
            }
        }
        Notify(go, funcName, obj);
    }

    void Update()
    {
        if (s_List.Count == 0 || s_List[0] != this)
            return;
        for (int i = 0; i < Input.touchCount; ++i)
        {
            Touch touch = Input.GetTouch(i);
            MouseOrTouch state;
            s_Touches.TryGetValue(touch.fingerId, out state);
            if (touch.phase == TouchPhase.Began)
                Press(touch.fingerId, touch.position);
            else if (state == null)
                continue;
            else if (touch.phase == TouchPhase.Moved)
                Move(state, touch.position);
            else if (touch.phase == TouchPhase.Ended || touch.phase == TouchPhase.Canceled)
                Release(state, touch.position, touch.phase == TouchPhase.Ended);
        }
        UpdateMouse();
        foreach (MouseOrTouch state in new List<MouseOrTouch>(s_Touches.Values))
        {
            if (state.pressed != null && !state.dragStarted && !state.longPressed && Time.time - state.pressTime >= LongPressTime)
            {
                state.longPressed = true;
                currentTouch = state;
                Notify(state.pressed, "OnLongPress", true);
            }
        }
        if (s_Selected != null)
            foreach (KeyCode key in Enum.GetValues(typeof(KeyCode)))
                if (Input.GetKeyDown(key))
                    Notify(s_Selected, "OnKey", key);
    }

    void UpdateMouse()
    {
        Vector2 pos = Input.mousePosition;
        MouseOrTouch state;
        s_Touches.TryGetValue(MouseId, out state);
        if (Input.GetMouseButtonDown(0))
            state = Press(MouseId, pos);
        else if (state != null && (pos.x != state.pos.x || pos.y != state.pos.y))
            Move(state, pos);
        if (state != null && Input.GetMouseButtonUp(0))
            Release(state, pos, true);
        if ((pos.x == s_LastMouse.x && pos.y == s_LastMouse.y) || Input.GetMouseButton(0))
            return;
        s_LastMouse = pos;
        GameObject hovered = Raycast(pos) ? s_Hit : null;
        if (hovered == hoveredObject)
            return;
        GameObject old = hoveredObject;
        hoveredObject = hovered;
        lastEventPosition = pos;
        Notify(old, "OnHover", false);
        Notify(hovered, "OnHover", true);
    }

    static MouseOrTouch Press(int id, Vector2 pos)
    {
        var state = new MouseOrTouch { id = id, pos = pos, pressTime = Time.time };
        s_Touches[id] = state;
        currentTouch = state;
        lastEventPosition = pos;
        state.pressed = state.current = Raycast(pos) ? s_Hit : null;
        selectedObject = state.pressed;
        Notify(state.pressed, "OnPress", true);
        return state;
    }

    static void Move(MouseOrTouch state, Vector2 pos)
    {
        state.delta = pos - state.pos;
        if (state.delta.x == 0f && state.delta.y == 0f)
            return;
        state.pos = pos;
        state.totalDelta = new Vector2(state.totalDelta.x + state.delta.x, state.totalDelta.y + state.delta.y);
        currentTouch = state;
        lastEventPosition = pos;
        GameObject under = Raycast(pos) ? s_Hit : null;
        if (state.pressed != null)
        {
            if (!state.dragStarted && ((Vector3)state.totalDelta).magnitude > DragThreshold)
            {
                state.dragStarted = true;
                Notify(state.pressed, "OnDragStart", null);
            }
            if (state.dragStarted)
            {
                if (under != state.current)
                {
                    Notify(state.current, "OnDragOut", state.pressed);
                    Notify(under, "OnDragOver", state.pressed);
                }
                Notify(state.pressed, "OnDrag", state.delta);
            }
        }
        state.current = under;
    }

    static void Release(MouseOrTouch state, Vector2 pos, bool ended)
    {
        Move(state, pos);
        s_Touches.Remove(state.id);
        currentTouch = state;
        lastEventPosition = pos;
        GameObject pressed = state.pressed;
        if (pressed == null)
            return;
        Notify(pressed, "OnPress", false);
        if (state.longPressed)
            Notify(pressed, "OnLongPress", false);
        if (state.dragStarted)
        {
            if (state.current != pressed)
                Notify(state.current, "OnDrop", pressed);
            Notify(pressed, "OnDragEnd", null);
        }
        else if (ended && !state.longPressed && state.current == pressed)
        {
            bool twice = s_LastClick == pressed && Time.time - s_LastClickTime < DoubleClickTime;
            Notify(pressed, "OnClick", null);
            if (twice)
                Notify(pressed, "OnDoubleClick", null);
            s_LastClick = twice ? null : pressed;
            s_LastClickTime = Time.time;
        }
    }
}
