/*
 * Builds the request for a member's fund information from a user code and a session id. The
 * session id is stored as a string but exposed as a long. The overrides pair the request with a
 * FirmInfoResponseVO, name it firm_info and render both stored strings as tags.
 */
using System;
using System.Text;
using CommunicateInterface.Zenvovel.VO.XmlVO;
using IssueProtocol.Zenvovel.VO.IssueResponseVO.IssueTradeResponseVO;

namespace IssueProtocol.Zenvovel.VO.IssueRequestVO.IssueTradeRequestVO
{
    /// <summary>
    /// 会员资金信息请求对象
    /// </summary>
    public class FirmInfoRequestVO : RequestVO
    {
        /// <summary>
        /// 会员代码+银行
        /// </summary>
        private String U;

        /// <summary>
        /// 会话ID
        /// </summary>
        private String SI;

        public override ResponseVO GetResponseVO()
        {
            return new FirmInfoResponseVO();
        }

        public override Boolean IsSafeCommunicateUrl()
        {
            return true;
        }

        protected override void SetProtocolName()
        {
            protocolName = EProtocolName.firm_info.ToString();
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
        /// 会话ID
        /// </summary>
        public long SessionID
        {
            // The stored string is converted to a long each time the property is read; nothing is
            // cached.
            get { return UtilCommon.ConvertType.StrToLong(SI); }
            // Setting 12345 stores "12345", which ToString then writes as "<SI>12345</SI>".
            set { SI = value.ToString();}
        }
        
        /// <summary>
        /// 请求参数字符串主键
        /// </summary>
        /// <returns></returns>
        public override String ToString()
        {
            StringBuilder sb = new StringBuilder();
            sb.Append("##########" + protocolName + "##########\r\n");
            // U and SI start as null; string concatenation treats null as empty, so an unset field
            // renders as "<U></U>".
            sb.Append("<U>" + U + "</U>");
            sb.Append("<SI>" + SI + "</SI>");
            return sb.ToString();
        }
    }
}
