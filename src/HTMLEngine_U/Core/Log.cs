/*
 * Log levels ordered by severity, from Debug at 0 to Error.
 */
namespace HTMLEngine {
    public enum HtLogLevel {
        Debug = 0,
        Info,
        Warning,
        Error,
    }

}
