/*
 * Builds a trade order from a user, a buy/sell flag, a commodity, a price, a quantity, a
 * TimeConsuming string and a session. Every field is stored as a string. The numeric properties
 * convert on the way in with ToString and on the way out through ConvertType, so the text in the
 * fields is exactly what ToString emits. Fields start as null, which renders as an empty tag.
 * SetProtocolName stores order, and GetResponseVO returns a new OrderResponseVO.
 */
using System.Text;
using CommunicateInterface.Zenvovel.VO.XmlVO;
using IssueProtocol.Zenvovel.VO.IssueResponseVO.IssueTradeResponseVO;

namespace IssueProtocol.Zenvovel.VO.IssueRequestVO.IssueTradeRequestVO
{
    public class OrderRequestVO : RequestVO
    {
        #region FIELD

        private string U;
        private string BS;
        private string COI;
        private string OP;
        private string OQ;
        private string TI;
        private string SI;

        #endregion

        public override ResponseVO GetResponseVO()
        {
            return new OrderResponseVO();
        }

        public override bool IsSafeCommunicateUrl()
        {
            return true;
        }

        /// <summary>
        /// 消息UserID
        /// </summary>
        public string UserID
        {
            get { return U; }
            set { U = value; }
        }

        /// <summary>
        /// 消息BuySell
        /// </summary>
        public short BuySell
        {
            get { return UtilCommon.ConvertType.StrToShort(BS); }
            // The short is stored as its decimal text, so 1 becomes "1"; this class places no
            // limit on which values are allowed.
            set { BS = value.ToString(); }
        }

        /// <summary>
        /// 消息COI
        /// </summary>
        public string CommodityID
        {
            get { return COI; }
            set { COI = value; }
        }

        /// <summary>
        /// 消息OP
        /// </summary>
        public double OrderPrice
        {
            get { return UtilCommon.ConvertType.StrToDouble(OP); }
            // double.ToString() formats with the current culture, so the decimal separator in OP
            // and in the dump follows that culture; 12.5 gives "12.5" under a culture that uses
            // '.'.
            set { OP = value.ToString(); }
        }

        /// <summary>
        /// 订单量
        /// </summary>
        public long OrderQuantity
        {
            get { return UtilCommon.ConvertType.StrToLong(OQ); }
            // A quantity of 300 is stored as "300" and read back through ConvertType.StrToLong.
            set { OQ = value.ToString(); }
        }

        /// <summary>
        /// 消息TimeConsuming
        /// </summary>
        public string TimeConsuming
        {
            get { return TI; }
            set { TI = value; }
        }

        /// <summary>
        /// 消息SessionID
        /// </summary>
        public long SessionID
        {
            get { return UtilCommon.ConvertType.StrToLong(SI); }
            set { SI = value.ToString(); }
        }

        #region METHOD

        public override string ToString()
        {
            StringBuilder Message = new StringBuilder();
            Message.Append("##########" + protocolName + "##########\r\n");
            Message.Append("<U>" + U + "</U>");
            // The output lists COI before BS, unlike the field order, and then OP, OQ, TI and SI.
            Message.Append("<COI>" + COI + "</COI>");
            Message.Append("<BS>" + BS + "</BS>");
            Message.Append("<OP>" + OP + "</OP>");
            Message.Append("<OQ>" + OQ + "</OQ>");
            Message.Append("<TI>" + TI + "</TI>");
            Message.Append("<SI>" + SI + "</SI>");
            return Message.ToString();
        }

        protected override void SetProtocolName()
        {
            protocolName = EProtocolName.order.ToString();
        }

        #endregion
    }
}
