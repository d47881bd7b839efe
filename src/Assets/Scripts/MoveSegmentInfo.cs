// 飘字的一段运动：持续时间（秒）内的重力、缩放速度和透明度变化速度
public class MoveSegmentInfo
{
	public float duration;
	public float gravity;
	public float scaleSpd;
	public float alphaSpd;
}
