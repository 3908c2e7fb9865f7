/*
 * Holds the fee figures a fund transfer application returns, alongside the inherited return code
 * and message. The four fee fields start as string.Empty, and their properties return the text
 * unconverted. ToString writes RETCODE, MESSAGE, IF, SF and TTF as tags.
 */
using System.Linq;
using System.Text;
using CommunicateInterface.Zenvovel.VO.XmlVO;

namespace IssueProtocol.Zenvovel.VO.IssueResultVO.IssueOperateResultVO
{
    /// <summary>
    /// 资金划转申请结果集类。
    /// </summary>
    public class IssueTransferFundApplyResultVO : ResultVO
    {
        #region 变量
        /// <summary>
        /// Fees stay as text, so a value like "3.50" keeps its exact digits, and callers do any
        /// numeric conversion themselves.
        /// </summary>
        private string IF = string.Empty;
        private string SF = string.Empty;
        private string TTF = string.Empty;
        private string TF = string.Empty;
        #endregion

        #region 属性
        /// <summary>
        /// 结算手续费
        /// </summary>
        public string TransferFee
        {
            get { return TF; }
        }

        /// <summary>
        /// 保险费
        /// </summary>
        public string InsuranceFee
        {
            get { return IF; }
        }

        /// <summary>
        /// 仓储费
        /// </summary>
        public string StorageFee
        {
            get { return SF; }
        }

        /// <summary>
        /// 托管费
        /// </summary>
        public string TrusteeFee
        {
            get { return TTF; }
        }

        #endregion

        #region 重写父类函数
        /// <summary>
        /// 结果集ToString函数。
        /// </summary>
        /// <returns></returns>
        public override string ToString()
        {
            StringBuilder sb = new StringBuilder();
            // Return code and message come first, then the fee tags in the order IF, SF, TTF.
            sb.Append("<RETCODE>" + RETCODE + "</RETCODE>");
            sb.Append("<MESSAGE>" + MESSAGE + "</MESSAGE>");
            sb.Append("<IF>" + IF + "</IF>");
            sb.Append("<SF>" + SF + "</SF>");
            sb.Append("<TTF>" + TTF + "</TTF>");
            return sb.ToString();
        }
        #endregion
    }
}
