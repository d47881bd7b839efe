using UnityEngine;

public static partial class ECUtility
{
	// pos 处的支撑面高度；没有支撑面时为 defaultHeight
	public static float GetSupportPlaneHeight(Vector3 pos, float defaultHeight)
	{
		bool bFound;
		float height = GetHostSupportPlaneHeight(pos, out bFound);
		return bFound ? height : defaultHeight;
	}
}
