/*
 * Receives the reply to the delivery-bill query as a result object carrying TotalCount and a list
 * of DeliveryBillCollectionVO rows. Both properties are read-only and start as null, so readers
 * should check them before use. The row type declares no members of its own. SetProtocolName uses
 * the delivery_bill_query name.
 */
using CommunicateInterface.Zenvovel.VO.XmlVO;

namespace BillProtocol.Zenvovel.VO.BillResponseVO
{
    /// <summary>
    /// 交收仓单查询 应答VO
    /// </summary>
    public class DeliveryBillQueryResponseVO : ResponseVO
    {
        #region 属性
        private Zenvovel.VO.BillResultVO.DeliveryBillQueryResultVO RESULT = null;
        private Zenvovel.VO.BillResultListVO.DeliveryBillQueryResultListVO RESULTLIST = null;

        /// <summary>
        /// 交收仓单查询 结果VO
        /// </summary>
        public Zenvovel.VO.BillResultVO.DeliveryBillQueryResultVO Result
        {
            get { return RESULT; }
        }

        /// <summary>
        /// 交收仓单查询 结果VO集
        /// </summary>
        public Zenvovel.VO.BillResultListVO.DeliveryBillQueryResultListVO ResultList
        {
            get { return RESULTLIST; }
        }
        #endregion 属性

        /// <summary>
        /// 设置协议名(基类虚方法实现)
        /// </summary>
        protected override void SetProtocolName()
        {
            protocolName = EProtocolName.delivery_bill_query.ToString();
        }
    }
}
