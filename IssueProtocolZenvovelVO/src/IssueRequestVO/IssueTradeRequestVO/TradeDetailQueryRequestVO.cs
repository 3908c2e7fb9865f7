/*
 * Builds the request for a trade detail query read by serial number. UserID is kept as given,
 * while LastTradeID, RecordCount and SessionID arrive as longs and are stored as text in their
 * string fields. Those three are parsed back by ConvertType.StrToLong when read. SetProtocolName
 * stores the trade_query name, and ToString writes the banner followed by all four values.
 * GetResponseVO supplies an empty TradeDetailQueryResponseVO, and IsSafeCommunicateUrl returns
 * true.
 */
using System.Text;
using CommunicateInterface.Zenvovel.VO.XmlVO;
using IssueProtocol.Zenvovel.VO.IssueResponseVO.IssueTradeResponseVO;

namespace IssueProtocol.Zenvovel.VO.IssueRequestVO.IssueTradeRequestVO
{
    /// <summary>
    /// Unlike the operate requests, the fields here have no initializer. Any value never set is
    /// therefore null and prints as an empty element.
    /// </summary>
    public class TradeDetailQueryRequestVO : RequestVO
    {

        #region 变量
        //子节点
        private string U, LTI, RECCNT, SI;
        #endregion  

        #region Get和Set方法
        /// <summary>
        /// 交易编号
        /// </summary>
        public string UserID
        {
            set { U = value; }
            get { return U; }
        }

        /// <summary>
        /// 最后一笔成交的成交流水号
        /// </summary>
        public long LastTradeID
        {
            // Round trip through text: setting 5003 stores "5003" in LTI, and reading returns
            // StrToLong("5003"). A negative value keeps its minus sign in the text, for example
            // "-1".
            get { return UtilCommon.ConvertType.StrToLong(LTI); }
            set { LTI = value.ToString(); }
        }
        /// <summary>
        /// 查询记录数
        /// </summary>
        public long RecordCount
        {
            // RecordCount uses the same text round trip through RECCNT; for example, 20 is held as
            // "20".
            get { return UtilCommon.ConvertType.StrToLong(RECCNT); }
            set { RECCNT = value.ToString(); }
        }
        /// <summary>
        /// 交易系统登录成功后获得的会话编号
        /// </summary>
        public long SessionID
        {
            // SessionID is stored in SI the same way, as the decimal text of the long.
            get { return UtilCommon.ConvertType.StrToLong(SI); }
            set { SI = value.ToString(); }
        }
        #endregion

        /// <summary> 通过TradeID获得交易查询返回VO
        /// </summary>
        /// <returns></returns>
        public override ResponseVO GetResponseVO()
        {
            return new TradeDetailQueryResponseVO();
        }

        /// <summary> 获得获得是否使用安全连接通道标识。安全连接通道为https，通过http协议端口访问
        /// </summary>
        /// <returns></returns>
        public override bool IsSafeCommunicateUrl()
        {
            return true;
        }

        /// <summary>
        /// 装载请求协议名
        /// </summary>
        protected override void SetProtocolName()
        {
            this.protocolName = EProtocolName.trade_query.ToString();
        }

        /// <summary>
        /// 获得请求协议文本
        /// </summary>
        /// <returns></returns>
        public override string ToString()
        {
            // 请求VO文本
            StringBuilder s = new StringBuilder();

            // Needs protocolName from SetProtocolName. The banner line is
            // "##########trade_query##########" followed by \r\n, then the elements with no
            // separator between them.
            s.Append("##########" + protocolName + "##########\r\n");
            s.Append(@"<U>" + U + "</U>");
            s.Append(@"<COI>" + LTI + "</COI>");
            s.Append(@"<BS>" + RECCNT + "</BS>");
            s.Append(@"<SI>" + SI + "</SI>");
            return s.ToString();
        }

    }
}
