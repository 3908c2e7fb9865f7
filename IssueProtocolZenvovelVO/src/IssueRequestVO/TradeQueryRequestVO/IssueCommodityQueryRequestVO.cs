/*
 * Request holding a firm ID, a commodity ID and a TopNum count as text, paired with
 * IssueCommodityQueryVO and the issue_commodity_query protocol name.
 */
using System.Text;
using CommunicateInterface.Zenvovel.VO.XmlVO;
using IssueProtocol.Zenvovel.VO.IssueResponseVO.IssueTradeResponseVO;

namespace IssueProtocol.Zenvovel.VO.IssueRequestVO.TradeQueryRequestVO
{
    /// <summary>
    /// 委托结算表查询数据请求VO
    /// </summary>
    public class IssueCommodityQueryRequestVO : RequestVO
    {
        /// <summary>
        ///交易商代码
        /// </summary>
        private string F;
        /// <summary>
        /// F, COI and TN have no initializer, so they start null; string concatenation turns null
        /// into empty text, so ToString still yields &lt;F&gt;&lt;/F&gt; for an unset firm.
        /// </summary>
        public string FirmID
        {
            get { return F; }
            set { F = value; }
        }

        /// <summary>
        ///商品代码
        /// </summary>
        private string COI;
        public string CommodityID
        {
            get { return COI; }
            set { COI = value; }
        }

        /// <summary>
        /// 前几条
        /// </summary>
        private string TN;
        /// <summary>
        /// The count is stored and rendered as given, with no parsing.
        /// </summary>
        public string TopNum
        {
            get { return TN; }
            set { TN = value; }
        }

        public override ResponseVO GetResponseVO()
        {
            return new IssueCommodityQueryVO();
        }

        public override bool IsSafeCommunicateUrl()
        {
            return true;
        }

        protected override void SetProtocolName()
        {
            protocolName = EProtocolName.issue_commodity_query.ToString();
        }

        /// <summary>
        /// Emits the header, then F, COI and TN in declaration order.
        /// </summary>
        public override string ToString()
        {
            StringBuilder strReturn = new StringBuilder();
            strReturn.Append("##########" + protocolName + "##########\r\n");
            strReturn.Append("<F>" + F + "</F>");
            strReturn.Append("<COI>" + COI + "</COI>");
            strReturn.Append("<TN>" + TN + "</TN>");
            return strReturn.ToString();
        }

    }
}
