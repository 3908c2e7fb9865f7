/*
 * Builds the dlvr_settleapp_add request, which carries a commodity and its name, two
 * warehouse-receipt identifiers, three quantities and a buy/sell flag alongside the user and
 * session. The quantities and SessionID are longs kept as their decimal text and parsed with
 * StrToLong on read; every other value is stored as given. GetResponseVO returns a new
 * DeliverySettleappAddResponseVO, and ToString traces all ten fields.
 */
using System.Text;
using CommunicateInterface.Zenvovel.VO.XmlVO;
using DirectsellProtocol.Zenvovel.VO.DirectsellResponseVO.DirectsellDeliveryResponseVO;

namespace DirectsellProtocol.Zenvovel.VO.DirectsellRequestVO.DirectsellDeliveryRequestVO
{
    public class DeliverySettleappAddRequestVO : RequestVO
    {
        private string U;
        private string SI;
        private string CM_ID;
        private string CM_NAME;
        private string BID_G;
        private string BID_N;
        private string QTY_G;
        private string QTY_N;
        private string QTY_ALL;
        private string BS_FLAG;
        public override ResponseVO GetResponseVO()
        {
            return new DeliverySettleappAddResponseVO();
        }
        public override bool IsSafeCommunicateUrl()
        {
            return true;
        }
        protected override void SetProtocolName()
        {
            protocolName = EProtocolName.dlvr_settleapp_add.ToString();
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
        public string commodityName
        {
            get { return CM_NAME; }
            set { CM_NAME = value; }
        }
        /// <summary>
        /// Stored in BID_G. The _G and _N suffixes are shared with QTY_G and QTY_N, which back
        /// DidingQty and NormalQuantity.
        /// </summary>
        public string DidingWarehouseReceipt
        {
            get { return BID_G; }
            set { BID_G = value; }
        }
        public string NormalWarehouseReceipt
        {
            get { return BID_N; }
            set { BID_N = value; }
        }
        public long DidingQty
        {
            get { return UtilCommon.ConvertType.StrToLong(QTY_G); }
            set { QTY_G = value.ToString(); }
        }
        public long NormalQuantity
        {
            get { return UtilCommon.ConvertType.StrToLong(QTY_N); }
            set { QTY_N = value.ToString(); }
        }
        /// <summary>
        /// Set independently: nothing in this class adds DidingQty and NormalQuantity together.
        /// With values of 30 and 70, a total of 100 appears in QTY_ALL only if the caller sets it
        /// here.
        /// </summary>
        public long AllQuantity
        {
            get { return UtilCommon.ConvertType.StrToLong(QTY_ALL); }
            set { QTY_ALL = value.ToString(); }
        }
        /// <summary>
        /// The setter calls ToString on the incoming string, which returns the same text; assigning
        /// null therefore throws NullReferenceException rather than storing null.
        /// </summary>
        public string BuySellFlag
        {
            get { return BS_FLAG; }
            set { BS_FLAG = value.ToString(); }
        }
        /// <summary>
        /// Tags are written in declaration order, ten in all, after the header line.
        /// </summary>
        public override string ToString()
        {
            StringBuilder traceInfo = new StringBuilder();
            traceInfo.Append("##########" + protocolName + "##########\r\n");

            traceInfo.Append("<U>" + U + "</U>");
            traceInfo.Append("<SI>" + SI + "</SI>");
            traceInfo.Append("<CM_ID>" + CM_ID + "</CM_ID>");
            traceInfo.Append("<CM_NAME>" + CM_NAME + "</CM_NAME>");
            traceInfo.Append("<BID_G>" + BID_G + "</BID_G>");
            traceInfo.Append("<BID_N>" + BID_N + "</BID_N>");
            traceInfo.Append("<QTY_G>" + QTY_G + "</QTY_G>");
            traceInfo.Append("<QTY_N>" + QTY_N + "</QTY_N>");
            traceInfo.Append("<QTY_ALL>" + QTY_ALL + "</QTY_ALL>");
            traceInfo.Append("<BS_FLAG>" + BS_FLAG + "</BS_FLAG>");
            return traceInfo.ToString();
        }
    }
}
