/*
 * Receives the reply to the already-issued out-bill query as a result object carrying TotalCount
 * and a list of OutBillCollectionVO rows. Both properties are read-only and start as null, so
 * readers should check them before use. SetProtocolName uses outbill_query, the same name as
 * OutBillQueryRequestVO.
 */
using CommunicateInterface.Zenvovel.VO.XmlVO;

namespace BillProtocol.Zenvovel.VO.BillResponseVO
{
    /// <summary>
    /// 已出库仓单查询 应答VO
    /// </summary>
    public class OutBillQueryResponseVO : ResponseVO
    {
        #region 属性
        private Zenvovel.VO.BillResultVO.OutBillQueryResultVO RESULT = null;
        private Zenvovel.VO.BillResultListVO.OutBillQueryResultListVO RESULTLIST = null;

        /// <summary>
        /// 已出库仓单查询 结果VO
        /// </summary>
        public Zenvovel.VO.BillResultVO.OutBillQueryResultVO Result
        {
            get { return RESULT; }
        }

        /// <summary>
        /// 已出库仓单查询 结果VO集
        /// </summary>
        public Zenvovel.VO.BillResultListVO.OutBillQueryResultListVO ResultList
        {
            get { return RESULTLIST; }
        }
        #endregion 属性

        /// <summary>
        /// 设置协议名(基类虚方法实现)
        /// </summary>
        protected override void SetProtocolName()
        {
            protocolName = EProtocolName.outbill_query.ToString();
        }
    }
}
