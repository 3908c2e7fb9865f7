/*
 * Holds the reply to the transfer-detail query: a result carrying a return code and message, and a
 * list of transfer records typed as TransferFundsflowQueryResultListVO. It reports the same
 * protocol name as its request, transfer_fundsdetail_query.
 */
using CommunicateInterface.Zenvovel.VO.XmlVO;
using System.Xml.Serialization;
using BankProtocol.Zenvovel.VO.BankResultListVO;
using BankProtocol.Zenvovel.VO.BankResultVO;

namespace BankProtocol.Zenvovel.VO.BankResponseVO
{
    /// <summary>
    /// 银行转账内容查询响应VO
    /// </summary>
    [XmlRoot("root")]
    public class TransferFundsDetailQueryResponseVO : ResponseVO
    {
        #region 属性

        private TransferFundsDetailQueryResultVO RESULT;
        /// <summary>
        /// 返回VO
        /// </summary>
        public TransferFundsDetailQueryResultVO Result
        {
            // Result and ResultList have no setters, so outside code can only read the private
            // fields.
            get { return RESULT; }
        }

        private TransferFundsflowQueryResultListVO RESULTLIST;
        /// <summary>
        /// 转账记录列表
        /// </summary>
        public TransferFundsflowQueryResultListVO ResultList
        {
            get { return RESULTLIST; }
        }

        #endregion
        #region 类方法

        protected override void SetProtocolName()
        {
            protocolName = EProtocolName.transfer_fundsdetail_query.ToString();
        }
        #endregion
    }
}
