/// <summary>
/// 计数器回调方法
/// </summary>
public delegate void CounterHandle();
