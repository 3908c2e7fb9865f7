/*
 * Member status codes with single-letter names, numbered zero through four.
 */
namespace ReactService.Enum
{
    /// <summary>
    /// 会员状态
    /// </summary>
    public enum EMemberStatus
    {
        U = 0,
        N = 1,
        F = 2,
        D = 3,
        C = 4
    }
}
