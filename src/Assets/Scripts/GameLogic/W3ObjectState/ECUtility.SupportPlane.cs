using UnityEngine;

// 支撑面：主角脚下能站立的面（地形、建筑顶等，由射线层 supportplaneraycastmask 决定），
// 以及冲刺直线、跳跃弧线上的点能否落脚
public static partial class ECUtility
{
	// 支撑面检测射线的层，Lua 用 SetSupportPlaneRaycastMask 设置
	public static int supportplaneraycastmask = (int)ECLayerMask.Terrain;

	// 能迈上的高度：比脚下高出不超过它的面也算支撑面
	private const float SupportStepHeight = 1f;
	// 射线向下检测的最远距离
	private const float SupportRayLength = 1000f;
	// 沿直线、弧线检测的步长
	private const float SupportCheckStep = 0.5f;
	// 弧线落点与所落的面之间允许的误差
	private const float SupportLandTolerance = 0.01f;

	// worldPos 处的支撑面高度；bFound 为 false 时没有支撑面，返回 worldPos.y
	public static float GetHostSupportPlaneHeight(Vector3 worldPos, out bool bFound)
	{
		RaycastHit hit;
		Vector3 org = new Vector3(worldPos.x, worldPos.y + SupportStepHeight, worldPos.z);
		bFound = Physics.Raycast(org, -Vector3.up, out hit, SupportRayLength, supportplaneraycastmask);
		return bFound ? hit.point.y : worldPos.y;
	}

	// pos 处的支撑面高度；没有支撑面时为 defaultHeight
	public static float GetSupportPlaneHeight(Vector3 pos, float defaultHeight)
	{
		bool bFound;
		float height = GetHostSupportPlaneHeight(pos, out bFound);
		return bFound ? height : defaultHeight;
	}

	// 从 pt1 沿水平方向走向 pt2，每步落在支撑面上，且途中没有高出可迈上高度的阻挡；
	// 能走到 pt2 返回 true；ptAvail 为能走到的最远点
	public static bool CheckLinePointAvailable(Vector3 pt1, Vector3 pt2, ref Vector3 ptAvail)
	{
		Vector3 dir = pt2 - pt1;
		dir.y = 0f;
		float len = dir.magnitude;
		int steps = Mathf.CeilToInt(len / SupportCheckStep);
		float curY = pt1.y;
		ptAvail = pt1;
		for (int i = 1; i <= steps; i++)
		{
			Vector3 pt = pt1 + dir * ((float)i / steps);
			pt.y = curY;
			RaycastHit block;
			Vector3 from = new Vector3(ptAvail.x, curY + SupportStepHeight, ptAvail.z);
			if (Physics.Raycast(from, pt - ptAvail, out block, len / steps, supportplaneraycastmask))
			{
				return false;
			}
			bool bFound;
			float y = GetHostSupportPlaneHeight(pt, out bFound);
			if (!bFound)
			{
				return false;
			}
			pt.y = y;
			curY = y;
			ptAvail = pt;
		}
		return true;
	}

	// 从 pt_a 经 pt_b（弧线的控制点）落到 pt_c 的弧线：一路不撞上支撑面层的物体，且 pt_c 有支撑面
	public static bool CheckArcPointAvailable(Vector3 pt_a, Vector3 pt_b, Vector3 pt_c)
	{
		float len = Vector3.Distance(pt_a, pt_b) + Vector3.Distance(pt_b, pt_c);
		int steps = Mathf.Max(1, Mathf.CeilToInt(len / SupportCheckStep));
		Vector3 prev = pt_a;
		for (int i = 1; i <= steps; i++)
		{
			float t = (float)i / steps;
			Vector3 pt = (1 - t) * (1 - t) * pt_a + 2 * (1 - t) * t * pt_b + t * t * pt_c;
			// 落到 pt_c 所在的面上不算撞上
			float segLen = Vector3.Distance(prev, pt);
			RaycastHit hit;
			if (Physics.Raycast(prev, pt - prev, out hit, segLen, supportplaneraycastmask) && (i < steps || hit.distance < segLen - SupportLandTolerance))
			{
				return false;
			}
			prev = pt;
		}
		bool bLand;
		GetHostSupportPlaneHeight(pt_c, out bLand);
		return bLand;
	}
}
