/*
 * Request for the issue_trust_apply protocol that carries six string fields, each starting as an
 * empty string. It names its protocol, pairs itself with IssueTrustApplyResponseVO and renders the
 * fields as tagged text in declaration order.
 */
using System.Text;
using CommunicateInterface.Zenvovel.VO.XmlVO;
using IssueProtocol.Zenvovel.VO.IssueResponseVO.IssueOperateResponseVO;

namespace IssueProtocol.Zenvovel.VO.IssueRequestVO.IssueOperateRequestVO
{
    public class IssueTrustApplyRequestVO : RequestVO
    {
        /// <summary>
        /// 交易员代码
        /// </summary>
        private string U = string.Empty;
        public string UserID
        {
            get { return U; }
            set { U = value; }
        }

        /// <summary>
        /// 信托计划代码
        /// </summary>
        private string TPI = string.Empty;
        public string TrustPlanID
        {
            get { return TPI; }
            set { TPI = value; }
        }

        /// <summary>
        /// 仓库代码
        /// </summary>
        private string WI = string.Empty;
        public string WarehouseID
        {
            get { return WI; }
            set { WI = value; }
        }

        /// <summary>
        /// 申请数量
        /// </summary>
        private string AQ = string.Empty;
        /// <summary>
        /// The quantity is kept as text, so setting it does no numeric check, and ToString emits
        /// whatever string was given exactly as it is.
        /// </summary>
        public string ApplyQty
        {
            get { return AQ; }
            set { AQ = value; }
        }

        /// <summary>
        /// 仓单编号
        /// </summary>
        private string BI = string.Empty;
        public string BillID
        {
            get { return BI; }
            set { BI = value; }
        }

        /// <summary>
        /// 会话编号
        /// </summary>
        private string SI = string.Empty;
        public string SessionID
        {
            get { return SI; }
            set { SI = value; }
        }

        /// <summary>
        /// Each call builds a new IssueTrustApplyResponseVO, which links this request to its reply
        /// type.
        /// </summary>
        public override ResponseVO GetResponseVO()
        {
            return new IssueTrustApplyResponseVO();
        }

        /// <summary>
        /// Always true, whatever the field values are.
        /// </summary>
        public override bool IsSafeCommunicateUrl()
        {
            return true;
        }

        protected override void SetProtocolName()
        {
            // protocolName becomes issue_trust_apply, the enum member name, and ToString later
            // uses it in its header.
            this.protocolName = EProtocolName.issue_trust_apply.ToString();
        }

        public override string ToString()
        {
            StringBuilder sb = new StringBuilder();
            // Each value is wrapped in a tag named after its private field. With only ApplyQty set
            // to 10, the body reads <U></U><TPI></TPI><WI></WI><AQ>10</AQ><BI></BI><SI></SI>.
            sb.Append("##########" + protocolName + "##########\r\n");
            sb.Append("<U>" + this.U + "</U>");
            sb.Append("<TPI>" + this.TPI + "</TPI>");
            sb.Append("<WI>" + this.WI + "</WI>");
            sb.Append("<AQ>" + this.AQ + "</AQ>");
            sb.Append("<BI>" + this.BI + "</BI>");
            sb.Append("<SI>" + this.SI + "</SI>");
            return sb.ToString();
        }
    }
}
