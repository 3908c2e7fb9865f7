/*
 * Builds the system status query, which carries only the trader number and session ID, and renders
 * them as U and SI tags under a sysstatus_query header. SessionID converts between long and the
 * stored text. GetResponseVO supplies a SysStatusQueryResponseVO for the reply.
 */
using System;
using UtilCommon;
using CommunicateInterface.Zenvovel.VO.XmlVO;
using ReactProtocol.Zenvovel.VO.ReactResponseVO;

namespace ReactProtocol.Zenvovel.VO.ReactRequestVO
{
    public class SysStatusQueryRequestVO : RequestVO
    {
        private String U;//USER_ID				是	String	交易员编号
        private String SI;//SESSION_ID				是	long	会话编号


        override public String ToString()
        {
            System.Text.StringBuilder builder = new System.Text.StringBuilder();
            builder.Append("##########" + protocolName + "##########\r\n");
            // Unset fields print as empty tags because null concatenates as an empty string.
            builder.Append("<U>" + U + "</U>");
            builder.Append("<SI>" + SI + "</SI>");
            return builder.ToString();
        }

        override public ResponseVO GetResponseVO()
        {
            return new SysStatusQueryResponseVO();
        }

        override public Boolean IsSafeCommunicateUrl()
        {
            return true;
        }

        override protected void SetProtocolName()
        {
            protocolName = EProtocolName.sysstatus_query.ToString();
        }




        /// <summary>
        /// 用户会话ID
        /// </summary>
        public long SessionID
        {
            // Setting 123 stores "123", and the getter parses it back.
            get { return ConvertType.StrToLong(SI); }
            set { SI = value.ToString(); }
        }

        /// <summary>
        /// 交易员编号
        /// </summary>
        public string UserID
        {
            get { return U; }
            set { U = value; }
        }
    }
}
