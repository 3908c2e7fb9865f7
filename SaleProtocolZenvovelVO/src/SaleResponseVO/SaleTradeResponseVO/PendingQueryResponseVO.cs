/*
 * Response type for the pending order query, tied to that query by its protocol name.
 */
using CommunicateInterface.Zenvovel.VO.XmlVO;

namespace SaleProtocol.Zenvovel.VO.SaleResponseVO.SaleTradeResponseVO
{
    /// <summary>
    /// <para>委托盘详情查询Response（PendingOrderQueryRequestVO 的应答；没有调用方读取它的内容）</para>
    /// </summary>
    public class PendingQueryResponseVO : ResponseVO
    {
        protected override void SetProtocolName()
        {
            // The name is the enum member's text, "my_pending_order_query".
            protocolName = EProtocolName.my_pending_order_query.ToString();
        }
    }
}
