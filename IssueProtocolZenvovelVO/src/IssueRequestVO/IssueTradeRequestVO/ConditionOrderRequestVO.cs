/*
 * Builds the conditional order placement request. It carries the order itself (side, commodity,
 * price, quantity, basis and closing options) and its trigger condition (condition commodity,
 * type, operator, price and expiry), each held as a raw string field behind a typed property.
 * Setters turn numbers into text, and getters convert them back through UtilCommon.ConvertType on
 * every read. ToString writes the protocol name as a header, then one tag per field in declaration
 * order. The overrides supply the protocol name, a new ConditionOrderResponseVO and a fixed true
 * for IsSafeCommunicateUrl, and unset fields stay null and print as empty tags.
 */
using System.Text;
using CommunicateInterface.Zenvovel.VO.XmlVO;
using IssueProtocol.Zenvovel.VO.IssueResponseVO.IssueTradeResponseVO;

namespace IssueProtocol.Zenvovel.VO.IssueRequestVO.IssueTradeRequestVO
{
    /// <summary>
    /// 条件下单请求VO
    /// </summary>
    public class ConditionOrderRequestVO : RequestVO
    {
        #region FIELD

        /// <summary>
        /// Fields keep the tag names that ToString uses, but several properties have different
        /// names: OrderConmmodityID maps to COMMODITY_ID, OrderType to SETTLE_BASIS and
        /// SpecialOrderType to SO. Trace a tag by its field, not by its property name.
        /// </summary>
        private string U;
        private string FIRM_ID;
        private string TRADER_ID;
        private string CUSTOMER_ID;
        private string BUY_SELL;
        private string COMMODITY_ID;
        private string PRICE;
        private string QTY;
        private string SETTLE_BASIS;
        private string CLOSEMODE;
        private string TIMEFLAG;
        private string L_PRICE;
        private string BILLTYPE;
        private string SO;
        private string CONCOMMODITYID;
        private string CONTYPE;
        private string CONOPERATOR;
        private string CONPRICE;
        private string CONEXPIRE;
        private string SI;

        #endregion

        /// <summary>
        /// 用户ID
        /// </summary>
        public string UserID
        {
            get { return U; }
            set { U = value; }
        }

        /// <summary>
        /// 交易商编号
        /// </summary>
        public string FirmID
        {
            get { return FIRM_ID; }
            set { FIRM_ID = value; }
        }

        /// <summary>
        /// 交易员帐号
        /// </summary>
        public string TraderID
        {
            get { return TRADER_ID; }
            set { TRADER_ID = value; }
        }

        /// <summary>
        /// 投资者帐号
        /// </summary>
        public string CustomerID
        {
            get { return CUSTOMER_ID; }
            set { CUSTOMER_ID = value; }
        }

        /// <summary>
        /// 买卖
        /// </summary>
        public short BuySell
        {
            // Setting BuySell stores the short's text, e.g. 1 becomes "1", and reading it back
            // goes through StrToShort on each get.
            get { return UtilCommon.ConvertType.StrToShort(BUY_SELL); }
            set { BUY_SELL = value.ToString(); }
        }

        /// <summary>
        /// 委托的品种
        /// </summary>
        public string OrderConmmodityID
        {
            get { return COMMODITY_ID; }
            set { COMMODITY_ID = value; }
        }

        /// <summary>
        /// 委托的价格
        /// </summary>
        public double OrderPrice
        {
            // double.ToString() formats with the current thread culture, so the text stored for a
            // price such as 12.5 follows that culture's decimal separator. The same applies to
            // AppointColsePrice and ConditionPrice.
            get { return UtilCommon.ConvertType.StrToDouble(PRICE); }
            set { PRICE = value.ToString(); }
        }

        /// <summary>
        /// 下单量
        /// </summary>
        public long OrderQuantity
        {
            get { return UtilCommon.ConvertType.StrToLong(QTY); }
            set { QTY = value.ToString(); }
        }

        /// <summary>
        /// 投机、套保
        /// </summary>
        public short OrderType
        {
            get { return UtilCommon.ConvertType.StrToShort(SETTLE_BASIS); }
            set { SETTLE_BASIS = value.ToString(); }
        }

        /// <summary>
        /// 自动平仓类型
        /// </summary>
        public short CloseMode
        {
            get { return UtilCommon.ConvertType.StrToShort(CLOSEMODE); }
            set { CLOSEMODE = value.ToString(); }
        }

        /// <summary>
        /// 指定时间标志
        /// </summary>
        public short AppointTimeFlag
        {
            get { return UtilCommon.ConvertType.StrToShort(TIMEFLAG); }
            set { TIMEFLAG = value.ToString(); }
        }

        /// <summary>
        /// 自动平仓预设价
        /// </summary>
        public double AppointColsePrice
        {
            // The automatic-close preset price is a field separate from PRICE and CONPRICE, and
            // setting it leaves those two as they were.
            get { return UtilCommon.ConvertType.StrToDouble(L_PRICE); }
            set { L_PRICE = value.ToString(); }
        }

        /// <summary>
        /// 大宗交易类型
        /// </summary>
        public short BillTradeType
        {
            get { return UtilCommon.ConvertType.StrToShort(BILLTYPE); }
            set { BILLTYPE = value.ToString(); }
        }

        /// <summary>
        /// 开仓/平仓
        /// </summary>
        public short SpecialOrderType
        {
            get { return UtilCommon.ConvertType.StrToShort(SO); }
            set { SO = value.ToString(); }
        }

        /// <summary>
        /// 条件品种
        /// </summary>
        public string ConCommodityID
        {
            // Each of the condition fields is set on its own, and the class places no check on
            // which combinations are filled in.
            get { return CONCOMMODITYID; }
            set { CONCOMMODITYID = value; }
        }

        /// <summary>
        /// 条件类型
        /// </summary>
        public short ConditionType
        {
            get { return UtilCommon.ConvertType.StrToShort(CONTYPE); }
            set { CONTYPE = value.ToString(); }
        }

        /// <summary>
        /// 运算符
        /// </summary>
        public short ConditionOperator
        {
            get { return UtilCommon.ConvertType.StrToShort(CONOPERATOR); }
            set { CONOPERATOR = value.ToString(); }
        }

        /// <summary>
        /// 条件价
        /// </summary>
        public double ConditionPrice
        {
            get { return UtilCommon.ConvertType.StrToDouble(CONPRICE); }
            set { CONPRICE = value.ToString(); }
        }

        /// <summary>
        /// 剩余时间
        /// </summary>
        public string RemaindTime
        {
            // Unlike the numeric properties, RemaindTime is passed through as text with no
            // conversion, so whatever format the caller supplies is written into CONEXPIRE
            // unchanged.
            get { return CONEXPIRE; }
            set { CONEXPIRE = value; }
        }

        /// <summary>
        /// 会话ID
        /// </summary>
        public long SessionID
        {
            get { return UtilCommon.ConvertType.StrToLong(SI); }
            set { SI = value.ToString(); }
        }

        public override ResponseVO GetResponseVO()
        {
            // Each call returns a new ConditionOrderResponseVO, so no response object is reused
            // between calls.
            return new ConditionOrderResponseVO();
        }

        public override bool IsSafeCommunicateUrl()
        {
            return true;
        }

        protected override void SetProtocolName()
        {
            // The header that ToString prints is this enum member's name, conditionorder.
            protocolName = EProtocolName.conditionorder.ToString();
        }

        public override string ToString()
        {
            StringBuilder strReturn = new StringBuilder();
            // Only the header ends with CRLF; the twenty field tags follow on one line, each value
            // appended unescaped, e.g. <QTY>100</QTY>.
            strReturn.Append("##########" + protocolName + "##########\r\n");
            strReturn.Append("<U>" + U + "</U>");
            strReturn.Append("<FIRM_ID>" + FIRM_ID + "</FIRM_ID>");
            strReturn.Append("<TRADER_ID>" + TRADER_ID + "</TRADER_ID>");
            strReturn.Append("<CUSTOMER_ID>" + CUSTOMER_ID + "</CUSTOMER_ID>");
            strReturn.Append("<BUY_SELL>" + BUY_SELL + "</BUY_SELL>");
            strReturn.Append("<COMMODITY_ID>" + COMMODITY_ID + "</COMMODITY_ID>");
            strReturn.Append("<PRICE>" + PRICE + "</PRICE>");
            strReturn.Append("<QTY>" + QTY + "</QTY>");
            strReturn.Append("<SETTLE_BASIS>" + SETTLE_BASIS + "</SETTLE_BASIS>");
            strReturn.Append("<CLOSEMODE>" + CLOSEMODE + "</CLOSEMODE>");
            strReturn.Append("<TIMEFLAG>" + TIMEFLAG + "</TIMEFLAG>");
            strReturn.Append("<L_PRICE>" + L_PRICE + "</L_PRICE>");
            strReturn.Append("<BILLTYPE>" + BILLTYPE + "</BILLTYPE>");
            strReturn.Append("<SO>" + SO + "</SO>");
            strReturn.Append("<CONCOMMODITYID>" + CONCOMMODITYID + "</CONCOMMODITYID>");
            strReturn.Append("<CONTYPE>" + CONTYPE + "</CONTYPE>");
            strReturn.Append("<CONOPERATOR>" + CONOPERATOR + "</CONOPERATOR>");
            strReturn.Append("<CONPRICE>" + CONPRICE + "</CONPRICE>");
            strReturn.Append("<CONEXPIRE>" + CONEXPIRE + "</CONEXPIRE>");
            strReturn.Append("<SI>" + SI + "</SI>");
            return strReturn.ToString();
        }
    }
}
