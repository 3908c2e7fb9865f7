/*
 * Builds the gage_apply_cancel request for a user, a session, a commodity and an application
 * quantity, and GetResponseVO returns a new GageApplyCancelResponseVO. SessionID and
 * ApplicationQty are longs kept as decimal text and parsed again with StrToLong on each read;
 * CommodityID passes through unchanged.
 */
using System.Text;
using CommunicateInterface.Zenvovel.VO.XmlVO;
using DirectsellProtocol.Zenvovel.VO.DirectsellResponseVO.DirectsellDeliveryResponseVO;

namespace DirectsellProtocol.Zenvovel.VO.DirectsellRequestVO.DirectsellDeliveryRequestVO
{
    public class GageApplyCancelRequestVO : RequestVO
    {
        private string U;
        private string SI;
        private string COI;
        private string AQ;
        public override ResponseVO GetResponseVO()
        {
            return new GageApplyCancelResponseVO();
        }
        public override bool IsSafeCommunicateUrl()
        {
            return true;
        }
        protected override void SetProtocolName()
        {
            protocolName = EProtocolName.gage_apply_cancel.ToString();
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
        public string CommodityID
        {
            get { return COI; }
            set { COI = value; }
        }
        /// <summary>
        /// Backed by AQ: setting 250 stores "250". No range check is made, so zero and negative
        /// values are stored too, e.g. -5 becomes "-5".
        /// </summary>
        public long ApplicationQty
        {
            get { return UtilCommon.ConvertType.StrToLong(AQ); }
            set { AQ = value.ToString(); }
        }

        /// <summary>
        /// Traces U, SI, COI and AQ in that order after the header.
        /// </summary>
        public override string ToString()
        {
            StringBuilder traceInfo = new StringBuilder();
            traceInfo.Append("##########" + protocolName + "##########\r\n");

            traceInfo.Append("<U>" + U + "</U>");
            traceInfo.Append("<SI>" + SI + "</SI>");
            traceInfo.Append("<COI>" + COI + "</COI>");
            traceInfo.Append("<AQ>" + AQ + "</AQ>");
            return traceInfo.ToString();
        }
    }
}
