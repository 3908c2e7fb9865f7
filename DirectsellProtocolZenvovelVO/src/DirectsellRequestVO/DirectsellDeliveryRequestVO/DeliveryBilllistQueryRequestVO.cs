/*
 * Builds the dlvr_billlist_query request for a user, a session, a commodity and a quantity. The
 * commodity identifier passes through as text, while quantity and SessionID are longs stored as
 * strings and parsed back with StrToLong on each read. GetResponseVO returns a new
 * DeliveryBilllistQueryResponseVO, and ToString renders the stored text.
 */
using System.Text;
using CommunicateInterface.Zenvovel.VO.XmlVO;
using DirectsellProtocol.Zenvovel.VO.DirectsellResponseVO.DirectsellDeliveryResponseVO;

namespace DirectsellProtocol.Zenvovel.VO.DirectsellRequestVO.DirectsellDeliveryRequestVO
{
    public class DeliveryBilllistQueryRequestVO : RequestVO
    {
        private string U;
        private string SI;
        private string CM_ID;
        private string QTY;
        public override ResponseVO GetResponseVO()
        {
            return new DeliveryBilllistQueryResponseVO();
        }
        public override bool IsSafeCommunicateUrl()
        {
            return true;
        }
        protected override void SetProtocolName()
        {
            protocolName = EProtocolName.dlvr_billlist_query.ToString();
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
        public string commodityID
        {
            get { return CM_ID; }
            set { CM_ID = value; }
        }
        /// <summary>
        /// Backed by QTY: setting 100 stores "100", and the getter returns StrToLong("100").
        /// </summary>
        public long quantity
        {
            get { return UtilCommon.ConvertType.StrToLong(QTY); }
            set { QTY = value.ToString(); }
        }
        /// <summary>
        /// The header line ends with CRLF; the four tags follow on one line in the order U, SI,
        /// CM_ID, QTY.
        /// </summary>
        public override string ToString()
        {
            StringBuilder traceInfo = new StringBuilder();
            traceInfo.Append("##########" + protocolName + "##########\r\n");

            traceInfo.Append("<U>" + U + "</U>");
            traceInfo.Append("<SI>" + SI + "</SI>");
            traceInfo.Append("<CM_ID>" + CM_ID + "</CM_ID>");
            traceInfo.Append("<QTY>" + QTY + "</QTY>");
            return traceInfo.ToString();
        }
    }
}
