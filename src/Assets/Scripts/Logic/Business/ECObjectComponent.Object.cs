using System.Collections.Generic;
using UnityEngine;
using LuaInterface;

/// <summary>
/// 游戏对象组件：对应的Lua对象（注册表引用）、对象上的定时器、行为和区域
/// </summary>
public partial class ECObjectComponent
{
    /// <summary>
    /// 对象周围的一块矩形区域：中心在对象位置按比例偏移，range为半宽
    /// </summary>
    struct Region
    {
        public int type;
        public float xScale;
        public float zScale;
        public float rangeX;
        public float rangeZ;
    }

    int m_luaObjRef = LUAREF.LUA_NOREF;
    bool m_bRegisterToCoordMgr = false;
    ECTimerList m_TimerList = null;
    ECBehavior[] m_Behaviors = new ECBehavior[(int)BehaviorType.NumType];
    List<Region> m_Regions = new List<Region>();

    /// <summary>
    /// 记下Lua对象的引用；autoEnable时组件立即启用，否则等Lua启用
    /// </summary>
    public void InitObjRef(int luaObjRef, bool bRegisterToCoordMgr, bool autoEnable)
    {
        UnrefObj();
        m_luaObjRef = luaObjRef;
        m_bRegisterToCoordMgr = bRegisterToCoordMgr;
        enabled = autoEnable;
    }

    public int AddTimer(float interval, bool bOnce, int callbackRef, int paramRef)
    {
        if (m_TimerList == null)
        {
            m_TimerList = new ECTimerList();
            ECTimerList.RegisterTimerList(m_TimerList, gameObject);
        }
        return m_TimerList.AddTimer(interval, bOnce, callbackRef, paramRef);
    }

    public void RemoveTimer(int handle)
    {
        if (m_TimerList != null)
            m_TimerList.RemoveTimer(handle);
    }

    public void ResetTimer(int handle)
    {
        if (m_TimerList != null)
            m_TimerList.ResetTimer(handle);
    }

    /// <summary>
    /// 加上行为：已有的同类行为以Replace结束；之后每帧Tick，Tick完成时以Success结束
    /// </summary>
    public void AddBehavior(ECBehavior beh)
    {
        RemoveBehavior(beh.Type, BehaviorFinishState.Replace);
        beh.ECObj = this;
        m_Behaviors[(int)beh.Type] = beh;
    }

    /// <summary>
    /// 移除该类型的行为，以finishState通知其结束回调，行为回到缓存
    /// </summary>
    public void RemoveBehavior(BehaviorType type, BehaviorFinishState finishState)
    {
        if (type <= BehaviorType.Invalid || type >= BehaviorType.NumType)
            return;
        ECBehavior beh = m_Behaviors[(int)type];
        if (beh == null)
            return;
        m_Behaviors[(int)type] = null;
        beh.IsValid = false;
        beh.OnRemoved(finishState == BehaviorFinishState.Replace);
        if (beh.OnFinish != null)
            beh.OnFinish(finishState);
        ECBehaviorCache.Instance.CacheBehavior(beh);
    }

    public void AddRegion(int regionType, float xScale, float zScale, float rangeX, float rangeZ)
    {
        Region region = new Region();
        region.type = regionType;
        region.xScale = xScale;
        region.zScale = zScale;
        region.rangeX = rangeX;
        region.rangeZ = rangeZ;
        m_Regions.Add(region);
    }

    public void ClearRegions()
    {
        m_Regions.Clear();
    }

    void Update()
    {
        if (m_TimerList != null)
            m_TimerList.Tick();
        for (int i = 0; i < m_Behaviors.Length; ++i)
        {
            ECBehavior beh = m_Behaviors[i];
            if (beh != null && beh.Tick(Time.deltaTime) && m_Behaviors[i] == beh)
                RemoveBehavior(beh.Type, BehaviorFinishState.Success);
        }
    }

    void OnDestroy()
    {
        for (int i = 0; i < m_Behaviors.Length; ++i)
        {
            if (m_Behaviors[i] != null)
                RemoveBehavior(m_Behaviors[i].Type, BehaviorFinishState.Clear);
        }
        if (m_TimerList != null)
            m_TimerList.RemoveAll();
        UnrefObj();
    }

    void UnrefObj()
    {
        if (m_luaObjRef != LUAREF.LUA_NOREF && wLua.L != null)
            LuaDLL.luaL_unref(wLua.L.L, LuaIndexes.LUA_REGISTRYINDEX, m_luaObjRef);
        m_luaObjRef = LUAREF.LUA_NOREF;
    }
}
