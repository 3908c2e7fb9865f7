/*
 * Receives the reply to the out-bill application query. Result carries the return code and the
 * total count, and ResultList carries the rows as ApplyOutBillCollectionVO items. Both properties
 * are read-only and start as null. ApplyOutBillQueryService reads Result.RetCode,
 * Result.TotalCount and ResultList.ApplyOutBillInfoList from it.
 */
using CommunicateInterface.Zenvovel.VO.XmlVO;

namespace BillProtocol.Zenvovel.VO.BillResponseVO
{
    /// <summary>
    /// 出库申请查询 应答VO
    /// </summary>
    public class ApplyOutBillQueryResponseVO : ResponseVO
    {
        #region 属性
        private Zenvovel.VO.BillResultVO.ApplyOutBillQueryResultVO RESULT = null;
        private Zenvovel.VO.BillResultListVO.ApplyOutBillQueryResultListVO RESULTLIST = null;

        /// <summary>
        /// 出库申请查询 结果VO
        /// </summary>
        public Zenvovel.VO.BillResultVO.ApplyOutBillQueryResultVO Result
        {
            get { return RESULT; }
        }

        /// <summary>
        /// 出库申请查询 结果VO集
        /// </summary>
        public Zenvovel.VO.BillResultListVO.ApplyOutBillQueryResultListVO ResultList
        {
            get { return RESULTLIST; }
        }
        #endregion 属性

        /// <summary>
        /// 设置协议名(基类虚方法实现)
        /// </summary>
        protected override void SetProtocolName()
        {
            protocolName = EProtocolName.applyout_bill_query.ToString();
        }
    }
}
