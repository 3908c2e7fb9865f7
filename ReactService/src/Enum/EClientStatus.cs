/*
 * Client status codes: normal, trade forbidden, or unmarketable, numbered zero to two.
 */
namespace ReactService.Enum
{
    /// <summary>
    /// 客户状态
    /// </summary>
    public enum EClientStatus
    {
        Normal = 0,
        ForbiddenTrade = 1,
        Unmarketable = 2
    }
}
