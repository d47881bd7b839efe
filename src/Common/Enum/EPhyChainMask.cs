/// <summary>
/// 物理链的类型，可组合
/// </summary>
[System.Flags]
public enum EPhyChainMask
{
    RagdollJoint = 1 << 0, //布娃娃关节
    SpringBone = 1 << 1,   //弹簧骨骼
}
