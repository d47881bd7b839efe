/*
 * Exposes a UIScrollList on the same GameObject to Lua through C functions that Register installs
 * as Lua globals named ScrollList_*. Each function takes the list object as its first Lua argument
 * and forwards to UIScrollList, converting Lua's 1-based indices to the list's 0-based ones and
 * back. A Lua function handed to ScrollList_setUpdateFunc is stored as a registry reference on
 * this component. onUpdateItem, hooked to the list in Awake, calls that function with each item's
 * GameObject and index. OnDestroy releases the reference, and setUpdateFunc does nothing unless a
 * GUIScrollList sits beside the UIScrollList.
 */
using System;
using UnityEngine;
using LitJson;
using LuaInterface;

/**
 * Component属性列表
 * GUIScrollList
 */

public class GUIScrollList : MonoBehaviour {
    /// <summary>
    /// Nearest GUIMsgHandler on this object or its parents, looked up once in Awake.
    /// </summary>
    private GUIMsgHandler mMsgHandler;
    /// <summary>
    /// Lua registry reference to the per-item update function; while it is LUA_NOREF, onUpdateItem
    /// does nothing.
    /// </summary>
    private int mUpdateFuncRef = LUAREF.LUA_NOREF;

    /// <summary>
    /// Called by UIScrollList for each item it refreshes: fetches the stored function from the
    /// registry, then pushes the item GameObject and the 1-based index before calling it, so list
    /// index 0 reaches Lua as 1. A destroyed item converts to false and is skipped.
    /// </summary>
    void onUpdateItem(Transform item, int idx) {
        if (item && mUpdateFuncRef != LUAREF.LUA_NOREF) {
            LuaDLL.lua_rawgeti(wLua.L.L, LuaIndexes.LUA_REGISTRYINDEX, mUpdateFuncRef);
            LuaStatic.AddGameObject2Lua(wLua.L.L, item.gameObject);
            LuaDLL.lua_pushinteger(wLua.L.L, idx + 1);
            wLua.L.Call(2);
        }
    }

    void OnDestroy () {
        // Unref is skipped once the Lua state is gone; with LUA_NOREF the standard luaL_unref does
        // nothing.
        if (wLua.L != null) {
            LuaDLL.luaL_unref(wLua.L.L, LuaIndexes.LUA_REGISTRYINDEX, mUpdateFuncRef);
        }
    }

	void Awake() {
        // FindInParents checks this object first, then walks up its parents.
        mMsgHandler = NGUITools.FindInParents<GUIMsgHandler>(gameObject);
        UIScrollList sl = gameObject.GetComponent<UIScrollList>();
        if (sl) {
            // The list raises these events, so a list added after Awake is never hooked.
            sl.onUpdateItem += onUpdateItem;
            sl.onClick += _onClick;
            sl.onPress += _onPress;
            sl.onDoubleClick += _onDoubleClick;
        }
	}

    /// <summary>
    /// Lua: ScrollList_setCount(list, count). A non-list first argument raises a Lua error with a
    /// traceback instead of returning normally.
    /// </summary>
    [MonoPInvokeCallback(typeof(lua_CFunction))]
    public static int ScrollList_setCount(IntPtr L) {
        UIScrollList selfObj = Funcs.GetObj(L, 1) as UIScrollList;
        if (selfObj == null) { LuaStatic.traceback(L, "nullobj call"); LuaDLL.lua_error(L); return 1; }
        int count = LuaDLL.lua_tointeger(L, 2);
        selfObj.setCount(count);
        return 0;
    }

    /// <summary>
    /// Lua: ScrollList_setUpdateFunc(list, fn). A non-function second argument keeps whatever
    /// reference was stored before.
    /// </summary>
    [MonoPInvokeCallback(typeof(lua_CFunction))]
    public static int ScrollList_setUpdateFunc(IntPtr L) {
        UIScrollList selfObj = Funcs.GetObj(L, 1) as UIScrollList;
        if (selfObj == null) { LuaStatic.traceback(L, "nullobj call"); LuaDLL.lua_error(L); return 1; }
        GUIScrollList s = selfObj.gameObject.GetComponent<GUIScrollList>();
        if (s == null) { return 0; }
        if (LuaDLL.lua_isfunction(L, 2)) {
            // luaL_ref pops the top value, so the function is copied to the top first and argument
            // 2 stays on the stack.
            LuaDLL.lua_pushvalue(L, 2);
            s.mUpdateFuncRef = LuaDLL.luaL_ref(L, LuaIndexes.LUA_REGISTRYINDEX);
        }
        return 0;
    }

    /// <summary>
    /// Two calling forms, told apart by argument count. With exactly (list, index) it returns the
    /// item at that 1-based index, or nothing for an index of 0 or below or no such item. In any
    /// other form, argument 1 is a GameObject inside an item: it returns that item's GameObject
    /// plus its 1-based index. Unlike the other functions, a bad object here returns nothing rather
    /// than raising an error.
    /// </summary>
    [MonoPInvokeCallback(typeof(lua_CFunction))]
    public static int ScrollList_getItem(IntPtr L) {
        if (LuaDLL.lua_gettop(L) == 2) {
            UIScrollList selfObj = Funcs.GetObj(L, 1) as UIScrollList;
            if (selfObj == null) { return 0; }
            int index = LuaDLL.lua_tointeger(L, 2);
            if (index <= 0) { return 0; }
            // Lua index 3 becomes list index 2.
            Transform item = selfObj.getItem(index - 1);
            if (item) {
                LuaStatic.AddGameObject2Lua(L, item.gameObject);
                return 1;
            }
            return 0;
        } else {
            GameObject self = Funcs.GetObj(L, 1) as GameObject;
            if (self != null) {
                UIScrollListItem item = NGUITools.FindInParents<UIScrollListItem>(self);
                if (item) {
                    LuaStatic.AddGameObject2Lua(L, item.gameObject);
                    LuaDLL.lua_pushinteger(L, item.mItemIndex + 1);
                    return 2;
                }
            }
        }
        return 0;
    }

    [MonoPInvokeCallback(typeof(lua_CFunction))]
    public static int ScrollList_getFirstIndex(IntPtr L) {
        UIScrollList selfObj = Funcs.GetObj(L, 1) as UIScrollList;
        if (selfObj == null) { LuaStatic.traceback(L, "nullobj call"); LuaDLL.lua_error(L); return 1; }
        int index = selfObj.getFirstIndex();
        // Converts the list's 0-based first index to Lua's 1-based numbering.
        LuaDLL.lua_pushinteger(L, index + 1);
        return 1;
    }

    [MonoPInvokeCallback(typeof(lua_CFunction))]
    public static int ScrollList_setFirstIndex(IntPtr L) {
        UIScrollList selfObj = Funcs.GetObj(L, 1) as UIScrollList;
        if (selfObj == null) { LuaStatic.traceback(L, "nullobj call"); LuaDLL.lua_error(L); return 1; }
        int index = LuaDLL.lua_tointeger(L, 2);
        // Indices below 1 are ignored; Lua 1 maps to list index 0.
        if (index <= 0) { return 0; }
        selfObj.setFirstIndex(index - 1);
        return 0;
    }

    [MonoPInvokeCallback(typeof(lua_CFunction))]
    public static int ScrollList_clear(IntPtr L) {
        UIScrollList selfObj = Funcs.GetObj(L, 1) as UIScrollList;
        if (selfObj == null) { LuaStatic.traceback(L, "nullobj call"); LuaDLL.lua_error(L); return 1; }
        // Clearing is the same as setting the count to zero.
        selfObj.setCount(0);
        return 0;
    }

    [MonoPInvokeCallback(typeof(lua_CFunction))]
    public static int ScrollList_forceUpdate(IntPtr L) {
        UIScrollList selfObj = Funcs.GetObj(L, 1) as UIScrollList;
        if (selfObj == null) { LuaStatic.traceback(L, "nullobj call"); LuaDLL.lua_error(L); return 1; }
        selfObj.forceUpdate();
        return 0;
    }

    [MonoPInvokeCallback(typeof(lua_CFunction))]
    public static int ScrollList_forceMoved(IntPtr L) {
        UIScrollList selfObj = Funcs.GetObj(L, 1) as UIScrollList;
        if (selfObj == null) { LuaStatic.traceback(L, "nullobj call"); LuaDLL.lua_error(L); return 1; }
        selfObj.forceMoved();
        return 0;
    }

    [MonoPInvokeCallback(typeof(lua_CFunction))]
    public static int ScrollList_scrollToBegin(IntPtr L) {
        UIScrollList selfObj = Funcs.GetObj(L, 1) as UIScrollList;
        if (selfObj == null) { LuaStatic.traceback(L, "nullobj call"); LuaDLL.lua_error(L); return 1; }
        selfObj.scrollToBegin();
        return 0;
    }

    [MonoPInvokeCallback(typeof(lua_CFunction))]
    public static int ScrollList_scrollToEnd(IntPtr L) {
        UIScrollList selfObj = Funcs.GetObj(L, 1) as UIScrollList;
        if (selfObj == null) { LuaStatic.traceback(L, "nullobj call"); LuaDLL.lua_error(L); return 1; }
        selfObj.scrollToEnd();
        return 0;
    }

    /// <summary>
    /// Must run on a Lua state before any script calls the ScrollList_* globals. Each pair pushes
    /// the C function and then stores it under its name in the globals table; lua_setfield pops it,
    /// so the stack ends balanced.
    /// </summary>
    public static void Register(IntPtr L) {
        LuaStringToTypeMapper.Instance.AddClassType(typeof(GUIScrollList));
        LuaDLL.lua_pushcfunction(L, ScrollList_setCount);
        LuaDLL.lua_setfield(L, LuaIndexes.LUA_GLOBALSINDEX, "ScrollList_setCount");
        LuaDLL.lua_pushcfunction(L, ScrollList_setUpdateFunc);
        LuaDLL.lua_setfield(L, LuaIndexes.LUA_GLOBALSINDEX, "ScrollList_setUpdateFunc");
        LuaDLL.lua_pushcfunction(L, ScrollList_getItem);
        LuaDLL.lua_setfield(L, LuaIndexes.LUA_GLOBALSINDEX, "ScrollList_getItem");
        LuaDLL.lua_pushcfunction(L, ScrollList_getFirstIndex);
        LuaDLL.lua_setfield(L, LuaIndexes.LUA_GLOBALSINDEX, "ScrollList_getFirstIndex");
        LuaDLL.lua_pushcfunction(L, ScrollList_setFirstIndex);
        LuaDLL.lua_setfield(L, LuaIndexes.LUA_GLOBALSINDEX, "ScrollList_setFirstIndex");
        LuaDLL.lua_pushcfunction(L, ScrollList_clear);
        LuaDLL.lua_setfield(L, LuaIndexes.LUA_GLOBALSINDEX, "ScrollList_clear");
        LuaDLL.lua_pushcfunction(L, ScrollList_forceUpdate);
        LuaDLL.lua_setfield(L, LuaIndexes.LUA_GLOBALSINDEX, "ScrollList_forceUpdate");
        LuaDLL.lua_pushcfunction(L, ScrollList_forceMoved);
        LuaDLL.lua_setfield(L, LuaIndexes.LUA_GLOBALSINDEX, "ScrollList_forceMoved");
        LuaDLL.lua_pushcfunction(L, ScrollList_scrollToBegin);
        LuaDLL.lua_setfield(L, LuaIndexes.LUA_GLOBALSINDEX, "ScrollList_scrollToBegin");
        LuaDLL.lua_pushcfunction(L, ScrollList_scrollToEnd);
        LuaDLL.lua_setfield(L, LuaIndexes.LUA_GLOBALSINDEX, "ScrollList_scrollToEnd");
    }

    void _onClick(GameObject go) {

    }

    void _onPress(GameObject go, bool state) {

    }

    void _onDoubleClick(GameObject go) {
    }

}
