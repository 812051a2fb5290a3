/*
 * Values are implicit and count up from 0 in declaration order, so inserting or reordering members
 * changes the number of every later member.
 */
namespace LorsaTra
{
    /// <summary>
    /// 日志类型（KNLogsWrite 的第一个参数）
    /// </summary>
    public enum LogEnum
    {
        DEBUG,
        DebugLog,
        KN_LOG_DEBUG,
        文本日志,
        ERROR,
        Error,
        ErrorLog,
        E_Exception,
        KN_LOG_ERROR,
        异常日志,
        KN_LOG_WARNING,
        Information,
        OPERATION,
        OPRT,
        Record,
        系统记录,
    }
}
