using UnityEngine;

//点击与拖动的开关：由 Lua 设置（GameUtil.SetCanClickNPC / SetCanDragObject / SetDragObject）
public partial class ECGame
{
    //能否点选 NPC
    public bool canClickNpc = true;

    //能否拖动物体
    public bool canDragObject = false;

    //正在拖动的物体，没有时为 null
    public GameObject dragObject = null;
}
