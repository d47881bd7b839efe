// Stand-in for NGUI (an Asset Store package the game modified): buttons and their tints, key bindings, sounds, tween players and property bindings.
using System;
using System.Collections.Generic;
using System.Reflection;
using AnimationOrTween;
using UnityEngine;

public partial class UIWidgetContainer : MonoBehaviour
{
}

public partial class UIButtonColor : UIWidgetContainer
{
    public enum State
    {
        Normal,
        Hover,
        Pressed,
        Disabled,
    }

    public GameObject tweenTarget;
    public Color hover = new Color(0.88f, 1f, 1f, 1f);
    public Color pressed = new Color(0.7f, 0.7f, 0.7f, 1f);
    public Color disabledColor = Color.grey;
    public float duration = 0.2f;

    State m_State = State.Normal;
    Color m_DefaultColor = Color.white;

    // The tints only keep their values: nothing is drawn.
    public Color defaultColor { get { return m_DefaultColor; } set { m_DefaultColor = value; } }

    public State state { get { return m_State; } set { SetState(value, false); } }

    public virtual bool isEnabled { get { return enabled; } set { enabled = value; } }

    public void CacheDefaultColor()
    {
    }

    public void ResetDefaultColor()
    {
        SetState(State.Normal, true);
    }

    public virtual void SetState(State state, bool instant)
    {
        m_State = state;
        UpdateColor(instant);
    }

    public void UpdateColor(bool instant)
    {
    }
}

public partial class UIButton : UIButtonColor
{
    public static UIButton current;

    public List<EventDelegate> onClick = new List<EventDelegate>();

    // A button with a collider is enabled while its collider is; one without is clicked through its widget.
    public override bool isEnabled
    {
        get
        {
            if (!enabled)
                return false;
            Collider box = GetComponent<Collider>();
            return box == null || box.enabled;
        }
        set
        {
            Collider box = GetComponent<Collider>();
            if (box != null)
                box.enabled = value;
            else
                enabled = value;
            SetState(value ? State.Normal : State.Disabled, false);
        }
    }

    void OnClick()
    {
        if (current != null || !isEnabled)
            return;
        current = this;
        try
        {
            EventDelegate.Execute(onClick);
        }
        finally
        {
            current = null;
        }
    }
}

public partial class UIButtonScale : MonoBehaviour
{
    public Transform tweenTarget;
    public Vector3 hover = new Vector3(1.1f, 1.1f, 1.1f);
    public Vector3 pressed = new Vector3(1.05f, 1.05f, 1.05f);
    public float duration = 0.2f;
}

public partial class UIButtonOffset : MonoBehaviour
{
    public Transform tweenTarget;
    public Vector3 hover = Vector3.zero;
    public Vector3 pressed = new Vector3(2f, -2f, 0f);
    public float duration = 0.2f;
}

public partial class UIButtonRotation : MonoBehaviour
{
    public Transform tweenTarget;
    public Vector3 hover = Vector3.zero;
    public Vector3 pressed = Vector3.zero;
    public float duration = 0.2f;
}

// Shows or hides its target when clicked.
public partial class UIButtonActivate : MonoBehaviour
{
    public GameObject target;
    public bool state = true;

    void OnClick()
    {
        if (target != null)
            target.SetActive(state);
    }
}

// Sends its function name to the target when clicked.
public partial class UIButtonMessage : MonoBehaviour
{
    public enum Trigger
    {
        OnClick,
        OnMouseOver,
        OnMouseOut,
        OnPress,
        OnRelease,
        OnDoubleClick,
    }

    public GameObject target;
    public string functionName;
    public Trigger trigger = Trigger.OnClick;
    public bool includeChildren;

    void OnClick()
    {
        if (trigger != Trigger.OnClick || string.IsNullOrEmpty(functionName))
            return;
        GameObject to = target != null ? target : gameObject;
        if (!includeChildren)
        {
            to.transform.SendMessage(functionName, gameObject, SendMessageOptions.DontRequireReceiver);
            return;
        }
        foreach (Transform child in to.GetComponentsInChildren<Transform>())
            child.SendMessage(functionName, gameObject, SendMessageOptions.DontRequireReceiver);
    }
}

// The sprite names keep their values: nothing is drawn.
public partial class UIImageButton : MonoBehaviour
{
    public UISprite target;
    public string normalSprite;
    public string hoverSprite;
    public string pressedSprite;
    public string disabledSprite;
    public bool pixelSnap = true;
    public bool isEnabled { get; set; } = true;
}

// An event target of a toggle: its scripts follow the current toggle, on or off.
public partial class UIToggledComponents : MonoBehaviour
{
    public List<MonoBehaviour> activate = new List<MonoBehaviour>();
    public List<MonoBehaviour> deactivate = new List<MonoBehaviour>();

    public void Toggle()
    {
        if (UIToggle.current == null)
            return;
        bool on = UIToggle.current.value;
        foreach (var script in activate)
            script.enabled = on;
        foreach (var script in deactivate)
            script.enabled = !on;
    }
}

// An event target of a toggle: its objects are shown or hidden as the current toggle is on or off.
public partial class UIToggledObjects : MonoBehaviour
{
    public List<GameObject> activate = new List<GameObject>();
    public List<GameObject> deactivate = new List<GameObject>();

    public void Toggle()
    {
        if (UIToggle.current == null)
            return;
        bool on = UIToggle.current.value;
        foreach (var go in activate)
            NGUITools.SetActive(go, on);
        foreach (var go in deactivate)
            NGUITools.SetActive(go, !on);
    }
}

// A key that stands for a click or a selection of its object; the bindings enabled are known by key.
public partial class UIKeyBinding : MonoBehaviour
{
    public enum Action
    {
        PressAndClick,
        Select,
        All,
    }

    public enum Modifier
    {
        Any,
        Shift,
        Control,
        Alt,
        None,
    }

    static readonly List<UIKeyBinding> s_List = new List<UIKeyBinding>();

    public KeyCode keyCode;
    public Modifier modifier = Modifier.Any;
    public Action action = Action.PressAndClick;

    public string captionText { get { return GetString(keyCode, modifier); } }

    void OnEnable()
    {
        s_List.Add(this);
    }

    void OnDisable()
    {
        s_List.Remove(this);
    }

    public static bool IsBound(KeyCode key)
    {
        return s_List.Exists(b => b.keyCode == key);
    }

    public static bool IsModifierActive(Modifier modifier)
    {
        return modifier == Modifier.Any || GetActiveModifier() == modifier;
    }

    public static Modifier GetActiveModifier()
    {
        if (Input.GetKey(KeyCode.LeftShift) || Input.GetKey(KeyCode.RightShift))
            return Modifier.Shift;
        if (Input.GetKey(KeyCode.LeftControl) || Input.GetKey(KeyCode.RightControl))
            return Modifier.Control;
        if (Input.GetKey(KeyCode.LeftAlt) || Input.GetKey(KeyCode.RightAlt))
            return Modifier.Alt;
        return Modifier.None;
    }

    public static string GetString(KeyCode keyCode, Modifier modifier)
    {
        if (modifier == Modifier.Any || modifier == Modifier.None)
            return keyCode.ToString();
        return modifier + "+" + keyCode;
    }
}

// Sounds are not played: the clip and its settings keep their values.
public partial class UIPlaySound : MonoBehaviour
{
    public enum Trigger
    {
        OnClick,
        OnMouseOver,
        OnMouseOut,
        OnPress,
        OnRelease,
        Custom,
        OnEnable,
        OnDisable,
    }

    public AudioClip audioClip;
    public Trigger trigger = Trigger.OnClick;
    public float volume = 1f;
    public float pitch = 1f;

    public void Play()
    {
    }
}

public partial class UISoundVolume : MonoBehaviour
{
}

// Reads a field or property of a component by name and writes it.
public partial class PropertyReference
{
    const BindingFlags Members = BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic;

    public Component target;
    public string name;

    public bool isValid { get { return target != null && !string.IsNullOrEmpty(name); } }

    public bool isEnabled
    {
        get
        {
            var behaviour = target as Behaviour;
            return behaviour == null || (behaviour.enabled && behaviour.gameObject.activeInHierarchy);
        }
    }

    public void Set(Component target, string name)
    {
        this.target = target;
        this.name = name;
    }

    public void Clear()
    {
        target = null;
        name = null;
    }

    // Members are looked up on each access, so there is nothing cached to forget.
    public void Reset()
    {
    }

    // The type of the field or property named, void when there is none.
    public Type GetPropertyType()
    {
        if (!isValid)
            return typeof(void);
        Type type = target.GetType();
        FieldInfo field = type.GetField(name, Members);
        if (field != null)
            return field.FieldType;
        PropertyInfo property = type.GetProperty(name, Members);
        return property != null ? property.PropertyType : typeof(void);
    }

    public override string ToString()
    {
        return ToString(target, name);
    }

    public static string ToString(Component comp, string property)
    {
        if (comp == null)
            return null;
        string typeName = comp.GetType().ToString();
        return string.IsNullOrEmpty(property) ? typeName : typeName + "." + property;
    }

    // Whether a value of one type can be given to a member of another: assigned as it is, written
    // as text, or turned from one number type into another.
    public static bool Convert(Type from, Type to)
    {
        if (from == null || to == null)
            return false;
        return to.IsAssignableFrom(from) || to == typeof(string) || (IsNumber(from) && IsNumber(to));
    }

    public static bool Convert(object value, Type to)
    {
        if (value == null)
            return to != null && !to.IsValueType;
        return Convert(value.GetType(), to);
    }

    static bool IsNumber(Type type)
    {
        return type == typeof(int) || type == typeof(float) || type == typeof(double) || type == typeof(long);
    }

    public object Get()
    {
        if (target == null || string.IsNullOrEmpty(name))
            return null;
        Type type = target.GetType();
        FieldInfo field = type.GetField(name, Members);
        if (field != null)
            return field.GetValue(target);
        PropertyInfo property = type.GetProperty(name, Members);
        return property != null && property.CanRead ? property.GetValue(target, null) : null;
    }

    public bool Set(object value)
    {
        if (target == null || string.IsNullOrEmpty(name))
            return false;
        Type type = target.GetType();
        FieldInfo field = type.GetField(name, Members);
        if (field != null)
        {
            field.SetValue(target, value);
            return true;
        }
        PropertyInfo property = type.GetProperty(name, Members);
        if (property == null || !property.CanWrite)
            return false;
        property.SetValue(target, value, null);
        return true;
    }
}

// Copies one component's value to another's when its condition comes round.
public partial class PropertyBinding : MonoBehaviour
{
    public enum UpdateCondition
    {
        OnStart,
        OnUpdate,
        OnLateUpdate,
        OnFixedUpdate,
    }

    public enum Direction
    {
        SourceUpdatesTarget,
        TargetUpdatesSource,
        BiDirectional,
    }

    public PropertyReference source;
    public PropertyReference target;
    public Direction direction = Direction.SourceUpdatesTarget;
    public UpdateCondition update = UpdateCondition.OnUpdate;
    public bool editMode = true;

    object m_LastValue;

    void Start()
    {
        UpdateTarget();
    }

    void Update()
    {
        if (update == UpdateCondition.OnUpdate)
            UpdateTarget();
    }

    void LateUpdate()
    {
        if (update == UpdateCondition.OnLateUpdate)
            UpdateTarget();
    }

    // Both ways, the side whose value moved since the last copy updates the other.
    public void UpdateTarget()
    {
        if (source == null || target == null)
            return;
        if (direction == Direction.SourceUpdatesTarget)
        {
            target.Set(source.Get());
            return;
        }
        if (direction == Direction.TargetUpdatesSource)
        {
            source.Set(target.Get());
            return;
        }
        object fromSource = source.Get();
        if (!Equals(fromSource, m_LastValue))
        {
            m_LastValue = fromSource;
            target.Set(fromSource);
            return;
        }
        object fromTarget = target.Get();
        if (!Equals(fromTarget, m_LastValue))
        {
            m_LastValue = fromTarget;
            source.Set(fromTarget);
        }
    }
}
