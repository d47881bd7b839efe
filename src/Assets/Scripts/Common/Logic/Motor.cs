using System;
using LuaInterface;
using UnityEngine;

// Moves its object from a start point to a destination (a point, or an object that may move).
// Fly sets the move up; every frame the subclass steps it in OnMove until that returns false,
// then the Lua callback given to Fly runs once.
public class Motor : MonoBehaviour {
  public float speed;
  public float tolerance;
  // the longest the move may take, in seconds; 0 for no limit
  public float maxTime;

  Transform m_destTrans;
  Vector3 m_destPos;
  float m_flyTime;
  bool m_flying;
  int m_luaCbRef = LUAREF.LUA_NOREF;

  public void Fly(Vector3 startPos, Transform dest, float speed, float tolerance, float maxTime, int luaCbRef) {
    m_destTrans = dest;
    m_destPos = dest.position;
    Begin(startPos, speed, tolerance, maxTime, luaCbRef);
  }

  public void Fly(Vector3 startPos, Vector3 dest, float speed, float tolerance, float maxTime, int luaCbRef) {
    m_destTrans = null;
    m_destPos = dest;
    Begin(startPos, speed, tolerance, maxTime, luaCbRef);
  }

  void Begin(Vector3 startPos, float speed, float tolerance, float maxTime, int luaCbRef) {
    ReleaseCallback();
    this.speed = speed;
    this.tolerance = tolerance;
    this.maxTime = maxTime;
    m_luaCbRef = luaCbRef;
    m_flyTime = 0;
    m_flying = true;
    transform.position = startPos;
    OnParamReady();
  }

  // where the move ends now: the destination object's position while it lives, else the last one known
  public Vector3 GetDestPos() {
    if (m_destTrans != null) {
      m_destPos = m_destTrans.position;
    }
    return m_destPos;
  }

  // called once the parameters of a new move are set
  protected virtual void OnParamReady() {
  }

  // steps the move by dt seconds; returns whether it goes on
  protected virtual bool OnMove(float dt) {
    return false;
  }

  void Update() {
    if (!m_flying) {
      return;
    }
    float dt = Time.deltaTime;
    m_flyTime += dt;
    if (!OnMove(dt) || (maxTime > 0 && m_flyTime >= maxTime)) {
      m_flying = false;
      OnArrive();
    }
  }

  void OnArrive() {
    if (m_luaCbRef == LUAREF.LUA_NOREF || wLua.L == null) {
      return;
    }
    IntPtr L = wLua.L.L;
    int cbRef = m_luaCbRef;
    m_luaCbRef = LUAREF.LUA_NOREF;
    LuaDLL.lua_rawgeti(L, LuaIndexes.LUA_REGISTRYINDEX, cbRef);
    LuaDLL.luaL_unref(L, LuaIndexes.LUA_REGISTRYINDEX, cbRef);
    wLua.L.Call(0);
  }

  void ReleaseCallback() {
    if (m_luaCbRef != LUAREF.LUA_NOREF && wLua.L != null) {
      LuaDLL.luaL_unref(wLua.L.L, LuaIndexes.LUA_REGISTRYINDEX, m_luaCbRef);
    }
    m_luaCbRef = LUAREF.LUA_NOREF;
  }

  void OnDestroy() {
    ReleaseCallback();
  }
}
