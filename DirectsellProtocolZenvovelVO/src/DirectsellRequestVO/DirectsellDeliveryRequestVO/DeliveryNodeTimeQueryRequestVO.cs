/*
 * Builds the dlvr_time_query request, which carries only a user and a session, and GetResponseVO
 * returns a new DeliveryNodeTimeQueryResponseVO. SessionID converts between long and the text held
 * in SI.
 */
using System.Text;
using CommunicateInterface.Zenvovel.VO.XmlVO;
using DirectsellProtocol.Zenvovel.VO.DirectsellResponseVO.DirectsellDeliveryResponseVO;

namespace DirectsellProtocol.Zenvovel.VO.DirectsellRequestVO.DirectsellDeliveryRequestVO
{
    public class DeliveryNodeTimeQueryRequestVO : RequestVO
    {
        private string U;
        private string SI;
        public override ResponseVO GetResponseVO()
        {
            return new DeliveryNodeTimeQueryResponseVO();
        }
        public override bool IsSafeCommunicateUrl()
        {
            return true;
        }
        protected override void SetProtocolName()
        {
            protocolName = EProtocolName.dlvr_time_query.ToString();
        }
        public string UserID
        {
            get { return U; }
            set { U = value; }
        }
        /// <summary>
        /// Reading before any set passes the unset SI field to StrToLong, whose handling of that
        /// case is defined outside this class.
        /// </summary>
        public long SessionID
        {
            get { return UtilCommon.ConvertType.StrToLong(SI); }
            set { SI = value.ToString(); }
        }
        /// <summary>
        /// Produces the protocol header line followed by the &lt;U&gt; and &lt;SI&gt; tags.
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
