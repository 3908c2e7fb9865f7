/*
 * Builds the dlvr_order_query request for a user and a session, and GetResponseVO returns a new
 * DeliveryOrderQueryResponseVO. Unlike the other request classes here, this one starts both fields
 * as string.Empty, so ToString prints <U></U><SI></SI> before anything is assigned.
 */
using System.Text;
using CommunicateInterface.Zenvovel.VO.XmlVO;
using DirectsellProtocol.Zenvovel.VO.DirectsellResponseVO.DirectsellDeliveryResponseVO;

namespace DirectsellProtocol.Zenvovel.VO.DirectsellRequestVO.DirectsellDeliveryRequestVO
{
    public class DeliveryOrderQueryRequestVO : RequestVO
    {
        private string U = string.Empty;

        public string UserID
        {
            get { return U; }
            set { U = value; }
        }

        private string SI = string.Empty;
        /// <summary>
        /// Setting 987 stores "987" in SI; reading parses SI with StrToLong.
        /// </summary>
        public long SessionID
        {
            get { return UtilCommon.ConvertType.StrToLong(SI); }
            set { SI = value.ToString(); }
        }

        public override ResponseVO GetResponseVO()
        {
            return new DeliveryOrderQueryResponseVO();
        }
        public override bool IsSafeCommunicateUrl()
        {
            return true;
        }
        protected override void SetProtocolName()
        {
            protocolName = EProtocolName.dlvr_order_query.ToString();
        }
        /// <summary>
        /// Only U and SI are traced, after a header framed by ten hash marks on each side.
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
