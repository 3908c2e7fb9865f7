/*
 * Forms a trade query for one trader session, carrying the highest trade number from the previous
 * query and a record count. All four values are held as text. LastTradeID, Record and SessionID
 * format longs into them when set and parse them with ConvertType when read. ToString writes the
 * fields as tags in declaration order after a trade_query header, and GetResponseVO pairs the
 * request with TradeQueryResponseVO.
 */
#region

using System;
using System.Text;
using CommunicateInterface.Zenvovel.VO.XmlVO;
using ReactProtocol.Zenvovel.VO.ReactResponseVO;
using UtilCommon;

#endregion

namespace ReactProtocol.Zenvovel.VO.ReactRequestVO
{
    /// <summary>
    /// 成交查询请求
    /// </summary>
    public class TradeQueryRequestVO : RequestVO
    {
        #region 请求字段

        /// <summary>
        /// 交易员账号
        /// </summary>
        private String U;

        /// <summary>
        /// 上次查询的最大成交号
        /// </summary>
        private String LTI;

        /// <summary>
        /// 返回记录数
        /// </summary>
        private String RECCNT;

        /// <summary>
        /// 会话ID
        /// </summary>
        private String SI;

        #endregion

        #region 获得关联应答VO

        public override ResponseVO GetResponseVO()
        {
            // Returns a new response object on each call.
            return new TradeQueryResponseVO();
        }

        #endregion

        #region 是否需要安全通讯

        public override bool IsSafeCommunicateUrl()
        {
            return true;
        }

        #endregion

        #region 属性与赋值函数

        /// <summary>
        /// 交易员账号
        /// </summary>
        public String UserID
        {
            get { return U; }
            set { U = value; }
        }

        /// <summary>
        /// 上次查询的最大成交号
        /// </summary>
        public long LastTradeID
        {
            // Setting 5012 stores "5012" in LTI, and the getter parses it back.
            get { return ConvertType.StrToLong(LTI); }
            set { LTI = value.ToString(); }
        }

        /// <summary>
        /// 返回记录数
        /// </summary>
        public long Record
        {
            // Record writes the RECCNT tag, so assigning 50 sends <RECCNT>50</RECCNT>.
            get { return ConvertType.StrToLong(RECCNT); }
            set { RECCNT = value.ToString(); }
        }

        /// <summary>
        /// 会话ID
        /// </summary>
        public long SessionID
        {
            get { return ConvertType.StrToLong(SI); }
            set { SI = value.ToString(); }
        }

        #endregion

        #region 设置协议名

        protected override void SetProtocolName()
        {
            // The header text is the enum member name, trade_query.
            this.protocolName = EProtocolName.trade_query.ToString();
        }

        #endregion

        #region ToString

        public override string ToString()
        {
            StringBuilder stb = new StringBuilder();
            stb.Append("##########" + this.protocolName + "##########\r\n");
            // Unset fields print as empty tags, e.g. <LTI></LTI>, not 0.
            stb.Append("<U>" + U + "</U>");
            stb.Append("<LTI>" + LTI + "</LTI>");
            stb.Append("<RECCNT>" + RECCNT + "</RECCNT>");
            stb.Append("<SI>" + SI + "</SI>");
            return stb.ToString();
        }

        #endregion
    }
}
