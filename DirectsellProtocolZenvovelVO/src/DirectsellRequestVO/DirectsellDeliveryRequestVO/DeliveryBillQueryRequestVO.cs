/*
 * Builds the dlvr_bill_query request from a user, a session and a bill identifier, returns a new
 * DeliveryBillQueryResponseVO from GetResponseVO, and renders its raw string fields in ToString
 * for tracing.
 */
using System.Text;
using CommunicateInterface.Zenvovel.VO.XmlVO;
using DirectsellProtocol.Zenvovel.VO.DirectsellResponseVO.DirectsellDeliveryResponseVO;

namespace DirectsellProtocol.Zenvovel.VO.DirectsellRequestVO.DirectsellDeliveryRequestVO
{
    public class DeliveryBillQueryRequestVO : RequestVO
    {
        private string U;
        private string SI;
        private string BID;
        public override ResponseVO GetResponseVO()
        {
            return new DeliveryBillQueryResponseVO();
        }
        public override bool IsSafeCommunicateUrl()
        {
            return true;
        }
        protected override void SetProtocolName()
        {
            protocolName = EProtocolName.dlvr_bill_query.ToString();
        }
        public string UserID
        {
            get { return U; }
            set { U = value; }
        }
        /// <summary>
        /// The long value is kept as its decimal text in SI and is parsed back with StrToLong
        /// whenever it is read.
        /// </summary>
        public long SessionID
        {
            get { return UtilCommon.ConvertType.StrToLong(SI); }
            set { SI = value.ToString(); }
        }
        /// <summary>
        /// Passes BID through unchanged; unlike SessionID, no conversion happens here.
        /// </summary>
        public string billID
        {
            get { return BID; }
            set { BID = value; }
        }
        /// <summary>
        /// Writes U, SI and BID in that order after the protocol header line.
        /// </summary>
        public override string ToString()
        {
            StringBuilder traceInfo = new StringBuilder();
            traceInfo.Append("##########" + protocolName + "##########\r\n");

            traceInfo.Append("<U>" + U + "</U>");
            traceInfo.Append("<SI>" + SI + "</SI>");
            traceInfo.Append("<BID>" + BID + "</BID>");
            return traceInfo.ToString();
        }
    }
}
