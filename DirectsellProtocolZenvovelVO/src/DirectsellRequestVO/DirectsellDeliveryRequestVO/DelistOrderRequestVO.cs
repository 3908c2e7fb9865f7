/*
 * Builds the delist_order request, which carries a user, a delist type, an order number, a
 * quantity, a timing string and a session. Numeric values are stored as text: DelistType is read
 * through StrToShort, DidingQuantity and SessionID through StrToLong, and each of their setters
 * stores value.ToString(). GetResponseVO returns a new DelistOrderResponseVO, and ToString prints
 * a trace of the raw fields.
 */
using System.Text;
using CommunicateInterface.Zenvovel.VO.XmlVO;
using DirectsellProtocol.Zenvovel.VO.DirectsellResponseVO.DirectsellDeliveryResponseVO;

namespace DirectsellProtocol.Zenvovel.VO.DirectsellRequestVO.DirectsellDeliveryRequestVO
{
    public class DelistOrderRequestVO : RequestVO
    {
        private string U;
        private string DT;
        private string OND;
        private string AQTY;
        private string TI;
        private string SI;
        public override ResponseVO GetResponseVO()
        {
            return new DelistOrderResponseVO();
        }
        public override bool IsSafeCommunicateUrl()
        {
            return true;
        }
        protected override void SetProtocolName()
        {
            protocolName = EProtocolName.delist_order.ToString();
        }
        public string UserID
        {
            get { return U; }
            set { U = value; }
        }
        /// <summary>
        /// Stored as text in DT: setting 2 stores "2", and the getter converts it back to short
        /// with StrToShort.
        /// </summary>
        public short DelistType
        {
            get { return UtilCommon.ConvertType.StrToShort(DT); }
            set { DT = value.ToString(); }
        }
        public string DidingNO
        {
            get { return OND; }
            set { OND = value; }
        }
        /// <summary>
        /// Backed by AQTY rather than a field named after the property; a value of 500 is stored as
        /// "500".
        /// </summary>
        public long DidingQuantity
        {
            get { return UtilCommon.ConvertType.StrToLong(AQTY); }
            set { AQTY = value.ToString(); }
        }

        public string TimeConsuming
        {
            get { return TI; }
            set { TI = value; }
        }
        public long SessionID
        {
            get { return UtilCommon.ConvertType.StrToLong(SI); }
            set { SI = value.ToString(); }
        }

        /// <summary>
        /// The trace writes OND before DT, so tag order differs from field declaration order; text
        /// is not escaped, so a value containing '&lt;' appears verbatim.
        /// </summary>
        public override string ToString()
        {
            StringBuilder traceInfo = new StringBuilder();
            traceInfo.Append("##########" + protocolName + "##########\r\n");

            traceInfo.Append("<U>" + U + "</U>");
            traceInfo.Append("<OND>" + OND + "</OND>");
            traceInfo.Append("<DT>" + DT + "</DT>");
            traceInfo.Append("<AQTY>" + AQTY + "</AQTY>");
            traceInfo.Append("<TI>" + TI + "</TI>");
            traceInfo.Append("<SI>" + SI + "</SI>");
            return traceInfo.ToString();
        }
    }
}
