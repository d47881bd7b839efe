// 摇一摇检测的参数：每 time_step 秒采样一次加速度，变化超过 shake_threshold 并持续 shakeTimeInSec 秒算一次摇动。
// 游戏启动时 Init 设为默认值，Lua 用 SetShakeDetectorParam 修改
public static class ShakeDetector
{
	private static float m_shakeThreshold;
	private static float m_shakeTimeInSec;
	private static float m_timeStep;

	public static void Init()
	{
		SetParam(2f, 0.5f, 0.1f);
	}

	public static void SetParam(float shake_threshold, float shakeTimeInSec, float time_step)
	{
		m_shakeThreshold = shake_threshold;
		m_shakeTimeInSec = shakeTimeInSec;
		m_timeStep = time_step;
	}
}
