/*
 * Builds the request for the firm_sum_info protocol from a user id and a session id. GetResponseVO
 * pairs it with a FirmSumInfoResponseVO, and IsSafeCommunicateUrl returns true, so this request
 * asks for the secure channel. SessionID is exposed as a number but kept as text, so the property
 * converts the value in both directions.
 */
using CommunicateInterface.Zenvovel.VO.XmlVO;
using IssueProtocol.Zenvovel.VO.IssueResponseVO.IssueTradeResponseVO;
using System;
using System.Text;
using UtilCommon;

namespace IssueProtocol.Zenvovel.VO.IssueRequestVO.IssueTradeRequestVO
{
    /// <summary>
    /// 资金汇总查询请求包
    /// </summary>
    public class FirmSumInfoRequestVO : RequestVO
    {
        // 参数：U(用户id)、SI(SessionID)
        private String U;
        /// <summary>
        /// Unlike the sibling requests, these fields have no initializer and start as null.
        /// </summary>
        private String SI;
 
        //Propertiy.

        public String UserID
        {
            get { return U; }
            set { this.U = value; }
        }

        /// <summary>
        /// The setter stores value.ToString(), so 42 is kept as "42". The getter re-parses SI
        /// through ConvertType.StrToLong on every read instead of caching a number.
        /// </summary>
        public Int64 SessionID
        {
            get { return ConvertType.StrToLong(this.SI); }
            set { this.SI = value.ToString(); }
        }

        ///获取协议响应对象
        public override ResponseVO GetResponseVO()
        {
            return new FirmSumInfoResponseVO();
        }

        // IsSafeCommunicateUrl方法，返回是否使用安全通道访问
        public override bool IsSafeCommunicateUrl()
        {
            return true;
        }

        ///协议名称
        protected override void SetProtocolName()
        {
            this.protocolName = EProtocolName.firm_sum_info.ToString();
        }

        /// <summary>
        /// String concatenation turns a null field into empty text, so a request with nothing set
        /// still renders as &lt;U&gt;&lt;/U&gt;&lt;SI&gt;&lt;/SI&gt; after the header.
        /// </summary>
        public override String ToString()
        {
            StringBuilder st = new StringBuilder();

            st.Append("##########" + protocolName + "##########\r\n");
            st.Append("<U>" + U + "</U>");
            st.Append("<SI>" + SI + "</SI>");

            return st.ToString();
        }
    }
}
