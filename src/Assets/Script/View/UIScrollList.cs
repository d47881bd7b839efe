using System.Collections.Generic;
using UnityEngine;

/**
 * 虚拟列表: count 个数据项只用覆盖可视区域的几个子物体显示, 滚动时复用.
 * 第一个子物体是模板; 每行(列) segment 项, 沿滚动方向每行 CellSize 像素.
 * 子物体显示的数据项变化时回调 onUpdateItem(子物体, 数据下标).
 * 挂在带 UIPanel(裁剪区域) 和 UIScrollView 的物体上.
 */
public class UIScrollList : MonoBehaviour {
    public delegate void UpdateItemDelegate(Transform item, int index);
    public delegate void VoidDelegate(GameObject go);
    public delegate void BoolDelegate(GameObject go, bool state);

    public UpdateItemDelegate onUpdateItem;
    public VoidDelegate onClick;
    public BoolDelegate onPress;
    public VoidDelegate onDoubleClick;

    public int CellSize = 100;
    public int segment = 1;
    // 数量变少时多余的子物体销毁, 否则隐藏留待复用
    public bool trim;

    private UIPanel mPanel;
    private UIScrollView mScrollView;
    private Transform mTemplate;
    private List<UIScrollListItem> mItems = new List<UIScrollListItem>();
    private int mCount;
    private int mFirstLine = -1;
    private bool mHasOrigin;
    private Vector2 mOrigin;

    void Awake() {
        mPanel = GetComponent<UIPanel>();
        mScrollView = GetComponent<UIScrollView>();
        if (transform.childCount > 0) {
            mTemplate = transform.GetChild(0);
            mTemplate.gameObject.SetActive(false);
        }
    }

    void LateUpdate() {
        Layout(false);
    }

    bool vertical {
        get { return mScrollView == null || mScrollView.movement != UIScrollView.Movement.Horizontal; }
    }

    int lineItems {
        get { return segment > 0 ? segment : 1; }
    }

    int lineCount {
        get { return (mCount + lineItems - 1) / lineItems; }
    }

    // 裁剪区域(中心 x, y, 宽, 高), 在面板空间
    Vector4 clip {
        get {
            if (mPanel == null) { return new Vector4(0f, 0f, Screen.width, Screen.height); }
            Vector4 r = mPanel.baseClipRegion;
            return new Vector4(r.x + mPanel.clipOffset.x, r.y + mPanel.clipOffset.y, r.z, r.w);
        }
    }

    float viewLength {
        get { return vertical ? clip.w : clip.z; }
    }

    float contentLength {
        get { return lineCount * CellSize; }
    }

    // 可视区域的起始边在内容里的距离
    float viewOffset {
        get {
            Vector4 c = clip;
            return vertical ? mOrigin.y - (c.y + c.w * 0.5f) : (c.x - c.z * 0.5f) - mOrigin.x;
        }
    }

    // 内容的左上角: 第一次排列时可视区域的左上角
    void CheckOrigin() {
        if (mHasOrigin) { return; }
        Vector4 c = clip;
        mOrigin = new Vector2(c.x - c.z * 0.5f, c.y + c.w * 0.5f);
        mHasOrigin = true;
    }

    Vector3 ItemPosition(int index, float z) {
        Vector4 c = clip;
        float along = (index / lineItems + 0.5f) * CellSize;
        float across = (index % lineItems + 0.5f) * (vertical ? c.z : c.w) / lineItems;
        if (vertical) {
            return new Vector3(mOrigin.x + across, mOrigin.y - along, z);
        }
        return new Vector3(mOrigin.x + along, mOrigin.y - across, z);
    }

    // 覆盖可视区域要的行数: 可视长度的整行数再多一行
    int poolLines {
        get { return CellSize > 0 ? Mathf.CeilToInt(viewLength / CellSize) + 1 : 1; }
    }

    void UpdatePool() {
        int need = System.Math.Min(mCount, poolLines * lineItems);
        if (mTemplate == null) { return; }
        while (mItems.Count < need) {
            GameObject go = mItems.Count == 0 ? mTemplate.gameObject : NGUITools.AddChild(gameObject, mTemplate.gameObject);
            UIScrollListItem item = go.GetComponent<UIScrollListItem>();
            if (item == null) { item = go.AddComponent<UIScrollListItem>(); }
            item.mItemIndex = -1;
            mItems.Add(item);
        }
        if (trim) {
            while (mItems.Count > need && mItems.Count > 1) {
                UIScrollListItem last = mItems[mItems.Count - 1];
                mItems.RemoveAt(mItems.Count - 1);
                Destroy(last.gameObject);
            }
        }
    }

    void UpdateBounds() {
        if (mScrollView == null) { return; }
        Vector4 c = clip;
        float len = contentLength;
        if (vertical) {
            mScrollView.SetOuterBounds(new Vector3(mOrigin.x, mOrigin.y - len, 0f), new Vector3(mOrigin.x + c.z, mOrigin.y, 0f));
        } else {
            mScrollView.SetOuterBounds(new Vector3(mOrigin.x, mOrigin.y - c.w, 0f), new Vector3(mOrigin.x + len, mOrigin.y, 0f));
        }
    }

    // 按当前可视区域分配子物体; force 时每个显示的子物体都回调
    void Layout(bool force) {
        if (!mHasOrigin || CellSize <= 0) { return; }
        int first = Mathf.Clamp(Mathf.FloorToInt(viewOffset / CellSize), 0, Mathf.Max(0, lineCount - poolLines));
        if (!force && first == mFirstLine) { return; }
        mFirstLine = first;
        for (int i = 0; i < mItems.Count; ++i) {
            UIScrollListItem item = mItems[i];
            int index = first * lineItems + i;
            if (index < mCount) {
                item.transform.localPosition = ItemPosition(index, item.transform.localPosition.z);
                if (!item.gameObject.activeSelf) { item.gameObject.SetActive(true); }
                if (force || item.mItemIndex != index) {
                    item.mItemIndex = index;
                    if (onUpdateItem != null) { onUpdateItem(item.transform, index); }
                }
            } else {
                item.mItemIndex = -1;
                item.gameObject.SetActive(false);
            }
        }
    }

    public void setCount(int count) {
        CheckOrigin();
        mCount = Mathf.Max(0, count);
        UpdatePool();
        UpdateBounds();
        if (mScrollView != null && viewOffset > 0f) {
            mScrollView.RestrictWithinBounds(true);
        }
        Layout(true);
    }

    public Transform getItem(int index) {
        for (int i = 0; i < mItems.Count; ++i) {
            if (mItems[i].mItemIndex == index && mItems[i].gameObject.activeSelf) {
                return mItems[i].transform;
            }
        }
        return null;
    }

    // 可视区域里第一个数据项的下标
    public int getFirstIndex() {
        if (!mHasOrigin || CellSize <= 0 || mCount == 0) { return 0; }
        int line = Mathf.Clamp(Mathf.FloorToInt(viewOffset / CellSize), 0, lineCount - 1);
        return line * lineItems;
    }

    // 滚动到数据项所在行在可视区域的起始边, 不超过内容末尾
    public void setFirstIndex(int index) {
        if (!mHasOrigin || mScrollView == null) { return; }
        ScrollTo(Mathf.Max(0, index) / lineItems * CellSize);
    }

    void ScrollTo(float distance) {
        distance = Mathf.Clamp(distance, 0f, System.Math.Max(0f, contentLength - viewLength));
        if (vertical) {
            mScrollView.SetDragDistance(0f, distance, true);
        } else {
            mScrollView.SetDragDistance(distance, 0f, true);
        }
        Layout(false);
    }

    // 数据变了: 每个显示的子物体重新回调
    public void forceUpdate() {
        Layout(true);
    }

    // 可视区域被移动过: 按新位置重新分配
    public void forceMoved() {
        Layout(false);
    }

    public void scrollToBegin() {
        if (!mHasOrigin || mScrollView == null) { return; }
        ScrollTo(0f);
    }

    public void scrollToEnd() {
        if (!mHasOrigin || mScrollView == null) { return; }
        ScrollTo(contentLength);
    }
}
