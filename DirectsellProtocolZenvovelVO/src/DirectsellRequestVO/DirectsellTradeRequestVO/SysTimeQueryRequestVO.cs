/*
 * Builds the systime_query request from a user, a session and an encrypt-code string, and
 * GetResponseVO returns a new SysTimeQueryResponseVO. Only SessionID is converted, between long
 * and the text in SI; the other two values are stored as given.
 */
using System.Text;
using CommunicateInterface.Zenvovel.VO.XmlVO;
using DirectsellProtocol.Zenvovel.VO.DirectsellResponseVO.DirectsellTradeResponseVO;

namespace DirectsellProtocol.Zenvovel.VO.DirectsellRequestVO.DirectsellTradeRequestVO
{
    public class SysTimeQueryRequestVO : RequestVO
    {
        private string U;

        private string SI;

        private string EC;


        public override ResponseVO GetResponseVO()
        {
            return new SysTimeQueryResponseVO();
        }
        public override bool IsSafeCommunicateUrl()
        {
            return true;
        }
        protected override void SetProtocolName()
        {
            protocolName = EProtocolName.systime_query.ToString();
        }
        public string UserID
        {
            get { return U; }
            set { U = value; }
        }
        public long SessionID
        {
            get { return UtilCommon.ConvertType.StrToLong(SI); }
            set { SI = value.ToString(); }
        }
        /// <summary>
        /// Backed by EC and passed through unchanged; this class does no encoding or checking.
        /// </summary>
        public string EncryptCode
        {
            get { return EC; }
            set { EC = value; }
        }

        /// <summary>
        /// Includes EC in the trace text, written as is after U and SI.
        /// </summary>
        public override string ToString()
        {
            StringBuilder traceInfo = new StringBuilder();
            traceInfo.Append("##########" + protocolName + "##########\r\n");

            traceInfo.Append("<U>" + U + "</U>");
            traceInfo.Append("<SI>" + SI + "</SI>");
            traceInfo.Append("<EC>" + EC + "</EC>");
            return traceInfo.ToString();
        }
    }
}
