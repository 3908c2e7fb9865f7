/*
 * Status bar message kinds: message, warning, error, success, or none.
 */
namespace ReactService.Enum
{
    /// <summary>
    /// 状态栏消息类型
    /// </summary>
    public enum EStatusBarType
    {
        Message = 0,
        Warning = 1,
        Error = 2,
        Success = 3,
        None = 4
    }
}
