using UnityEngine;
using LuaInterface;

/// <summary>
/// 动画事件组件：记下接收动画事件的Lua对象（注册表引用），组件销毁时释放
/// </summary>
public class ECAnimationEvtComponent : MonoBehaviour
{
    int m_luaObjRef = LUAREF.LUA_NOREF;

    public void InitObjRef(int luaObjRef)
    {
        m_luaObjRef = luaObjRef;
    }

    public void Unref()
    {
        if (m_luaObjRef != LUAREF.LUA_NOREF && wLua.L != null)
            LuaDLL.luaL_unref(wLua.L.L, LuaIndexes.LUA_REGISTRYINDEX, m_luaObjRef);
        m_luaObjRef = LUAREF.LUA_NOREF;
    }

    void OnDestroy()
    {
        Unref();
    }
}
