using System;
using UnityEngine;
using LuaInterface;

/**
 * AnimEvent: passes the animation events of its object's clips to Lua.
 * SetMsgTable(msgTable, eventTable): as GUIMsgHandler's; a clip event whose function is
 *   OnAnimEvent is handed on as msgTable.OnAnimEvent(eventTable, go, animationEvent).
 */
public class AnimEvent : MonoBehaviour {
    private const int LUA_NOREF = -2;

    private int mMsgTableRef = LUA_NOREF;
    private int mEventTableRef = LUA_NOREF;

    public void SetMsgTable(int msgTableRef, int eventTableRef) {
        Unref();
        mMsgTableRef = msgTableRef;
        mEventTableRef = eventTableRef;
    }

    // the function the clips' events name
    void OnAnimEvent(AnimationEvent evt) {
        if (wLua.L == null || mMsgTableRef == LUA_NOREF) {
            return;
        }
        IntPtr L = wLua.L.L;
        int top = LuaDLL.lua_gettop(L);
        LuaDLL.lua_rawgeti(L, LuaIndexes.LUA_REGISTRYINDEX, mMsgTableRef);
        LuaDLL.lua_getfield(L, -1, "OnAnimEvent");
        if (LuaDLL.lua_isfunction(L, -1)) {
            LuaDLL.lua_rawgeti(L, LuaIndexes.LUA_REGISTRYINDEX, mEventTableRef);
            LuaStatic.AddGameObject2Lua(L, gameObject);
            LuaStatic.AddGameObject2Lua(L, evt);
            wLua.L.Call(3);
        }
        LuaDLL.lua_settop(L, top);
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
        Unref();
        mMsgTableRef = mEventTableRef = LUA_NOREF;
    }
}
