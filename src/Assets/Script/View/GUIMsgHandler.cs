using System;
using System.Collections.Generic;
using UnityEngine;
using LuaInterface;

/**
 * GUIMsgHandler: passes the UI messages of the objects it touches to Lua.
 * SetMsgTable(msgTable, eventTable): msgTable holds the handlers by message name; each is called
 *   as msgTable[name](eventTable, go, arg) (arg left out when the message has none).
 * Touch(go): go's messages (OnClick, OnPress...) come here, through its GUITouch.
 * UnTouch(go): they stop; UnTouch(nil) stops those of every object it touched.
 * OnNotify is UICamera's hook for every message it sends.
 */
public class GUIMsgHandler : MonoBehaviour {
    private const int LUA_NOREF = -2;

    private int mMsgTableRef = LUA_NOREF;
    private int mEventTableRef = LUA_NOREF;
    private List<GameObject> mTouched = new List<GameObject>();

    public void SetMsgTable(int msgTableRef, int eventTableRef) {
        Unref();
        mMsgTableRef = msgTableRef;
        mEventTableRef = eventTableRef;
    }

    public void Touch(GameObject go) {
        GUITouch touch = go.GetComponent<GUITouch>();
        if (touch == null) {
            touch = go.AddComponent<GUITouch>();
        }
        touch.msgHandler = this;
        if (!mTouched.Contains(go)) {
            mTouched.Add(go);
        }
    }

    public void UnTouch(GameObject go) {
        foreach (GameObject touched in mTouched.ToArray()) {
            if (go != null && touched != go) {
                continue;
            }
            GUITouch touch = touched != null ? touched.GetComponent<GUITouch>() : null;
            if (touch != null && touch.msgHandler == this) {
                touch.msgHandler = null;
            }
            mTouched.Remove(touched);
        }
    }

    public static void OnNotify(GameObject go, string funcName, object obj) {
        GUITouch touch = go.GetComponent<GUITouch>();
        if (touch != null && touch.msgHandler != null) {
            touch.msgHandler.CallMsg(go, funcName, obj);
        }
    }

    void CallMsg(GameObject go, string funcName, object obj) {
        if (wLua.L == null || mMsgTableRef == LUA_NOREF) {
            return;
        }
        IntPtr L = wLua.L.L;
        int top = LuaDLL.lua_gettop(L);
        LuaDLL.lua_rawgeti(L, LuaIndexes.LUA_REGISTRYINDEX, mMsgTableRef);
        LuaDLL.lua_getfield(L, -1, funcName);
        if (LuaDLL.lua_isfunction(L, -1)) {
            LuaDLL.lua_rawgeti(L, LuaIndexes.LUA_REGISTRYINDEX, mEventTableRef);
            LuaStatic.AddGameObject2Lua(L, go);
            wLua.L.Call(2 + PushArg(L, obj));
        }
        LuaDLL.lua_settop(L, top);
    }

    // The message's argument as Lua sees it: a boolean, number, string, vector or object.
    static int PushArg(IntPtr L, object obj) {
        if (obj == null) {
            return 0;
        }
        if (obj is bool) {
            LuaDLL.lua_pushboolean(L, (bool)obj);
        } else if (obj is Vector2) {
            LuaStatic.WriteVector2ToLua(L, (Vector2)obj);
        } else if (obj is string) {
            LuaDLL.lua_pushstring(L, (string)obj);
        } else if (obj is IConvertible) {
            LuaDLL.lua_pushnumber(L, Convert.ToDouble(obj));
        } else {
            LuaStatic.AddGameObject2Lua(L, obj);
        }
        return 1;
    }

    void Unref() {
        if (wLua.L == null) {
            return;
        }
        if (mMsgTableRef != LUA_NOREF) {
            LuaDLL.luaL_unref(wLua.L.L, LuaIndexes.LUA_REGISTRYINDEX, mMsgTableRef);
        }
        if (mEventTableRef != LUA_NOREF) {
            LuaDLL.luaL_unref(wLua.L.L, LuaIndexes.LUA_REGISTRYINDEX, mEventTableRef);
        }
    }

    void OnDestroy() {
        UnTouch(null);
        Unref();
        mMsgTableRef = mEventTableRef = LUA_NOREF;
    }
}
