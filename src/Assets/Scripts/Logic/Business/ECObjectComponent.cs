using UnityEngine;

/// <summary>
/// 游戏对象组件，角色行为（ECBehavior）作用的对象
/// </summary>
public partial class ECObjectComponent : MonoBehaviour
{
}
