/*
 * Builds the dlvrstatus_query request for a user and a session; the enum member's name has no
 * underscore between its two words. GetResponseVO returns a new DeliveryStatusQueryResponseVO, and
 * SessionID converts between long and the text kept in SI.
 */
using System.Text;
using CommunicateInterface.Zenvovel.VO.XmlVO;
using DirectsellProtocol.Zenvovel.VO.DirectsellResponseVO.DirectsellDeliveryResponseVO;

namespace DirectsellProtocol.Zenvovel.VO.DirectsellRequestVO.DirectsellDeliveryRequestVO
{
    public class DeliveryStatusQueryRequestVO : RequestVO
    {
        private string U;
        private string SI;

        public override ResponseVO GetResponseVO()
        {
            return new DeliveryStatusQueryResponseVO();
        }
        public override bool IsSafeCommunicateUrl()
        {
            return true;
        }
        protected override void SetProtocolName()
        {
            protocolName = EProtocolName.dlvrstatus_query.ToString();
        }
        public string UserID
        {
            get { return U; }
            set { U = value; }
        }
        /// <summary>
        /// Setting 55 stores "55"; each read parses SI again with StrToLong.
        /// </summary>
        public long SessionID
        {
            get { return UtilCommon.ConvertType.StrToLong(SI); }
            set { SI = value.ToString(); }
        }

        /// <summary>
        /// The header comes first, then &lt;U&gt; and &lt;SI&gt; on one line.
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
