/*
 * Wraps the result of a trust purchase max-quantity query under the trust_purchase_maxqty_query
 * protocol name. The result object is exposed read-only, and this class never assigns it. ToString
 * prints the protocol header followed by the result's own text, or the literal RESULT为null when no
 * result is present.
 */
using System.Linq;
using System.Text;
using CommunicateInterface.Zenvovel.VO.XmlVO;
using IssueProtocol.Zenvovel.VO.IssueRequestVO.IssueOperateRequestVO;
using IssueProtocol.Zenvovel.VO.IssueResultVO.IssueOperateResultVO;

namespace IssueProtocol.Zenvovel.VO.IssueResponseVO.IssueOperateResponseVO
{
    public class IssuePurchaseMaxqtyQueryResponseVO : ResponseVO
    {
        private IssuePurchaseMaxqtyQueryResultVO RESULT;

        public IssuePurchaseMaxqtyQueryResultVO Result
        {
            get { return RESULT; }
        }

        /// <summary>
        /// 响应协议ToString函数。
        /// </summary>
        /// <returns></returns>
        public override string ToString()
        {
            StringBuilder sb = new StringBuilder();
            sb.Append("##########" + protocolName + "##########\r\n");
            //响应协议结果集
            if (RESULT != null)
            {
                sb.Append(RESULT.ToString());
            }
            else
            {
                // A marker is printed instead of throwing, so a response whose result is missing
                // can still be rendered.
                sb.Append("RESULT为null");
            }

            return sb.ToString();
        }

        protected override void SetProtocolName()
        {
            protocolName = EProtocolName.trust_purchase_maxqty_query.ToString();
        }
    }
}
