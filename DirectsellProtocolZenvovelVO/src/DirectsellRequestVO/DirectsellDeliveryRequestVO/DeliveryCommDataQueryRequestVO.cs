/*
 * Builds a request whose protocol name is dlvr_quotation, although its GetResponseVO returns a new
 * DeliveryCommDataQueryResponseVO. It carries a user, a commodity and a session; only SessionID is
 * converted, between long and the text kept in SI.
 */
using System.Text;
using CommunicateInterface.Zenvovel.VO.XmlVO;
using DirectsellProtocol.Zenvovel.VO.DirectsellResponseVO.DirectsellDeliveryResponseVO;

namespace DirectsellProtocol.Zenvovel.VO.DirectsellRequestVO.DirectsellDeliveryRequestVO
{
    public class DeliveryCommDataQueryRequestVO : RequestVO
    {
        private string U;
        private string COI;
        private string SI;
        public override ResponseVO GetResponseVO()
        {
            return new DeliveryCommDataQueryResponseVO();
        }
        public override bool IsSafeCommunicateUrl()
        {
            return true;
        }
        protected override void SetProtocolName()
        {
            // The name comes from the enum member's identifier via ToString, so renaming that
            // member changes the stored protocol name.
            protocolName = EProtocolName.dlvr_quotation.ToString();
        }
        public string UserID
        {
            get { return U; }
            set { U = value; }
        }
        public string CommodityID
        {
            get { return COI; }
            set { COI = value; }
        }
        public long SessionID
        {
            get { return UtilCommon.ConvertType.StrToLong(SI); }
            set { SI = value.ToString(); }
        }
        /// <summary>
        /// Tags follow the header in field order, U, COI, SI, with null values rendered empty.
        /// </summary>
        public override string ToString()
        {
            StringBuilder traceInfo = new StringBuilder();
            traceInfo.Append("##########" + protocolName + "##########\r\n");

            traceInfo.Append("<U>" + U + "</U>");
            traceInfo.Append("<COI>" + COI + "</COI>");
            traceInfo.Append("<SI>" + SI + "</SI>");
            return traceInfo.ToString();
        }
    }
}
