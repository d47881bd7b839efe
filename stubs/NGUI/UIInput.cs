// Stand-in for NGUI's UIInput: a text field whose value is validated and cut to its limit, with onChange when it changes and onSubmit when it is submitted; no keyboard, nothing drawn.
using System.Collections.Generic;
using System.Text;
using UnityEngine;

public partial class UIInput : MonoBehaviour
{
    public enum InputType
    {
        Standard,
        AutoCorrect,
        Password,
    }

    public enum Validation
    {
        None,
        Integer,
        Float,
        Alphanumeric,
    }

    public enum KeyboardType
    {
        Default,
        ASCIICapable,
        NumbersAndPunctuation,
        URL,
        NumberPad,
        PhonePad,
        NamePhonePad,
        EmailAddress,
    }

    public enum OnReturnKey
    {
        Default,
        Submit,
        NewLine,
    }

    public static UIInput current;

    // The input that has the focus.
    public static UIInput selection;

    public UILabel label;
    public InputType inputType = InputType.Standard;
    public OnReturnKey onReturnKey = OnReturnKey.Default;
    public KeyboardType keyboardType = KeyboardType.Default;
    public bool hideInput;
    public bool selectAllTextOnFocus = true;
    public Validation validation = Validation.None;
    public int characterLimit;
    public string savedAs;
    public Color activeTextColor = Color.white;
    public Color caretColor = new Color(1f, 1f, 1f, 0.8f);
    public Color selectionColor = new Color(1f, 223f / 255f, 141f / 255f, 0.5f);
    public List<EventDelegate> onSubmit = new List<EventDelegate>();
    public List<EventDelegate> onChange = new List<EventDelegate>();

    // The game's own addition: kept as it is set.
    public bool isFull;

    string m_Value = "";
    string m_DefaultText = "";
    Color m_DefaultColor = Color.white;
    int m_SelectionStart;
    int m_SelectionEnd;
    bool m_Started;

    public string defaultText { get { return m_DefaultText; } set { m_DefaultText = value ?? ""; } }

    public Color defaultColor { get { return m_DefaultColor; } set { m_DefaultColor = value; } }

    public string value { get { return m_Value; } set { Set(value, true); } }

    public string text { get { return value; } set { this.value = value; } }

    public bool isSelected
    {
        get { return selection == this; }
        set
        {
            if (value)
                selection = this;
            else if (selection == this)
                selection = null;
        }
    }

    public bool selected { get { return isSelected; } set { isSelected = value; } }

    public bool inputShouldBeHidden { get { return hideInput && label != null; } }

    // The caret is a drawn texture: there is none here.
    public UITexture caret { get { return null; } }

    public int cursorPosition { get { return m_SelectionEnd; } set { m_SelectionStart = m_SelectionEnd = ClampToText(value); } }

    public int selectionStart { get { return m_SelectionStart; } set { m_SelectionStart = ClampToText(value); } }

    public int selectionEnd { get { return m_SelectionEnd; } set { m_SelectionEnd = ClampToText(value); } }

    int ClampToText(int position)
    {
        return Mathf.Clamp(position, 0, m_Value.Length);
    }

    public void Set(string value, bool notify)
    {
        string text = Validate(value ?? "");
        if (characterLimit > 0 && text.Length > characterLimit)
            text = text.Substring(0, characterLimit);
        if (m_Value == text)
            return;
        m_Value = text;
        m_SelectionStart = ClampToText(m_SelectionStart);
        m_SelectionEnd = ClampToText(m_SelectionEnd);
        if (notify)
            Run(onChange);
        UpdateLabel();
    }

    // Keeps the characters the validation allows: digits and a leading minus for integers, one point
    // more for floats, letters and digits for alphanumeric text.
    public string Validate(string val)
    {
        if (validation == Validation.None || string.IsNullOrEmpty(val))
            return val;
        var kept = new StringBuilder(val.Length);
        foreach (char ch in val)
        {
            bool keep;
            switch (validation)
            {
                case Validation.Integer:
                    keep = char.IsDigit(ch) || (ch == '-' && kept.Length == 0);
                    break;
                case Validation.Float:
                    keep = char.IsDigit(ch) || (ch == '-' && kept.Length == 0) || (ch == '.' && kept.ToString().IndexOf('.') < 0);
                    break;
                case Validation.Alphanumeric:
                    keep = char.IsLetterOrDigit(ch);
                    break;
                default:
                    keep = true;
                    break;
            }
            if (keep)
                kept.Append(ch);
        }
        return kept.ToString();
    }

    public void Start()
    {
        if (m_Started)
            return;
        m_Started = true;
        LoadValue();
    }

    // Unity's GUI events do not reach this stand-in: no event is used.
    public bool ProcessEvent(Event ev)
    {
        return false;
    }

    public void Submit()
    {
        Run(onSubmit);
        SaveValue();
    }

    void Run(List<EventDelegate> list)
    {
        UIInput previous = current;
        current = this;
        try
        {
            EventDelegate.Execute(list);
        }
        finally
        {
            current = previous;
        }
    }

    // Nothing is drawn: the label is not written.
    public void UpdateLabel()
    {
    }

    public void RemoveFocus()
    {
        isSelected = false;
    }

    // Values are not kept between runs here.
    public void SaveValue()
    {
    }

    public void LoadValue()
    {
    }
}
