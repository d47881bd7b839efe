// 评审版模式：EntryPoint 在游戏初始化时设置，评审版界面据此显示
public static class UIEvaluation
{
	public static bool EvaluationMode = false;
}
