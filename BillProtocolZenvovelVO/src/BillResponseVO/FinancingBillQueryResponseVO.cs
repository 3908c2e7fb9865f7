/*
 * Receives the reply to the financing-bill query as a result object carrying TotalCount and a list
 * of FinancingBillCollectionVO rows. Both properties are read-only and start as null, so readers
 * should check them before use. The row type declares no members of its own. SetProtocolName uses
 * the financing_bill_query name.
 */
using CommunicateInterface.Zenvovel.VO.XmlVO;

namespace BillProtocol.Zenvovel.VO.BillResponseVO
{
    /// <summary>
    /// 融资仓单查询 应答VO
    /// </summary>
    public class FinancingBillQueryResponseVO : ResponseVO
    {
        #region 属性
        private Zenvovel.VO.BillResultVO.FinancingBillQueryResultVO RESULT = null;
        private Zenvovel.VO.BillResultListVO.FinancingBillQueryResultListVO RESULTLIST = null;

        /// <summary>
        /// 融资仓单查询 结果VO
        /// </summary>
        public Zenvovel.VO.BillResultVO.FinancingBillQueryResultVO Result
        {
            get { return RESULT; }
        }

        /// <summary>
        /// 融资仓单查询 结果VO集
        /// </summary>
        public Zenvovel.VO.BillResultListVO.FinancingBillQueryResultListVO ResultList
        {
            get { return RESULTLIST; }
        }
        #endregion 属性

        /// <summary>
        /// 设置协议名(基类虚方法实现)
        /// </summary>
        protected override void SetProtocolName()
        {
            protocolName = EProtocolName.financing_bill_query.ToString();
        }
    }
}
