/*
 * Holds a request to cancel an order. It stores the trader account, the order number and the
 * session ID as strings, with long properties for the two numeric fields. The class pairs the
 * request with WithDrawOrderResponseVO, asks for the safe communication URL, and uses the order_wd
 * protocol name. ToString prints a header and the three fields as same-named tags.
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
    /// <summary>
    /// 撤销委托单（撤限价单）请求
    /// </summary>
    public class WithDrawOrderRequestVO : RequestVO
    {
        #region 请求字段

        /// <summary>
        /// 交易员账号
        /// </summary>
        private String U;

        /// <summary>
        /// 委托单号
        /// </summary>
        private String ON;

        /// <summary>
        /// 会话ID
        /// </summary>
        private String SI;

        #endregion

        #region 获得关联应答VO

        /// <summary>
        /// Returns a fresh WithDrawOrderResponseVO per call, so replies to separate cancels do not
        /// share an object.
        /// </summary>
        public override ResponseVO GetResponseVO()
        {
            return new WithDrawOrderResponseVO();
        }

        #endregion

        #region 是否需要安全通讯

        /// <summary>
        /// True marks the cancel request for the safe communication URL.
        /// </summary>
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
        /// 委托单号
        /// </summary>
        public long OrderNO
        {
            // ON keeps the order number as text. Setting 7788 stores "7788", and the getter parses
            // it back.
            get { return ConvertType.StrToLong(ON); }
            set { ON = value.ToString(); }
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
            // The protocol name is the enum member's name, order_wd, taken verbatim.
            this.protocolName = EProtocolName.order_wd.ToString();
        }

        #endregion

        #region ToString

        public override string ToString()
        {
            StringBuilder stb = new StringBuilder();
            // Tags follow the header in field order. A field that was never set becomes an empty
            // tag.
            stb.Append("##########" + this.protocolName + "##########\r\n");
            stb.Append("<U>" + U + "</U>");
            stb.Append("<ON>" + ON + "</ON>");
            stb.Append("<SI>" + SI + "</SI>");
            return stb.ToString();
        }

        #endregion
    }
}
