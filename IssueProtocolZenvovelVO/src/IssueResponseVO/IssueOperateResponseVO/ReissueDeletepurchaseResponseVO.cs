/*
 * Holds the reply to a reissue revocation, which carries only a result object and no row list.
 * ToString writes the banner from protocolName, which SetProtocolName sets to the
 * issue_deletepurchase name, and then the result text.
 */
using System.Text;
using CommunicateInterface.Zenvovel.VO.XmlVO;
using IssueProtocol.Zenvovel.VO.IssueResultVO.IssueOperateResultVO;

namespace IssueProtocol.Zenvovel.VO.IssueResponseVO.IssueOperateResponseVO
{
    /// <summary>
    /// 重发撤销响应VO
    /// </summary>
    public class ReissueDeletepurchaseResponseVO : ResponseVO
    {
        ReissueDeletepurchaseResultVO RESULT;

        /// <summary>
        /// 响应结果
        /// </summary>
        public ReissueDeletepurchaseResultVO Result
        {
            get { return RESULT; }
        }

        public override string ToString()
        {
            StringBuilder s = new StringBuilder();

            s.Append("##########" + protocolName + "##########\r\n");

            // A missing result does not throw; the text "RESULT为null" takes its place after the
            // banner.
            if (RESULT != null)
            {
                s.Append(RESULT.ToString());
            }
            else
            {
                s.Append("RESULT为null");
            }

            return s.ToString();
        }

		/// <summary>
		/// 装载返回协议名
		/// </summary>
		protected override void SetProtocolName()
		{
			this.protocolName = EProtocolName.issue_deletepurchase.ToString();
		}
    }
}
