/// <summary>
/// Network error codes with fixed integer values. General errors are below 21, delivery errors
/// start at 21, and login and role errors start at 31. Several numbers are skipped, so a code added
/// between existing ones must get an explicit value that is not already taken.
/// </summary>
public enum GNETErrCode
{
    ERR_SUCCESS         = 0,
    ERR_TOBECONTINUE    = 1,
    ERR_INVALID_ACCOUNT = 2,
    ERR_TIMEOUT = 4,
    ERR_INVALID_ARGUMENT = 5,
    ERR_FRIEND_SYNCHRONIZE = 6,
    ERR_SERVERNOTSUPPLY= 7,                  // 服务器不支持
    ERR_COMMUNICATION  = 8,                  // ERROR: 通    讯  错误
    ERR_ACCOUNTLOCKED  = 9,                  // ERROR: 账号被锁定
    ERR_INVALID_NONCE           = 11,        // 无效的nonce参数

    ERR_DELIVER_SEND    = 21,
    ERR_DELIVER_TIMEOUT = 22,

    ERR_LOGINFAIL       = 31,                // 登陆被拒绝
    ERR_KICKOUT         = 32,                // 被踢下线
    ERR_CREATEROLE      = 33,                // 创建角色失败
    ERR_DELETEROLE      = 34,                // 删除角色失败
    ERR_ROLELIST        = 35,                // 角色列表接收数据失败
    ERR_UNDODELROLE      = 36,                //删除的角色结束保护期无法撤销
    ERR_LINKISFULL      =39,                   // 队列过长数据丢弃   
};
