namespace QuoteProtocol.Zenvovel.VO.QuoteResultListVO
{
    /// <summary>
    /// 成交消息（TradeMessageListVO.TDS 的一项）；代码中没有读取它的字段
    /// </summary>
    public class TradeMessageInfoVO
    {
    }
}
