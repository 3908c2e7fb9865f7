/*
 * Request for the commodity_data_query protocol holding user, commodity and session values as
 * private strings. UserID and CommodityID pass strings through unchanged, while SessionID is
 * exposed as Int64 and converted on every access.
 */
using System;
using System.Text;
using CommunicateInterface.Zenvovel.VO.XmlVO;
using UtilCommon;
using IssueProtocol.Zenvovel.VO.IssueResponseVO.IssueTradeResponseVO;

namespace IssueProtocol.Zenvovel.VO.IssueRequestVO.IssueTradeRequestVO
{
    public class CommDataQueryRequestVO : RequestVO
    {
        /// <summary>
        /// 交易员代码
        /// </summary>
        private string U;
        public string UserID
        {
            get { return U; }
            set { U = value; }
        }

        /// <summary>
        /// 商品代码
        /// </summary>
        private string COI;
        public string CommodityID
        {
            get { return COI; }
            set { COI = value; }
        }

        /// <summary>
        /// 会话编号
        /// </summary>
        private string SI;
        /// <summary>
        /// Setting 42 stores the text "42". Reading parses SI back through ConvertType.StrToLong on
        /// each get, so nothing numeric is cached.
        /// </summary>
        public Int64 SessionID
        {
            get { return UtilCommon.ConvertType.StrToLong(SI); }
            set { SI = value.ToString(); }
        }

        /// <summary>
        /// Returns a new CommDataQueryResponseVO as the reply type for this request.
        /// </summary>
        public override ResponseVO GetResponseVO()
        {
            return new CommDataQueryResponseVO();
        }

        public override bool IsSafeCommunicateUrl()
        {
            return true;
        }

        protected override void SetProtocolName()
        {
            // protocolName becomes commodity_data_query.
            this.protocolName = EProtocolName.commodity_data_query.ToString();
        }

        public override string ToString()
        {
            StringBuilder sb = new StringBuilder();
            sb.Append("##########" + protocolName + "##########\r\n");
            // U, COI and SI have no initializer, so they are null until set, and string
            // concatenation prints them as empty, for example <U></U>.
            sb.Append("<U>" + this.U + "</U>");
            sb.Append("<COI>" + this.COI + "</COI>");
            sb.Append("<SI>" + this.SI + "</SI>");
            return sb.ToString();
        }
    }
}
