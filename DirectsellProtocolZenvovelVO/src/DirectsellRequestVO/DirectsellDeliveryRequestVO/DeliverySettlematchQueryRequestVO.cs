/*
 * Builds the dlvr_settlematch_query request for a user and a session, and GetResponseVO returns a
 * new DeliverySettlematchQueryResponseVO. SessionID is stored as text in SI and converted with
 * StrToLong when read.
 */
using System.Text;
using CommunicateInterface.Zenvovel.VO.XmlVO;
using DirectsellProtocol.Zenvovel.VO.DirectsellResponseVO.DirectsellDeliveryResponseVO;

namespace DirectsellProtocol.Zenvovel.VO.DirectsellRequestVO.DirectsellDeliveryRequestVO
{
    public class DeliverySettlematchQueryRequestVO : RequestVO
    {
        private string U;
        private string SI;
        public override ResponseVO GetResponseVO()
        {
            return new DeliverySettlematchQueryResponseVO();
        }
        public override bool IsSafeCommunicateUrl()
        {
            return true;
        }
        protected override void SetProtocolName()
        {
            protocolName = EProtocolName.dlvr_settlematch_query.ToString();
        }
        /// <summary>
        /// Stored in U exactly as given, including null.
        /// </summary>
        public string UserID
        {
            get { return U; }
            set { U = value; }
        }
        /// <summary>
        /// Writing 10 stores "10"; reading converts it back.
        /// </summary>
        public long SessionID
        {
            get { return UtilCommon.ConvertType.StrToLong(SI); }
            set { SI = value.ToString(); }
        }

        /// <summary>
        /// Produces the protocol header line, then the &lt;U&gt; and &lt;SI&gt; tags; values are
        /// not escaped.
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
