using LuaInterface;
using UnityEngine;

// Tells Lua when its object comes into the view of a panel: once (simpleControl), or each time it
// comes in or goes out, with whether it is seen now.
public class UIWrapAdjust : MonoBehaviour
{
    public UIPanel panel;
    public bool simpleControl;

    // Lua's "no reference"
    const int NoRef = -2;

    int m_CallbackRef = NoRef;
    bool m_Visible;

    // Whether a point in the panel's space is inside the region it shows.
    public static bool IsPosInView(UIPanel panel, Vector3 localPos)
    {
        if (panel == null)
            return false;
        Vector4 r = panel.finalClipRegion;
        return System.Math.Abs(localPos.x - r.x) <= r.z * 0.5f && System.Math.Abs(localPos.y - r.y) <= r.w * 0.5f;
    }

    // Whether any of the object's widgets (or its position, without any) overlaps the region the panel shows.
    public static bool IsInView(UIPanel panel, GameObject go)
    {
        if (panel == null || go == null)
            return false;
        Bounds b = NGUIMath.CalculateRelativeWidgetBounds(panel.transform, go.transform, false);
        if (b.size == Vector3.zero)
            return IsPosInView(panel, panel.transform.InverseTransformPoint(go.transform.position));
        Vector4 r = panel.finalClipRegion;
        return b.max.x >= r.x - r.z * 0.5f && b.min.x <= r.x + r.z * 0.5f
            && b.max.y >= r.y - r.w * 0.5f && b.min.y <= r.y + r.w * 0.5f;
    }

    // luaRef is a registry reference to function(gameObject, visible), owned by this from now on.
    public void SetCBWhenVisible(int luaRef)
    {
        Unref();
        m_CallbackRef = luaRef;
        m_Visible = false;
        Check();
    }

    void LateUpdate()
    {
        Check();
    }

    void OnDestroy()
    {
        Unref();
    }

    void Check()
    {
        if (m_CallbackRef == NoRef || wLua.L == null)
            return;
        if (panel == null)
            panel = NGUITools.FindInParents<UIPanel>(gameObject);
        bool visible = IsInView(panel, gameObject);
        if (visible == m_Visible)
            return;
        m_Visible = visible;
        if (simpleControl && !visible)
            return;
        int callbackRef = m_CallbackRef;
        if (simpleControl)
            m_CallbackRef = NoRef;
        CallLua(callbackRef, visible);
        if (simpleControl)
            LuaDLL.luaL_unref(wLua.L.L, LuaIndexes.LUA_REGISTRYINDEX, callbackRef);
    }

    void CallLua(int callbackRef, bool visible)
    {
        LuaDLL.lua_rawgeti(wLua.L.L, LuaIndexes.LUA_REGISTRYINDEX, callbackRef);
        LuaStatic.AddGameObject2Lua(wLua.L.L, gameObject);
        LuaDLL.lua_pushboolean(wLua.L.L, visible);
        wLua.L.Call(2);
    }

    void Unref()
    {
        if (m_CallbackRef != NoRef && wLua.L != null)
            LuaDLL.luaL_unref(wLua.L.L, LuaIndexes.LUA_REGISTRYINDEX, m_CallbackRef);
        m_CallbackRef = NoRef;
    }
}
