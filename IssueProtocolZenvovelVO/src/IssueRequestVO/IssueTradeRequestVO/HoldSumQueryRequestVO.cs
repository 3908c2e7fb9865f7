/*
 * Builds the request for the total holdings query from a user code, an update time, a commodity
 * code and a session id. The session id is kept as a string and exposed as a long. The overrides
 * pair the request with a HoldSumQueryResponseVO and name it hold_query. ToString writes the four
 * raw strings in a fixed tag order.
 */
using System;
using System.Text;
using CommunicateInterface.Zenvovel.VO.XmlVO;
using IssueProtocol.Zenvovel.VO.IssueResponseVO.IssueTradeResponseVO;
using UtilCommon;

namespace IssueProtocol.Zenvovel.VO.IssueRequestVO.IssueTradeRequestVO
{
    /// <summary>
    /// 合计持仓查询请求对象
    /// </summary>
    public class HoldSumQueryRequestVO : RequestVO
    {
        /// <summary>
        /// 会员代码+银行
        /// </summary>
        private String U;
        /// <summary>
        /// 数据修改时间
        /// </summary>
        private String UT;
        /// <summary>
        /// 商品代码
        /// </summary>
        private String COI;
        /// <summary>
        /// 会话ID
        /// </summary>
        private String SI;

        public override ResponseVO GetResponseVO()
        {
            return new HoldSumQueryResponseVO();
        }

        public override Boolean IsSafeCommunicateUrl()
        {
            return true;
        }

        protected override void SetProtocolName()
        {
            // The protocol name used here is hold_query, which is both the header text and the
            // name this request carries.
            protocolName = EProtocolName.hold_query.ToString();
        }

        /// <summary>
        /// 会员代码+银行
        /// </summary>
        public String UserID
        {
            get { return U; }
            set { U = value; }
        }

        /// <summary>
        /// 数据修改时间
        /// </summary>
        public String UpdateTime
        {
            // UpdateTime is kept and sent as free text; no date format is enforced.
            get { return UT; }
            set { UT = value; }
        }

        /// <summary>
        /// 商品代码
        /// </summary>
        public String CommodityID
        {
            get { return COI; }
            set { COI = value; }
        }
        /// <summary>
        /// 会话ID
        /// </summary>
        public long SessionID
        {
            // The string is parsed again on every read, so the value returned always reflects the
            // latest set.
            get { return UtilCommon.ConvertType.StrToLong(SI); }
            // Setting 42 stores "42", which is written as "<SI>42</SI>".
            set { SI = value.ToString(); }
        }

        /// <summary>
        /// 请求参数字符串主键
        /// </summary>
        /// <returns></returns>
        public override String ToString()
        {
            StringBuilder sb = new StringBuilder();
            sb.Append("##########" + protocolName + "##########\r\n");
            // Tags go U, COI, UT, SI, which is not the order of the fields. Unset fields start as
            // null and render as empty pairs, e.g. "<COI></COI>".
            sb.Append("<U>" + U + "</U>");
            sb.Append("<COI>" + COI + "</COI>");
            sb.Append("<UT>" + UT + "</UT>");
            sb.Append("<SI>" + SI + "</SI>");
            return sb.ToString();
        }
    }
}
