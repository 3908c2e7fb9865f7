/*
 * Carries the customer order query request. It holds a user ID, a commodity ID and a session ID as
 * strings, and supplies the customer_order_query protocol name, a secure-channel flag and the
 * matching CustomerOrderQueryResponseVO to receive the reply. ToString prints the fields in a
 * fixed tag order for logs.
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
    public class CustomerOrderQueryRequestVO : RequestVO
    {
        #region 请求字段

        /// <summary>
        /// 交易商账号，字符型
        /// </summary>
        private String U;

        /// <summary>
        /// 会话ID
        /// </summary>
        private String SI;

        /// <summary>
        /// 商品品种代号
        /// </summary>
        private String COI;

        #endregion

        #region 获得关联应答VO

        /// <summary>
        /// Each call creates a new CustomerOrderQueryResponseVO rather than reusing one.
        /// </summary>
        public override ResponseVO GetResponseVO()
        {
            return new CustomerOrderQueryResponseVO();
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
        /// 会话ID
        /// </summary>
        public long SessionID
        {
            // The long session ID makes a round trip through the string field SI: setting 7 stores
            // "7", and the getter parses it back with ConvertType.StrToLong.
            get { return ConvertType.StrToLong(this.SI); }
            set { this.SI = value.ToString(); }
        }
        /// <summary>
        /// 商品品种代号
        /// </summary>
        public String CommodityID
        {
            get { return COI; }
            set { COI = value; }
        }
        #endregion

        #region 设置协议名

        protected override void SetProtocolName()
        {
            this.protocolName = EProtocolName.customer_order_query.ToString();
        }

        #endregion

        #region ToString

        public override string ToString()
        {
            StringBuilder stb = new StringBuilder();

            stb.Append("##########" + this.protocolName +
                       "##########\r\n");

            // The output order is U, COI, SI, which differs from the order the fields are declared
            // in; anything reading these dumps sees this tag order.
            stb.Append("<U>" + U + "</U>");
            stb.Append("<COI>" + COI + "</COI>");
            stb.Append("<SI>" + SI + "</SI>");
            return stb.ToString();
        }
        #endregion
    }
}
