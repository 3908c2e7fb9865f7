/*
 * Builds the dlvr_settlematch_op request, which carries a pair identifier, an operation value and
 * a buy-or-sell value for a user and a session. PairID, Operate and BuyOrSell pass through as
 * unchecked strings; only SessionID is converted, between long and the text in SI. GetResponseVO
 * returns a new DeliverySettlematchOpResponseVO, and ToString traces all five fields.
 */
using System.Text;
using CommunicateInterface.Zenvovel.VO.XmlVO;
using DirectsellProtocol.Zenvovel.VO.DirectsellResponseVO.DirectsellDeliveryResponseVO;

namespace DirectsellProtocol.Zenvovel.VO.DirectsellRequestVO.DirectsellDeliveryRequestVO
{
    public class DeliverySettlematchOpRequestVO : RequestVO
    {
        private string U;
        private string SI;
        private string MH_ID;
        private string OP;
        private string BS;

        public override ResponseVO GetResponseVO()
        {
            return new DeliverySettlematchOpResponseVO();
        }
        public override bool IsSafeCommunicateUrl()
        {
            return true;
        }
        protected override void SetProtocolName()
        {
            protocolName = EProtocolName.dlvr_settlematch_op.ToString();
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
        /// Exposed under the name PairID but stored in MH_ID, which is the tag ToString writes.
        /// </summary>
        public string PairID
        {
            get { return MH_ID; }
            set { MH_ID = value; }
        }
        /// <summary>
        /// Any string is accepted; this class does not check which operation values are allowed.
        /// </summary>
        public string Operate
        {
            get { return OP; }
            set { OP = value; }
        }
        public string BuyOrSell
        {
            get { return BS; }
            set { BS = value; }
        }
        /// <summary>
        /// The order is U, SI, MH_ID, OP, BS, matching the order the fields are declared.
        /// </summary>
        public override string ToString()
        {
            StringBuilder traceInfo = new StringBuilder();
            traceInfo.Append("##########" + protocolName + "##########\r\n");

            traceInfo.Append("<U>" + U + "</U>");
            traceInfo.Append("<SI>" + SI + "</SI>");
            traceInfo.Append("<MH_ID>" + MH_ID + "</MH_ID>");
            traceInfo.Append("<OP>" + OP + "</OP>");
            traceInfo.Append("<BS>" + BS + "</BS>");
            return traceInfo.ToString();
        }
    }
}
