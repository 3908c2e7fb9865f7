/*
 * Builds the request for the warehouse_query protocol. It carries a user id, a commodity id and a
 * session id as strings set through properties, and GetResponseVO pairs it with a
 * WarehouseQueryResponseVO. IsSafeCommunicateUrl returns true, so this request asks for the secure
 * channel. ToString writes the protocol-name header and then the three fields as tags.
 */
using CommunicateInterface.Zenvovel.VO.XmlVO;
using IssueProtocol.Zenvovel.VO.IssueResponseVO.IssueOperateResponseVO;
using System;
using System.Text;
using UtilCommon;

namespace IssueProtocol.Zenvovel.VO.IssueRequestVO.IssueOperateRequestVO
{
    /// <summary>
    /// 交割库查询请求包
    /// </summary>
    public class WarehouseQueryRequestVO : RequestVO
    {
        //Attribute.
        // 参数：U(用户id)、COI(品种ID)、SI(SessionID)
        private String U = String.Empty;
        /// <summary>
        /// COI is placed between U and SI; ToString emits the tags in that same order.
        /// </summary>
        private String COI = String.Empty;
        private String SI = String.Empty;

        //Propertiy.

        public String UserID
        {
            get { return U; }
            set { this.U = value; }
        }

        public String CommodityID
        {
            get { return COI; }
            set { this.COI = value; }
        }

        public String SessionID
        {
            get { return SI; }
            set { this.SI = value; }
        }

        ///获取协议响应对象
        public override ResponseVO GetResponseVO()
        {
            return new WarehouseQueryResponseVO();
        }

        // IsSafeCommunicateUrl方法，返回是否使用安全通道访问
        public override bool IsSafeCommunicateUrl()
        {
            return true;
        }

        ///协议名称
        protected override void SetProtocolName()
        {
            this.protocolName = EProtocolName.warehouse_query.ToString();
        }

        /// <summary>
        /// The header ends in "\r\n" and the tags follow with no separators. Each field defaults to
        /// String.Empty, so an unset CommodityID renders as &lt;COI&gt;&lt;/COI&gt;.
        /// </summary>
        public override String ToString()
        {
            StringBuilder st = new StringBuilder();

            st.Append("##########" + protocolName + "##########\r\n");
            st.Append("<U>" + U + "</U>");
            st.Append("<COI>" + COI + "</COI>");
            st.Append("<SI>" + SI + "</SI>");

            return st.ToString();
        }
    }
}
