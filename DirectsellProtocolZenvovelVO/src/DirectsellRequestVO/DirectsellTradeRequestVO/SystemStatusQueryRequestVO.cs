/*
 * Builds the sysstatus_query request for a user and a session, and GetResponseVO returns a new
 * SystemStatusQueryResponseVO. SessionID converts between long and the decimal text stored in SI.
 */
using System.Text;
using CommunicateInterface.Zenvovel.VO.XmlVO;
using DirectsellProtocol.Zenvovel.VO.DirectsellResponseVO.DirectsellTradeResponseVO;

namespace DirectsellProtocol.Zenvovel.VO.DirectsellRequestVO.DirectsellTradeRequestVO
{
    public class SystemStatusQueryRequestVO : RequestVO
    {
        private string U;

        private string SI;
        public override ResponseVO GetResponseVO()
        {
            return new SystemStatusQueryResponseVO();
        }
        public override bool IsSafeCommunicateUrl()
        {
            return true;
        }
        protected override void SetProtocolName()
        {
            protocolName = EProtocolName.sysstatus_query.ToString();
        }
        public string UserID
        {
            get { return U; }
            set { U = value; }
        }
        /// <summary>
        /// Setting 3 stores "3"; every read parses that text again through StrToLong.
        /// </summary>
        public long SessionID
        {
            get { return UtilCommon.ConvertType.StrToLong(SI); }
            set { SI = value.ToString(); }
        }

        /// <summary>
        /// Emits the protocol header line followed by &lt;U&gt; and &lt;SI&gt;, with null fields
        /// shown empty.
        /// </summary>
        public override string ToString()
        {
            StringBuilder traceInfo = new StringBuilder();
            traceInfo.Append("##########" + protocolName + "##########\r\n");

            traceInfo.Append("<U>" + U + "</U>");
            traceInfo.Append("<SI>" + SI + "</SI>");
            return traceInfo.ToString();
        }
    }
}
