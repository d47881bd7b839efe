using LuaInterface;

/// <summary>
/// 采样时看的计数：全局定时器、绑到lua的对象、资源缓存、特效缓存、ECObjectComponent
/// </summary>
public partial class QProfilerRecord
{
    public static int GetGlobalTimerCount()
    {
        return EntryPoint.Instance.GetGlobalTimerCount();
    }

    public static int GetGlobalLateTimerCount()
    {
        return EntryPoint.Instance.GetGlobalLateTimerCount();
    }

    /// <summary>
    /// 绑定了lua userdata的c#对象个数
    /// </summary>
    public static int GetBindUserdataCount()
    {
        return LuaStatic.objs.Count;
    }

    public static int GetCurrentResCacheCount()
    {
        return AssetUtility.ResourceManager.GetResourceCacheCount(asset => true);
    }

    public static int GetCurrentFxCacheCount()
    {
        return FxCacheMan.Instance.unusedFxCount;
    }

    public static int GetCurrentECOCCount()
    {
        return UnityEngine.Object.FindObjectsOfType<ECObjectComponent>().Length;
    }
}
