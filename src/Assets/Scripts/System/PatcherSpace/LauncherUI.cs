using UnityEngine;

/// <summary>
/// uint sizes cap at 4294967295, so totals beyond 4 GiB cannot fit.
/// </summary>
public struct MemInfo
{
    /// <summary>
    /// 总分配内存
    /// </summary>
    public uint totalAllocSize;
    
    /// <summary>
    /// 预留内存
    /// </summary>
    public uint reservedSize;
    
    /// <summary>
    /// 总未分配内存
    /// </summary>
    public uint totalUnusedSize;
    
    /// <summary>
    /// 打点标记
    /// </summary>
    public string tag;
}
