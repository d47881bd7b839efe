/// <summary>
/// Return codes a protocol handler reports, from forced failure at 0 through success at 1 to
/// deferred handling at 2 to 4.
/// </summary>
public enum NETPRTC_PROC_RET
{
    NETPROCRET_FAIL = 0,					//处理失败，将强制断开
    NETPROCRET_SUCC = 1,					//处理成功，继续解析并处理
    NETPROCRET_POSTPONE_LOGIC = 2,			//处理时出现错误，推迟执行后续逻辑
    NETPROCRET_FINISH_NOTREMOVE = 3,		//完成处理，但已保留，之中一些协议逻辑需要处理
    NETPROCRET_DELAY_SYNCSERVER = 4,		//由于正在同步处理，推迟执行，必要时可以切到同步线程
};
