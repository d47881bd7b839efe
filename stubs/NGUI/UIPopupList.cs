// Stand-in for NGUI's UIPopupList: a list of items (each with its data) of which one is the value; a change runs onChange. The open list is not drawn.
using System.Collections.Generic;
using UnityEngine;

public partial class UIPopupList : UIWidgetContainer
{
    public enum Position
    {
        Auto,
        Above,
        Below,
    }

    public enum OpenOn
    {
        ClickOrTap,
        RightClick,
        DoubleClick,
        Manual,
    }

    public static UIPopupList current;

    static UIPopupList s_Open;

    public List<string> items = new List<string>();
    public List<object> itemData = new List<object>();
    public List<EventDelegate> onChange = new List<EventDelegate>();
    public OpenOn openOn = OpenOn.ClickOrTap;
    public Position position = Position.Auto;
    public NGUIText.Alignment alignment = NGUIText.Alignment.Left;
    public GameObject source;
    public Vector3 startingPosition;

    // Looks: kept as they are set; nothing is drawn.
    public Object ambigiousFont;
    public UIAtlas atlas;
    public UIFont bitmapFont;
    public Font trueTypeFont;
    public int fontSize = 16;
    public FontStyle fontStyle = FontStyle.Normal;
    public string backgroundSprite;
    public string highlightSprite;
    public Sprite background2DSprite;
    public Sprite highlight2DSprite;
    public Vector2 padding = new Vector2(4f, 4f);
    public Color textColor = Color.white;
    public Color backgroundColor = Color.white;
    public Color highlightColor = new Color(225f / 255f, 200f / 255f, 150f / 255f, 1f);
    public bool isAnimated = true;
    public bool isLocalized;
    public bool separatePanel = true;
    public int overlap;

    // Empty, not null, when nothing is selected, as NGUI's serialized selection comes out.
    string m_Selected = string.Empty;

    public static bool isOpen { get { return s_Open != null; } }

    public string value { get { return m_Selected; } set { Set(value, true); } }

    public string selection { get { return value; } set { this.value = value; } }

    // The data of the item selected.
    public object data
    {
        get
        {
            int index = items.IndexOf(m_Selected);
            return index >= 0 && index < itemData.Count ? itemData[index] : null;
        }
    }

    // The game's addition: the selected item's place in the list, -1 for none; another place
    // selects that item, or none when there is no such item.
    public int selectIndex
    {
        get { return m_Selected == null ? -1 : items.IndexOf(m_Selected); }
        set { this.value = value >= 0 && value < items.Count ? items[value] : string.Empty; }
    }

    // A list without a collider is clicked through its widget.
    public bool isColliderEnabled
    {
        get
        {
            Collider box = GetComponent<Collider>();
            return box == null || box.enabled;
        }
    }

    public void Set(string value, bool notify)
    {
        if (m_Selected == value)
            return;
        m_Selected = value;
        if (!notify)
            return;
        UIPopupList previous = current;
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

    // An item of the list becomes the value; a string not in the list is ignored.
    public void SetSelectedItem(string item)
    {
        if (items.Contains(item))
            value = item;
    }

    public void Clear()
    {
        items.Clear();
        itemData.Clear();
    }

    public void AddItem(string text)
    {
        AddItem(text, null);
    }

    public void AddItem(string text, object data)
    {
        items.Add(text);
        itemData.Add(data);
    }

    public void RemoveItem(string text)
    {
        int index = items.IndexOf(text);
        if (index < 0)
            return;
        items.RemoveAt(index);
        if (index < itemData.Count)
            itemData.RemoveAt(index);
    }

    public void RemoveItemByData(object data)
    {
        int index = itemData.IndexOf(data);
        if (index < 0)
            return;
        itemData.RemoveAt(index);
        if (index < items.Count)
            items.RemoveAt(index);
    }

    // Starts on the first item when none was chosen.
    public void Start()
    {
        if (string.IsNullOrEmpty(m_Selected) && items.Count > 0)
            Set(items[0], false);
    }

    public void Show()
    {
        if (enabled && gameObject.activeInHierarchy && items.Count > 0)
            s_Open = this;
    }

    public static void Close()
    {
        s_Open = null;
    }

    public void CloseSelf()
    {
        if (s_Open == this)
            s_Open = null;
    }

    void OnClick()
    {
        if (openOn != OpenOn.ClickOrTap || !enabled || !isColliderEnabled)
            return;
        if (s_Open == this)
            CloseSelf();
        else
            Show();
    }

    void OnDisable()
    {
        CloseSelf();
    }
}
