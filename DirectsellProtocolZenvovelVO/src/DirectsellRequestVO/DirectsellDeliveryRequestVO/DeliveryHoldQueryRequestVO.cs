/*
 * Builds the dlvr_hold_query request for one user, session and commodity, and GetResponseVO
 * returns a new DeliveryHoldQueryResponseVO. Values are stored as strings; SessionID is the one
 * typed property, reading through StrToLong and writing through ToString.
 */
using System.Text;
using CommunicateInterface.Zenvovel.VO.XmlVO;
using DirectsellProtocol.Zenvovel.VO.DirectsellResponseVO.DirectsellDeliveryResponseVO;

namespace DirectsellProtocol.Zenvovel.VO.DirectsellRequestVO.DirectsellDeliveryRequestVO
{
    public class DeliveryHoldQueryRequestVO : RequestVO
    {
        private string U;
        private string SI;
        private string CM_ID;
        public override ResponseVO GetResponseVO()
        {
            return new DeliveryHoldQueryResponseVO();
        }
        public override bool IsSafeCommunicateUrl()
        {
            return true;
        }
        protected override void SetProtocolName()
        {
            protocolName = EProtocolName.dlvr_hold_query.ToString();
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
        /// <summary>
        /// Lower-case property name over CM_ID; the value is neither trimmed nor checked.
        /// </summary>
        public string commodityID
        {
            get { return CM_ID; }
            set { CM_ID = value; }
        }
        /// <summary>
        /// The trace order is U, SI, CM_ID; each value is inserted as is, with no escaping.
        /// </summary>
        public override string ToString()
        {
            StringBuilder traceInfo = new StringBuilder();
            traceInfo.Append("##########" + protocolName + "##########\r\n");

            traceInfo.Append("<U>" + U + "</U>");
            traceInfo.Append("<SI>" + SI + "</SI>");
            traceInfo.Append("<CM_ID>" + CM_ID + "</CM_ID>");
            return traceInfo.ToString();
        }
    }
}
