/*
 * Builds the conditional-order query request. Each query parameter is held as a raw string field,
 * and the typed properties convert to and from those strings. ToString renders every field as a
 * tag under a header that carries the protocol name. The three overrides fill hooks of the base
 * RequestVO: SetProtocolName supplies the protocol name, GetResponseVO returns the response object
 * this request pairs with, and IsSafeCommunicateUrl returns a fixed true. A caller sets only the
 * properties it needs, and any field never set stays null and prints as an empty tag pair.
 */
using System.Text;
using CommunicateInterface.Zenvovel.VO.XmlVO;
using IssueProtocol.Zenvovel.VO.IssueResponseVO.IssueTradeResponseVO;

namespace IssueProtocol.Zenvovel.VO.IssueRequestVO.IssueTradeRequestVO
{
    /// <summary>
    /// 条件单查询请求VO
    /// </summary>
    public class ConditionOrderQueryRequestVO : RequestVO
    {
        #region FIELD

        /// <summary>
        /// Every field stays a string, even those exposed as numbers, so ToString writes the exact
        /// text last set. Typed setters store value.ToString(); for example, setting BuySell to 1
        /// stores "1".
        /// </summary>
        private string U;
        private string CUSTOMER_ID;
        private string BUY_SELL;
        private string SE_F;
        private string ORDER_S;
        private string CONTYPE;
        private string ORDER_NO;
        private string COMMODITY_ID;
        private string STARTNUM;
        private string RECCNT;
        private string SORTFLD;
        private string ISDESC;
        private string UT;
        private string PAGENUM;
        private string SI;

        #endregion

        /// <summary>
        /// 用户ID
        /// </summary>
        public string UserId
        {
            get { return U; }
            set { U = value; }
        }

        /// <summary>
        /// 客户代码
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
            // Every get converts the stored text back through UtilCommon.ConvertType, so the
            // number returned depends on that helper's handling of null or unparsable text rather
            // than on a cached value.
            get { return UtilCommon.ConvertType.StrToShort(BUY_SELL); }
            set { BUY_SELL = value.ToString(); }
        }

        /// <summary>
        /// 开平仓
        /// </summary>
        public short OrderType
        {
            get { return UtilCommon.ConvertType.StrToShort(SE_F); }
            set { SE_F = value.ToString(); }
        }

        /// <summary>
        /// 委托状态
        /// </summary>
        public string OrderStatus
        {
            get { return ORDER_S; }
            set { ORDER_S = value; }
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
        /// 委托单号
        /// </summary>
        public long OrderNO
        {
            // The value is stored as the long's decimal text, so an order number such as
            // 3000000000 is written in full rather than cut to the int range.
            get { return UtilCommon.ConvertType.StrToLong(ORDER_NO); }
            set { ORDER_NO = value.ToString(); }
        }

        /// <summary>
        /// 商品代码
        /// </summary>
        public string CommodityID
        {
            get { return COMMODITY_ID; }
            set { COMMODITY_ID = value; }
        }

        /// <summary>
        /// 起始行
        /// </summary>
        public int StartNum
        {
            // StartNum, RecordCount and CurPageNumber are separate fields, each written as its own
            // tag, and nothing here derives one from another; for example, setting CurPageNumber
            // leaves STARTNUM as it was.
            get { return UtilCommon.ConvertType.StrToInt(STARTNUM); }
            set { STARTNUM = value.ToString(); }
        }

        /// <summary>
        /// 记录数
        /// </summary>
        public int RecordCount
        {
            get { return UtilCommon.ConvertType.StrToInt(RECCNT); }
            set { RECCNT = value.ToString(); }
        }

        /// <summary>
        /// 排序字段
        /// </summary>
        public string SortField
        {
            get { return SORTFLD; }
            set { SORTFLD = value; }
        }

        /// <summary>
        /// 是否降序
        /// </summary>
        public short IsDesc
        {
            get { return UtilCommon.ConvertType.StrToShort(ISDESC); }
            set { ISDESC = value.ToString(); }
        }

        /// <summary>
        /// 更新时间
        /// </summary>
        public long UpdateTime
        {
            get { return UtilCommon.ConvertType.StrToLong(UT); }
            set { UT = value.ToString(); }
        }

        /// <summary>
        /// 当前页
        /// </summary>
        public int CurPageNumber
        {
            get { return UtilCommon.ConvertType.StrToInt(PAGENUM); }
            set { PAGENUM = value.ToString(); }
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
            return new ConditionOrderQueryResponseVO();
        }

        public override bool IsSafeCommunicateUrl()
        {
            return true;
        }

        protected override void SetProtocolName()
        {
            // The enum member's name becomes the protocol name text, so renaming
            // conditionorder_query in EProtocolName changes the header that ToString prints.
            protocolName = EProtocolName.conditionorder_query.ToString();
        }

        public override string ToString()
        {
            StringBuilder strReturn = new StringBuilder();
            // Only the header line ends with CRLF, and the field tags after it are appended with
            // no separators, so all fields come out on one line, e.g.
            // <U>u1</U><CUSTOMER_ID>c1</CUSTOMER_ID>.
            strReturn.Append("##########" + protocolName + "##########\r\n");
            // Values are concatenated as they are, without escaping, so a value containing < or &
            // appears in the text unchanged. Tag order follows the field declaration order.
            strReturn.Append("<U>" + U + "</U>");
            strReturn.Append("<CUSTOMER_ID>" + CUSTOMER_ID + "</CUSTOMER_ID>");
            strReturn.Append("<BUY_SELL>" + BUY_SELL + "</BUY_SELL>");
            strReturn.Append("<SE_F>" + SE_F + "</SE_F>");
            strReturn.Append("<ORDER_S>" + ORDER_S + "</ORDER_S>");
            strReturn.Append("<CONTYPE>" + CONTYPE + "</CONTYPE>");
            strReturn.Append("<ORDER_NO>" + ORDER_NO + "</ORDER_NO>");
            strReturn.Append("<COMMODITY_ID>" + COMMODITY_ID + "</COMMODITY_ID>");
            strReturn.Append("<STARTNUM>" + STARTNUM + "</STARTNUM>");
            strReturn.Append("<RECCNT>" + RECCNT + "</RECCNT>");
            strReturn.Append("<SORTFLD>" + SORTFLD + "</SORTFLD>");
            strReturn.Append("<ISDESC>" + ISDESC + "</ISDESC>");
            strReturn.Append("<UT>" + UT + "</UT>");
            strReturn.Append("<PAGENUM>" + PAGENUM + "</PAGENUM>");
            strReturn.Append("<SI>" + SI + "</SI>");
            return strReturn.ToString();
        }
    }
}
