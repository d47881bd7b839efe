using UnityEngine;

/**
 * UIScrollList 的子物体: 记住显示的数据下标, 把点击和按下交给列表
 */
public class UIScrollListItem : MonoBehaviour {
    public int mItemIndex = -1;

    UIScrollList list {
        get { return transform.parent != null ? NGUITools.FindInParents<UIScrollList>(transform.parent) : null; }
    }

    void OnClick() {
        UIScrollList sl = list;
        if (sl && sl.onClick != null) { sl.onClick(gameObject); }
    }

    void OnPress(bool pressed) {
        UIScrollList sl = list;
        if (sl && sl.onPress != null) { sl.onPress(gameObject, pressed); }
    }

    void OnDoubleClick() {
        UIScrollList sl = list;
        if (sl && sl.onDoubleClick != null) { sl.onDoubleClick(gameObject); }
    }
}
