/*
 * Holds the user ID, update time, commodity ID and session ID for a request with protocol name
 * holddetail_query, and returns a new HoldDetailResponseVO for the reply. The fields have no
 * initializer and stay null until assigned. SessionID is exposed as a long but stored as text,
 * converted on each access. ToString prints the header and the tagged fields for test output.
 */
using System.Text;

using CommunicateInterface.Zenvovel.VO.XmlVO;

namespace IssueProtocol.Zenvovel.VO.IssueRequestVO.IssueTradeRequestVO
{
    /// <summary>
    /// 持仓查询请求VO
    /// </summary>
    public class HoldDetailQueryRequestVO : RequestVO
    {
        /// <summary>
        /// 用户ID
        /// </summary>
        private string U;
        /// <summary>
        /// 更新时间
        /// </summary>
        private string UT;
        /// <summary>
        /// 商品ID
        /// </summary>
        private string COI;
        /// <summary>
        /// 会话ID
        /// </summary>
        private string SI;

        /// <summary>
        /// 得到本次请求对应的响应VO
        /// </summary>
        /// <returns>本次请求对应的《响应VO对象》</returns>
        public override ResponseVO GetResponseVO()
        {
            // The response type here is HoldDetailResponseVO, created new on every call.
            return new IssueProtocol.Zenvovel.VO.IssueResponseVO.IssueTradeResponseVO.HoldDetailResponseVO();
        }

        public override bool IsSafeCommunicateUrl()
        {
            return true;
        }

        /// <summary>
        /// 设置协议名称
        /// </summary>
        protected override void SetProtocolName()
        {
            // Sets protocolName from the enum member's identifier, holddetail_query.
            this.protocolName = EProtocolName.holddetail_query.ToString();
        }

        /// <summary>
        /// 用户ID
        /// </summary>
        public string UserID
        {
            get { return U; }
            set { this.U = value; }
        }

        /// <summary>
        /// 更新时间
        /// </summary>
        public string UpdateTime
        {
            get { return UT; }
            set { this.UT = value; }
        }

        /// <summary>
        /// 商品ID
        /// </summary>
        public string CommodityID
        {
            // Stored as given; no lookup or format check is made on the commodity ID.
            get { return COI; }
            set { this.COI = value; }
        }

        /// <summary>
        /// 会话ID
        /// </summary>
        public long SessionID
        {
            // The long is converted to and from its text form, e.g. setting 1001 stores "1001" and
            // reading it parses that text again through StrToLong.
            get { return UtilCommon.ConvertType.StrToLong( SI); }
            set { this.SI = value.ToString(); }
        }

        /// <summary>
        /// 打印测试方法
        /// </summary>
        /// <returns>请求vo包含的表单的字符串信息</returns>
        public override string ToString()
        {
            // The printout puts COI before UT, which differs from the order the fields are
            // declared; the printed order is U, COI, UT, SI.
            StringBuilder sb = new StringBuilder();
            sb.Append("##########" + this.protocolName + "##########\r\n");

            sb.Append("<U>" + U + "</U>");
            sb.Append("<COI>" + COI + "</COI>");
            sb.Append("<UT>" + UT + "</UT>");
            sb.Append("<SI>" + SI + "</SI>");

            return sb.ToString();
        }
    }
}
