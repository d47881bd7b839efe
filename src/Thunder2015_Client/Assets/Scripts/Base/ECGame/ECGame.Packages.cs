//额外资源包：都打开在游戏自身资源包之上的同一层，可以一起关闭（GameUtil.OpenExtraPackage / ClearExtraPackageLayer）
public partial class ECGame
{
    private const int EXTRA_PACKAGE_LAYER = 1;

    public int GetExtraPackageLayerIndex()
    {
        return EXTRA_PACKAGE_LAYER;
    }
}
