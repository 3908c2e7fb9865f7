/*
 * Builds the query_buyorsell_quantity request for one commodity's buy or sell quantity at a price.
 * Six string fields hold the wire values. BuySell, OrderTransfer and Price convert between those
 * strings and numbers, while UserID, CommodityID and SessionID pass text through unchanged.
 * ToString prints the fields as tags in declaration order under a protocol header.
 */
using System.Text;
using CommunicateInterface.Zenvovel.VO.XmlVO;
using TimebargainProtocol.Zenvovel.VO.TimebargainResponseVO.TimebargainTradeResponseVO;

namespace TimebargainProtocol.Zenvovel.VO.TimebargainRequestVO.TimebargainTradeRequestVO
{
    /// <summary>
    /// Total buy or sell quantity of one commodity at a price (Sale's twin plus the order transfer flag OC).
    /// </summary>
    public class OrderBuySellQtyQueryRequestVO : RequestVO
    {
        private string U;
        private string COI;
        private string BS;
        private string OC;
        private string P;
        private string SI;
        public override ResponseVO GetResponseVO()
        {
            // Each call returns a new, empty OrderBuySellQtyQueryResponseVO.
            return new OrderBuySellQtyQueryResponseVO();
        }
        public override bool IsSafeCommunicateUrl()
        {
            return true;
        }
        protected override void SetProtocolName()
        {
            protocolName = EProtocolName.query_buyorsell_quantity.ToString();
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
        public short BuySell
        {
            // Setting 1 stores "1" in BS, and reading converts it back with
            // ConvertType.StrToShort.
            get { return UtilCommon.ConvertType.StrToShort(BS); }
            set { BS = value.ToString(); }
        }
        public short OrderTransfer
        {
            get { return UtilCommon.ConvertType.StrToShort(OC); }
            // OrderTransfer follows the same short-to-text round trip, with the value kept in OC.
            set { OC = value.ToString(); }
        }
        public double Price
        {
            get { return UtilCommon.ConvertType.StrToDouble(P); }
            // double.ToString() formats with the current culture, so the text held in P uses that
            // culture's decimal separator. StrToDouble later reads back that same text.
            set { P = value.ToString(); }
        }
        public string SessionID
        {
            // Unlike the other requests here, SessionID is a plain string and is stored exactly as
            // given.
            get { return SI; }
            set { SI = value; }
        }

        public override string ToString()
        {
            StringBuilder traceInfo = new StringBuilder();
            // The header is protocolName between ten hash marks, then CRLF.
            traceInfo.Append("##########" + protocolName + "##########\r\n");

            // An unset field prints as an empty tag, because null concatenates as an empty string.
            traceInfo.Append("<U>" + U + "</U>");
            traceInfo.Append("<COI>" + COI + "</COI>");
            traceInfo.Append("<BS>" + BS + "</BS>");
            traceInfo.Append("<OC>" + OC + "</OC>");
            traceInfo.Append("<P>" + P + "</P>");
            traceInfo.Append("<SI>" + SI + "</SI>");
            return traceInfo.ToString();
        }
    }
}
