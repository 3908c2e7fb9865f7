/*
 * Order states: commissioned, transacted, cancelled, partly transacted, or partly transacted then
 * cancelled.
 */
namespace ReactService.Enum
{
    /// <summary>
    /// 委托状态
    /// </summary>
    public enum EOrderInfoState
    {
        HasCommissioned = 1,
        HasBeenTransacted = 2,
        HasCancellation = 3,
        HasPartTransacted = 4,
        HasPartTransactedCancell = 5
    }
}
