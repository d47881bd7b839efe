using System;

[Flags]
public enum GP_MOVE_FLAG
{
	GP_MOVE_NONE		= 0x00000000, // 无

	// 基本操作标志, 一个包中只允许出现一个基本操作标志
	GP_MOVE_WALK		= 0x00000001, // 走动
	GP_MOVE_STOP		= 0x00000002, // 仅停止不改变位置

	// 修饰标志, 必须与某个基本操作一起使用
	GP_MOVE_POS_NOTIFY	= 0x00000004, // 由于服务器指定位置， 需要通知客户端

	GP_MOVE_QINGGONG	= 0x00000008, // 轻功
	GP_MOVE_SWIM		= 0x00000010, // 游泳

	// 内部使用位, 发送者不需要设置
	GP_MOVE_SEND_SELF	= 0x00008000, // 需要发送通知给玩家自己(每个服务节点可能不同)
};
