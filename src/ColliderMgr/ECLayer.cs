/*
 * Layer numbers and their bit masks; each mask is 1 shifted left by the layer number, so Water at
 * 4 gives 16 and NPC at 11 gives 2048.
 */
using UnityEngine;

public enum ECLayer
{
    Default = 0,
	TransparentFX = 1,
	IgnoreRaycast = 2,
	Water = 4,
	UI = 5,
	Terrain = 8,
	Building = 9,
	Player = 10,
	NPC = 11,
	UI_Camera = 12,
	Matter = 13,	//碰撞体
}
public enum ECLayerMask
{
    Default = 1,
    TransparentFX = 2,
    IgnoreRaycast = 4,
    Water = 16,
    UI = 32,
    Terrain = 256,
    Building = 512,
    Player = 1024,
    NPC = 2048,
    UI_Camera = 4096,
}
