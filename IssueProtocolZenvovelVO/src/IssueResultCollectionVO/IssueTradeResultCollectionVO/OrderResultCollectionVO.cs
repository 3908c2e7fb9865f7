/*
 * Holds one order row as raw strings that typed properties both read and write. Each setter
 * converts its value with ToString, and each getter parses the stored text back with ConvertType,
 * so values round-trip through text. ToString writes the stored strings as tags in a fixed order,
 * with the commodity placed right after the order number.
 */
using System;
using System.Text;
using UtilCommon;

namespace IssueProtocol.Zenvovel.VO.IssueResultCollectionVO.IssueTradeResultCollectionVO
{
    public class OrderResultCollectionVO
    {
        #region Attribute.
        private String ON = String.Empty;
        private String OT = String.Empty;
        private String OS = String.Empty;
        private String BS = String.Empty;
        private String COI = String.Empty;
        private String OP = String.Empty;
        private String OQ = String.Empty;
        private String BAL  = String.Empty;
        private String WDT = String.Empty;
        #endregion

        #region Attribute_SET.
        /// <summary>
        /// 获取或设置委托号
        /// </summary>
        public Int64 OrderNo
        {
            // Setting 1001 stores "1001", and the getter re-parses that text on each read.
            set { ON = value.ToString(); }
            get { return ConvertType.StrToLong(ON); }
        }

        /// <summary>
        /// 获取或设置委托时间
        /// </summary>
        public String OrderTime
        {
            set { OT = value; }
            get { return OT; }
        }

        /// <summary>
        /// 获取或设置委托状态OrderStatus
        /// 1:未成交
        /// 2:部分成交
        /// 3:全部成交
        /// 4:全部撤消
        /// 5:部分成交，剩余撤消
        /// 6:全部撤消（交易所删除）
        /// 7:部分成交，剩余撤消（交易所删除）
        /// 8: 挂单
        /// 9: 所有
        /// </summary>
        public Int16 Status
        {
            // Status and BSFlag are stored with Int16.ToString. Setting Status to 3 leaves OS as
            // "3", which ToString later emits as <OS>3</OS>.
            set { OS = value.ToString(); }
            get { return ConvertType.StrToShort(OS); }
        }

        /// <summary>
        /// 获取或设置买卖标志
        /// 1-买入
        /// 2-卖出
        /// 3-买卖
        /// </summary>
        public Int16 BSFlag
        {
            set { BS = value.ToString(); }
            get { return ConvertType.StrToShort(BS); }
        }

        /// <summary>
        /// 获取或设置商品代码CommodityID
        /// </summary>
        public String CommodityID
        {
            set { COI = value; }
            get { return COI; }
        }

        /// <summary>
        /// 获取或设置委托价格
        /// </summary>
        public Double OrderPrice
        {
            // Double.ToString uses the current culture, so 12.5 is stored as "12,5" under a
            // culture that uses a comma as the decimal separator. The getter has to parse the same
            // form for the value to round-trip.
            set { OP = value.ToString(); }
            get { return ConvertType.StrToDouble(OP); }
        }

        /// <summary>
        /// 获取或设置委托量
        /// </summary>
        public Int64 OrderQuantity
        {
            set { OQ = value.ToString(); }
            get { return ConvertType.StrToLong(OQ); }
        }

        /// <summary>
        /// 获取或设置剩余量BalanceQty
        /// 剩余数量=委托数量－撤销数量－成交数量
        /// </summary>
        public Int64 BalanceQty
        {
            // BAL is stored as given, not computed from OQ and the other quantities.
            set { BAL = value.ToString(); }
            get { return ConvertType.StrToLong(BAL); }
        }

        /// <summary>
        /// 获取或设置撤销时间,为NULL代表未撤销
        /// </summary>
        public String WithdrawTime
        {
            set { WDT = value; }
            get { return WDT; }
        }
        #endregion

        /// <summary>
        /// 转换[ON]、[OT]、[OS]、[BS]、[COI]、[OP]、[OQ]、[BAL]、[WDT]字段为Xml格式字符串。
        /// </summary>
        /// <returns></returns>
        public override string ToString()
        {
            // The order is ON, COI, OT, then the remaining fields in declaration order. COI moves
            // ahead of OT relative to the fields.
            StringBuilder st = new StringBuilder();

            st.Append("<ON>" + ON + "</ON>");
            st.Append("<COI>" + COI + "</COI>");
            st.Append("<OT>" + OT + "</OT>");
            st.Append("<OS>" + OS + "</OS>");
            st.Append("<BS>" + BS + "</BS>");
            st.Append("<OP>" + OP + "</OP>");
            st.Append("<OQ>" + OQ + "</OQ>");
            st.Append("<BAL>" + BAL + "</BAL>");
            st.Append("<WDT>" + WDT + "</WDT>");

            return st.ToString();
        }
    }
}
