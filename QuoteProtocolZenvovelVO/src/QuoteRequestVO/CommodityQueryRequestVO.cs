/*
 * Builds the commodity query request. It holds a user ID, a commodity ID and a session ID as
 * strings, names the commodity_query protocol, pairs itself with CommodityQueryResponseVO for the
 * reply and asks for the secure channel. ToString renders a readable dump of the fields for
 * logging.
 */
#region
using System;
using System.Text;
using CommunicateInterface.Zenvovel.VO.XmlVO;
using QuoteProtocol.Zenvovel.VO.QuoteResponseVO;
using UtilCommon;
#endregion

namespace QuoteProtocol.Zenvovel.VO.QuoteRequestVO
{
    public class CommodityQueryRequestVO : RequestVO
    {
        #region 请求字段
        /// <summary>
        /// 交易商账号，字符型
        /// </summary>
        private String U;
        /// <summary>
        /// 商品品种代号，字符型
        /// </summary>
        private String COI;
        /// <summary>
        /// 会话ID
        /// </summary>
        private String SI;
        #endregion

        #region 获得关联应答VO
        /// <summary>
        /// Returns a new, empty CommodityQueryResponseVO on every call; that response also names
        /// the commodity_query protocol, so the request and its reply stay matched.
        /// </summary>
        public override ResponseVO GetResponseVO()
        {
            return new CommodityQueryResponseVO();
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
        /// 交易商账号
        /// </summary>
        public String UserID
        {
            get { return U; }
            set { U = value; }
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
            // SessionID is kept as text in SI: setting 42 stores "42", and the getter converts
            // that text back through ConvertType.StrToLong.
            get { return ConvertType.StrToLong(this.SI); }
            set { this.SI = value.ToString(); }
        }
        #endregion

        #region 设置协议名
        protected override void SetProtocolName()
        {
            this.protocolName =
            EProtocolName.commodity_query.ToString();
        }
        #endregion

        #region ToString
        public override string ToString()
        {
            StringBuilder stb = new StringBuilder();

            stb.Append("##########" + this.protocolName +
                       "##########\r\n");

            stb.Append("<U>" + U + "</U>");
            stb.Append("<COI>" + COI + "</COI>");
            // Tags are joined with no separators; a field never set is null and concatenates as
            // empty, giving <SI></SI>.
            stb.Append("<SI>" + SI + "</SI>");
            return stb.ToString();
        }
        #endregion
    }
}
