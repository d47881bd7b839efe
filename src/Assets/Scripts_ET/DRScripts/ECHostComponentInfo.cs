/// <summary>
/// 主角的组件信息：主角是否存在、是否在游泳；由Lua在主角创建、换图和入水出水时设置
/// </summary>
public static class ECHostComponentInfo
{
    private static bool s_hasHost = false;
    private static bool s_isSwim = false;

    public static bool HasHost
    {
        get { return s_hasHost; }
    }

    public static bool IsSwim
    {
        get { return s_isSwim; }
    }

    /// <summary>
    /// 重置：bValue为主角是否存在，游泳状态清掉
    /// </summary>
    public static void RestHostComponentInfo(bool bValue)
    {
        s_hasHost = bValue;
        s_isSwim = false;
    }

    public static void SetHostSwimState(bool bSwim)
    {
        s_isSwim = s_hasHost && bSwim;
    }
}
