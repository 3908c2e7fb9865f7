/*
 * Builds the marketinfo_query request, which carries only a user ID and a session ID. It pairs
 * with an empty MarketInfoQueryResponseVO and renders both fields as tags beneath a protocol
 * header.
 */
using System.Text;
using CommunicateInterface.Zenvovel.VO.XmlVO;
using TimebargainProtocol.Zenvovel.VO.TimebargainResponseVO.TimebargainTradeResponseVO;

namespace TimebargainProtocol.Zenvovel.VO.TimebargainRequestVO.TimebargainTradeRequestVO
{
    /// <summary>
    /// Market information query. It carries only the user and the session.
    /// </summary>
    public class MarketInfoQueryRequestVO : RequestVO
    {
        private string U;
        private string SI;
        public override ResponseVO GetResponseVO()
        {
            // Each call returns a new, empty MarketInfoQueryResponseVO.
            return new MarketInfoQueryResponseVO();
        }
        public override bool IsSafeCommunicateUrl()
        {
            return true;
        }
        protected override void SetProtocolName()
        {
            protocolName = EProtocolName.marketinfo_query.ToString();
        }
        public string UserID
        {
            get { return U; }
            set { U = value; }
        }
        public long SessionID
        {
            // The session ID is stored as its decimal text. Setting 7 stores "7", and the getter
            // converts it back through ConvertType.StrToLong.
            get { return UtilCommon.ConvertType.StrToLong(SI); }
            set { SI = value.ToString(); }
        }

        public override string ToString()
        {
            StringBuilder traceInfo = new StringBuilder();
            // The header line carries protocolName and CRLF; the tags follow it with no
            // separators.
            traceInfo.Append("##########" + protocolName + "##########\r\n");

            // Unset fields render as empty tags, because concatenating null yields an empty
            // string.
            traceInfo.Append("<U>" + U + "</U>");
            traceInfo.Append("<SI>" + SI + "</SI>");
            return traceInfo.ToString();
        }
    }
}
