/*
 * Trade order type codes: ShiJiaDan is one, XianJiaDan is two.
 */
namespace ReactService.Enum
{
    /// <summary>
    /// 交易类型
    /// </summary>
    public enum ETradeType
    {
        ShiJiaDan = 1,
        XianJiaDan = 2
    }
}
