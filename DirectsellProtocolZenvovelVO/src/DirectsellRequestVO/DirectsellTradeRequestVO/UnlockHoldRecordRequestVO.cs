/*
 * Describes a request to unlock a quantity of one commodity's locked holding, sent under the
 * unlock_hold_record protocol value and answered by an UnlockHoldRecordResponseVO. All four values
 * are stored as strings. Quantity and SessionID convert to and from long, while UserID and
 * CommodityID pass text straight through. ToString renders the stored strings for tracing.
 */
using System.Text;
using CommunicateInterface.Zenvovel.VO.XmlVO;
using DirectsellProtocol.Zenvovel.VO.DirectsellResponseVO.DirectsellTradeResponseVO;

namespace DirectsellProtocol.Zenvovel.VO.DirectsellRequestVO.DirectsellTradeRequestVO
{
    /// <summary>
    /// Unlocks a quantity of one commodity's locked holding.
    /// </summary>
    public class UnlockHoldRecordRequestVO : RequestVO
    {
        private string U;
        private string COI;
        private string QTY;
        private string SI;
        public override ResponseVO GetResponseVO()
        {
            return new UnlockHoldRecordResponseVO();
        }
        public override bool IsSafeCommunicateUrl()
        {
            return true;
        }
        protected override void SetProtocolName()
        {
            protocolName = EProtocolName.unlock_hold_record.ToString();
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
        public long Quantity
        {
            // Quantity is kept as the text in QTY, so setting 500 stores "500" and the getter
            // parses that text back with StrToLong.
            get { return UtilCommon.ConvertType.StrToLong(QTY); }
            set { QTY = value.ToString(); }
        }
        public long SessionID
        {
            get { return UtilCommon.ConvertType.StrToLong(SI); }
            set { SI = value.ToString(); }
        }

        public override string ToString()
        {
            // The tags come out in the order U, COI, QTY, SI on one line after the header, with no
            // separators between them.
            StringBuilder traceInfo = new StringBuilder();
            traceInfo.Append("##########" + protocolName + "##########\r\n");

            traceInfo.Append("<U>" + U + "</U>");
            traceInfo.Append("<COI>" + COI + "</COI>");
            traceInfo.Append("<QTY>" + QTY + "</QTY>");
            traceInfo.Append("<SI>" + SI + "</SI>");
            return traceInfo.ToString();
        }
    }
}
