/*
 * Builds the dlvr_settleapp_del request, which names one application for a user and a session, and
 * GetResponseVO returns a new DeliverySettleappDelResponseVO. The application identifier is kept
 * as text, while SessionID converts between long and the string in SI.
 */
using System.Text;
using CommunicateInterface.Zenvovel.VO.XmlVO;
using DirectsellProtocol.Zenvovel.VO.DirectsellResponseVO.DirectsellDeliveryResponseVO;

namespace DirectsellProtocol.Zenvovel.VO.DirectsellRequestVO.DirectsellDeliveryRequestVO
{
    public class DeliverySettleappDelRequestVO : RequestVO
    {
        private string U;
        private string SI;
        private string APP_ID;
        public override ResponseVO GetResponseVO()
        {
            return new DeliverySettleappDelResponseVO();
        }
        public override bool IsSafeCommunicateUrl()
        {
            return true;
        }
        protected override void SetProtocolName()
        {
            protocolName = EProtocolName.dlvr_settleapp_del.ToString();
        }
        public string UserID
        {
            get { return U; }
            set { U = value; }
        }
        /// <summary>
        /// Setting 42 stores "42"; the getter parses that text back.
        /// </summary>
        public long SessionID
        {
            get { return UtilCommon.ConvertType.StrToLong(SI); }
            set { SI = value.ToString(); }
        }
        /// <summary>
        /// Backed by APP_ID and passed through without conversion or checks.
        /// </summary>
        public string applyID
        {
            get { return APP_ID; }
            set { APP_ID = value; }
        }
        /// <summary>
        /// Traces U, SI and APP_ID after the header; null fields print as empty tags.
        /// </summary>
        public override string ToString()
        {
            StringBuilder traceInfo = new StringBuilder();
            traceInfo.Append("##########" + protocolName + "##########\r\n");

            traceInfo.Append("<U>" + U + "</U>");
            traceInfo.Append("<SI>" + SI + "</SI>");
            traceInfo.Append("<APP_ID>" + APP_ID + "</APP_ID>");
            return traceInfo.ToString();
        }
    }
}
