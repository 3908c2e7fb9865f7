/*
 * Holds one order query row as raw strings and gives every property both a getter and a setter.
 * Getters parse the text on each read, while setters store value.ToString(), so a value set as a
 * number is held, and later emitted, as its text form. ToString writes all eighteen fields as
 * tagged elements in an order of its own.
 */
using System.Text;

namespace DirectsellProtocol.Zenvovel.VO.DirectsellResultCollectionVO.DirectsellTradeResultCollectionVO
{
    /// <summary>
    /// 委托查询结果
    /// </summary>
    public class OrderResultCollectionVO
    {
	    #region 私有字段

        /// <summary>
        /// 委托号
        /// </summary>
        private string ON = string.Empty;

        /// <summary>
        /// 委托时间
        /// </summary>
        private string OT = string.Empty;

        /// <summary>
        /// 委托状态
        /// </summary>
        private string OS = string.Empty;

        /// <summary>
        /// 买卖
        /// </summary>
        private string BS = string.Empty;

        /// <summary>
        /// 委托类型
        /// </summary>
        private string OC = string.Empty;

        /// <summary>
        /// 转让方式
        /// </summary>
        private string CM = string.Empty;

        /// <summary>
        /// 转让时点类型
        /// </summary>
        private string ST = string.Empty;

        /// <summary>
        /// 转让时点的指定升贴水
        /// </summary>
        private string SP = string.Empty;

        /// <summary>
        /// 转让持仓单号
        /// </summary>
        private string SH = string.Empty;

        /// <summary>
        /// 商品代码
        /// </summary>
        private string COI = string.Empty;

        private string OP = string.Empty;

        private string OQ = string.Empty;

        private string FF = string.Empty;

        private string BAL = string.Empty;

        private string CF = string.Empty;

        /// <summary>
        /// BT alone has no initializer, so until BillOrderType is set it is null, and ToString
        /// writes an empty BT element.
        /// </summary>
        private string BT;

        private string WDT = string.Empty;
        /// <summary>
        /// 委托类别
        /// </summary>
        private string OPT = string.Empty;

        #endregion

        #region 公开属性

        /// <summary>
        /// 委托类别
        /// </summary>
        public short OrderType
        {
            // OrderType reads OPT and BillOrderType reads BT; the two share the same existing
            // label but read different fields and are independent of each other.
            get { return UtilCommon.ConvertType.StrToShort(OPT); }
            set { OPT = value.ToString(); }
        }

        /// <summary>
        /// 委托号
        /// </summary>
        public long OrderNo
        {
            get { return UtilCommon.ConvertType.StrToLong(ON); }
            // Setting a long stores its text, so 1024 becomes "1024", which the getter parses back
            // and ToString emits as the content of ON.
            set { ON = value.ToString(); }
        }

        /// <summary>
        /// 委托时间
        /// </summary>
        public string OrderTime
        {
            get { return OT; }
            // Calling ToString on a string returns that same string, so OrderTime keeps exactly
            // what was set.
            set { OT = value.ToString(); }
        }

        /// <summary>
        /// 委托状态
        /// </summary>
        public short Status
        {
            get { return UtilCommon.ConvertType.StrToShort(OS); }
            set { OS = value.ToString(); }
        }

        /// <summary>
        /// 买卖
        /// </summary>
        public short BuySell
        {
            get { return UtilCommon.ConvertType.StrToShort(BS); }
            // Setting 1 writes "1" into BS, which ToString then emits as the content of the BS
            // element.
            set { BS = value.ToString(); }
        }

        /// <summary>
        /// 委托类型
        /// </summary>
        public short OrderTransfer
        {
            get { return UtilCommon.ConvertType.StrToShort(OC); }
            set { OC = value.ToString(); }
        }

        /// <summary>
        /// 转让方式
        /// </summary>
        public short TransferMode
        {
            get { return UtilCommon.ConvertType.StrToShort(CM); }
            set { CM = value.ToString(); }
        }

        /// <summary>
        /// 转让时点类型
        /// </summary>
        public short TimeTransferFlag
        {
            // TimeTransferFlag passes 0 as a second argument to StrToShort, unlike the other short
            // getters in this class.
            get { return UtilCommon.ConvertType.StrToShort(ST, 0); }
            set { ST = value.ToString(); }
        }

        /// <summary>
        /// 转让时点的指定升贴水
        /// </summary>
        public double TransferPrice
        {
            get { return UtilCommon.ConvertType.StrToDouble(SP); }
            // Setting a value stores the double's ToString text in place of the SP text held
            // before, so ToString then emits the value in that new form.
            set { SP = value.ToString(); }
        }

        /// <summary>
        /// 转让持仓单号
        /// </summary>
        public string TransferHoldID
        {
            get { return SH; }
            // TransferHoldID is kept as text in both directions, and SH is never parsed.
            set { SH = value.ToString(); }
        }

        /// <summary>
        /// 商品代码
        /// </summary>
        public string CommodityID
        {
            get { return COI; }
            set { COI = value.ToString(); }
        }

        public double OrderPrice
        {
            get { return UtilCommon.ConvertType.StrToDouble(OP); }
            set { OP = value.ToString(); }
        }

        public long OrderQuantity
        {
            get { return UtilCommon.ConvertType.StrToLong(OQ); }
            set { OQ = value.ToString(); }
        }

        /// <summary>
        /// 冻结货款
        /// </summary>
        public double FrozenFund
        {
            // FrozenFund passes 0 as a second argument to StrToDouble, and it is the only double
            // getter in this class that does.
            get { return UtilCommon.ConvertType.StrToDouble(FF, 0); }
            set { FF = value.ToString(); }
        }

        /// <summary>
        /// 剩余数量
        /// </summary>
        public long BalanceQty
        {
            // BalanceQty and OrderQuantity read separate fields, and nothing here derives the
            // remaining quantity from the ordered one.
            get { return UtilCommon.ConvertType.StrToLong(BAL); }
            set { BAL = value.ToString(); }
        }

        /// <summary>
        /// 转让标识
        /// </summary>
        public short TransferFlag
        {
            get { return UtilCommon.ConvertType.StrToShort(CF); }
            // CF is a short code, and this class attaches no meaning to its values.
            set { CF = value.ToString(); }
        }

        /// <summary>
        /// 委托类别
        /// </summary>
        public short BillOrderType
        {
            get { return UtilCommon.ConvertType.StrToShort(BT); }
            set { BT = value.ToString(); }
        }

        /// <summary>
        /// 撤单时间
        /// </summary>
        public string WithdrawTime
        {
            get { return WDT; }
            // WithdrawTime stays text, like OrderTime, and no time parsing is done.
            set { WDT = value.ToString(); }
        }
        #endregion

        #region 公开方法

        /// <summary>
        /// Output order is ON, then OPT and COI, then the remaining fields in declaration order, so
        /// OPT, though declared last, appears second.
        /// </summary>
        public override string ToString()
        {
            StringBuilder build = new StringBuilder();

            // Each field is written as held, so a value set through a property appears here in the
            // form its setter stored.
            build.Append("<ON>" + ON + "</ON>");
            build.Append("<OPT>" + OPT + "</OPT>");
            build.Append("<COI>" + COI + "</COI>");
            build.Append("<OT>" + OT + "</OT>");
            build.Append("<OS>" + OS + "</OS>");
            build.Append("<BS>" + BS + "</BS>");
            build.Append("<OC>" + OC + "</OC>");
            build.Append("<CM>" + CM + "</CM>");
            build.Append("<ST>" + ST + "</ST>");
            build.Append("<SP>" + SP + "</SP>");
            build.Append("<SH>" + SH + "</SH>");
            build.Append("<OP>" + OP + "</OP>");
            build.Append("<OQ>" + OQ + "</OQ>");
            build.Append("<FF>" + FF + "</FF>");
            build.Append("<BAL>" + BAL + "</BAL>");
            build.Append("<CF>" + CF + "</CF>");
            build.Append("<BT>" + BT + "</BT>");
            build.Append("<WDT>" + WDT + "</WDT>");

            return build.ToString();
        }

        #endregion
    }
}
