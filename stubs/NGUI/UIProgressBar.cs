// Stand-in for NGUI's progress bars, sliders and scroll bars: a value held between 0 and 1, in steps if asked, that runs its onChange list when it changes.
using System.Collections.Generic;
using UnityEngine;

public partial class UIProgressBar : UIWidgetContainer
{
    public enum FillDirection
    {
        LeftToRight,
        RightToLeft,
        BottomToTop,
        TopToBottom,
    }

    public static UIProgressBar current;

    public UIWidget foregroundWidget;
    public UIWidget backgroundWidget;
    public Transform thumb;
    public FillDirection fillDirection = FillDirection.LeftToRight;
    public int numberOfSteps;
    public List<EventDelegate> onChange = new List<EventDelegate>();

    // The game's own additions: kept as they are set.
    public bool autoprogress;
    public float MinValue;
    public float MaxValue = 1f;

    float m_Value = 1f;
    float m_Alpha = 1f;
    Camera m_Camera;

    public Transform cachedTransform { get { return transform; } }

    // The camera that sees this bar's layer.
    public Camera cachedCamera
    {
        get
        {
            if (m_Camera == null)
            {
                int layerMask = 1 << gameObject.layer;
                foreach (Camera cam in Camera.allCameras)
                {
                    if ((cam.cullingMask & layerMask) != 0)
                    {
                        m_Camera = cam;
                        break;
                    }
                }
            }
            return m_Camera;
        }
    }

    // With steps, the value reads as the nearest step.
    public float value
    {
        get
        {
            if (numberOfSteps > 1)
                return (float)System.Math.Round(m_Value * (numberOfSteps - 1)) / (numberOfSteps - 1);
            return m_Value;
        }
        set { Set(value, true); }
    }

    public float normalizedValue { get { return value; } }

    // Nothing is drawn: the widgets' transparency is kept as a value.
    public float alpha { get { return m_Alpha; } set { m_Alpha = value; } }

    public void Set(float val, bool notify)
    {
        val = Mathf.Clamp01(val);
        if (m_Value == val)
            return;
        float before = value;
        m_Value = val;
        if (notify && before != value)
        {
            UIProgressBar previous = current;
            current = this;
            try
            {
                EventDelegate.Execute(onChange);
            }
            finally
            {
                current = previous;
            }
        }
        ForceUpdate();
    }

    // The game's own call: its settings are kept; the bar does not move by itself here.
    public void AutoProgress(bool on, float minValue, float maxValue, float speed)
    {
        autoprogress = on;
        MinValue = minValue;
        MaxValue = maxValue;
    }

    public void Start()
    {
        ForceUpdate();
    }

    // Nothing is drawn: the foreground and thumb are not laid out.
    public virtual void ForceUpdate()
    {
    }

    public virtual void OnPan(Vector2 delta)
    {
    }
}

public partial class UISlider : UIProgressBar
{
    public float sliderValue { get { return value; } set { this.value = value; } }

    public bool inverted { get; set; }

    // A slider without a collider takes its input through its widget.
    public bool isColliderEnabled
    {
        get
        {
            Collider box = GetComponent<Collider>();
            return box == null || box.enabled;
        }
    }

    // A pan of one moves the slider one step along its fill, or a quarter of the way without steps.
    public override void OnPan(Vector2 delta)
    {
        if (!enabled || !isColliderEnabled)
            return;
        float step = numberOfSteps > 1 ? 1f / (numberOfSteps - 1) : 0.25f;
        switch (fillDirection)
        {
            case FillDirection.LeftToRight:
                value += delta.x * step;
                break;
            case FillDirection.RightToLeft:
                value -= delta.x * step;
                break;
            case FillDirection.BottomToTop:
                value += delta.y * step;
                break;
            case FillDirection.TopToBottom:
                value -= delta.y * step;
                break;
        }
    }
}

public partial class UIScrollBar : UISlider
{
    float m_BarSize = 1f;

    public float scrollValue { get { return value; } set { this.value = value; } }

    public float barSize
    {
        get { return m_BarSize; }
        set
        {
            float size = Mathf.Clamp01(value);
            if (m_BarSize == size)
                return;
            m_BarSize = size;
            ForceUpdate();
        }
    }
}
