/*
 * Carries the order number that an order delivery property query is made for.
 */
using TimebargainProtocol.Zenvovel.VO.TimebargainResultCollectionVO.TimebargainDeliveryResultCollectionVO;

namespace TimebargainService.VO.TimebargainDeliveryVO
{
    /// <summary>
    /// 委托持仓属性查询条件
    /// </summary>
    public class OrderDeliveryPropQueryConditionVO
    {
        /// <summary>
        /// Starts as an empty string, so reading OrderNO before it is set gives empty rather than
        /// null.
        /// </summary>
        private string orderNO = string.Empty;

        /// <summary>
        /// 委托单号
        /// </summary>
        public string OrderNO
        {
            get { return orderNO; }
            set { orderNO = value; }
        }
    }
}
