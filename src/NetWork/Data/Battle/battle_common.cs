/*
 * Defines a timeout record and the kinds of request a timeout can apply to.
 */
using System;


/// <summary>
/// 过时时间结构
/// </summary>
public struct OVERTIME
{
    /// <summary>
    /// A default OVERTIME has Check false, Type OT_Invalid (0) and both times at zero.
    /// </summary>
    public bool Check;
    public e_OT Type;
    public float TTL;
    public float LifeTime;
}

/// <summary>
/// 过时类型
/// </summary>
public enum e_OT
{
    OT_Invalid = 0,
    OT_Challenge,
    OT_RoleList,
    OT_SelectRole,
    OT_SelfDefInfo,
    OT_EnterGame,
    OT_Lag,
    OT_LagOffLine,
    OT_SelfAllData,
    OT_GetClientData,
}
