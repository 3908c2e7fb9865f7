/*
 * Holds the fields of an order_dlvr request as strings and returns OrderDeliveryResponseVO as its
 * reply type. Each numeric property formats its value into text when set and parses it back
 * through ConvertType when read, so the string fields are the only state. ToString emits every
 * field as a tag pair after the protocol banner, in declaration order.
 */
using System.Text;
using CommunicateInterface.Zenvovel.VO.XmlVO;
using TimebargainProtocol.Zenvovel.VO.TimebargainResponseVO.TimebargainDeliveryResponseVO;

namespace TimebargainProtocol.Zenvovel.VO.TimebargainRequestVO.TimebargainDeliveryRequestVO
{
    /// <summary>
    /// Delivery order for one commodity: direction, quantities, premium, match flag and the delivery properties.
    /// </summary>
    public class OrderDeliveryRequestVO : RequestVO
    {
        private string U;
        private string COI;
        private string BS;
        private string AQTY;
        private string DQTY;
        private string PV;
        private string IM;
        private string DPL;
        private string TI;
        private string SI;
        public override ResponseVO GetResponseVO()
        {
            return new OrderDeliveryResponseVO();
        }
        public override bool IsSafeCommunicateUrl()
        {
            return true;
        }
        protected override void SetProtocolName()
        {
            protocolName = EProtocolName.order_dlvr.ToString();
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
        /// <summary>
        /// BS holds the direction as the text of a short; setting 1 stores "1".
        /// </summary>
        public short BuySell
        {
            get { return UtilCommon.ConvertType.StrToShort(BS); }
            set { BS = value.ToString(); }
        }
        public long ApplyQuantity
        {
            get { return UtilCommon.ConvertType.StrToLong(AQTY); }
            set { AQTY = value.ToString(); }
        }
        /// <summary>
        /// DidingQty is kept in DQTY, separate from the AQTY value behind ApplyQuantity.
        /// </summary>
        public long DidingQty
        {
            get { return UtilCommon.ConvertType.StrToLong(DQTY); }
            set { DQTY = value.ToString(); }
        }
        /// <summary>
        /// double.ToString() follows the current culture, so 12.5 is stored as "12.5" under a
        /// culture with a dot separator but as "12,5" where the comma is the decimal separator; the
        /// getter parses that text with ConvertType.StrToDouble.
        /// </summary>
        public double PremValue
        {
            get { return UtilCommon.ConvertType.StrToDouble(PV); }
            set { PV = value.ToString(); }
        }
        public short IsMatch
        {
            get { return UtilCommon.ConvertType.StrToShort(IM); }
            set { IM = value.ToString(); }
        }
        /// <summary>
        /// DeliveryProperty is taken as a ready-made string and stored untouched in DPL.
        /// </summary>
        public string DeliveryProperty
        {
            get { return DPL; }
            set { DPL = value; }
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
        /// With BS set to 1, AQTY to 10 and the rest unset, the body begins
        /// &lt;U&gt;&lt;/U&gt;&lt;COI&gt;&lt;/COI&gt;&lt;BS&gt;1&lt;/BS&gt;&lt;AQTY&gt;10&lt;/AQTY&gt;.
        /// </summary>
        public override string ToString()
        {
            StringBuilder traceInfo = new StringBuilder();
            traceInfo.Append("##########" + protocolName + "##########\r\n");

            traceInfo.Append("<U>" + U + "</U>");
            traceInfo.Append("<COI>" + COI + "</COI>");
            traceInfo.Append("<BS>" + BS + "</BS>");
            traceInfo.Append("<AQTY>" + AQTY + "</AQTY>");
            traceInfo.Append("<DQTY>" + DQTY + "</DQTY>");
            traceInfo.Append("<PV>" + PV + "</PV>");
            traceInfo.Append("<IM>" + IM + "</IM>");
            traceInfo.Append("<DPL>" + DPL + "</DPL>");
            traceInfo.Append("<TI>" + TI + "</TI>");
            traceInfo.Append("<SI>" + SI + "</SI>");
            return traceInfo.ToString();
        }
    }
}
