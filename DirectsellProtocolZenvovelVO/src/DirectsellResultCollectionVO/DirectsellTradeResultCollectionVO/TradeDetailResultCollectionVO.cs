/*
 * Holds one trade detail row as raw strings, with a getter and a setter for each of its twenty
 * fields. Getters parse numbers on each read, and all but one setter write value.ToString() back
 * into the field, so a set value replaces the text held before. ToString emits every field as a
 * tagged element, but three fields appear under tag names that differ from their field names.
 */
using System.Text;

namespace DirectsellProtocol.Zenvovel.VO.DirectsellResultCollectionVO.DirectsellTradeResultCollectionVO
{
    /// <summary>
    /// 成交查询结果
    /// </summary>
    public class TradeDetailResultCollectionVO
    {
        #region 私有字段

        /// <summary>
        /// 成交单号
        /// </summary>
        private string TN = string.Empty;

        /// <summary>
        /// 委托单号
        /// </summary>
        private string ON = string.Empty;

        /// <summary>
        /// 成交时间
        /// </summary>
        private string TI = string.Empty;

        /// <summary>
        /// 买卖
        /// </summary>
        private string BS = string.Empty;

        /// <summary>
        /// 商品代码
        /// </summary>
        private string COI = string.Empty;

        /// <summary>
        /// 委托类型
        /// </summary>
        private string OC = string.Empty;

        /// <summary>
        /// 成交价(转让成交时为转让价)
        /// </summary>
        private string TP = string.Empty;

        /// <summary>
        /// 成交数量
        /// </summary>
        private string TQ = string.Empty;

        /// <summary>
        /// 成交金额(转让价格*成交数量)
        /// </summary>
        private string TFU = string.Empty;

        /// <summary>
        /// OP, CPL and ACF are read as doubles through TransferHoldPrice, TransferPL and
        /// AddCommFee.
        /// </summary>
        private string OP = string.Empty;

        /// <summary>
        /// 交易日
        /// </summary>
        private string ATD = string.Empty;

        private string CPL = string.Empty;

        /// <summary>
        /// 转让交易税
        /// </summary>
        private string CAT = string.Empty;

        /// <summary>
        /// 交易手续费
        /// </summary>
        private string TF = string.Empty;

        private string ACF = string.Empty;

        /// <summary>
        /// 交易持仓单号
        /// </summary>
        private string HN = string.Empty;

        /// <summary>
        /// 转让成交成交类型
        /// </summary>
        private string TT = string.Empty;

        /// <summary>
        /// OB is the one field whose setter stores the value directly instead of calling
        /// value.ToString().
        /// </summary>
        private string OB = string.Empty;

        /// <summary>
        /// 委托类别
        /// </summary>
        private string OPT = string.Empty;

        private string OO = string.Empty;

        #endregion

        #region 公开属性

        /// <summary>
        /// 成交单号
        /// </summary>
        public long TradeNo
        {
            // Setting a long stores its text, so 5001 becomes "5001", and ToString then emits it
            // as the content of TN.
            get { return UtilCommon.ConvertType.StrToLong(TN); }
            set { TN = value.ToString(); }
        }

        /// <summary>
        /// 委托单号
        /// </summary>
        public long OrderNo
        {
            get { return UtilCommon.ConvertType.StrToLong(ON); }
            set { ON = value.ToString(); }
        }

        /// <summary>
        /// 成交时间
        /// </summary>
        public string TradeTime
        {
            get { return TI; }
            // The time field TI and the date field ATD stay text in both directions.
            set { TI = value.ToString(); }
        }

        /// <summary>
        /// 买卖
        /// </summary>
        public short BuySell
        {
            get { return UtilCommon.ConvertType.StrToShort(BS); }
            // BuySell stores short text such as "1", and the meaning of a value as a side is not
            // defined here.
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
        /// 商品代码
        /// </summary>
        public string CommodityID
        {
            get { return COI; }
            set { COI = value.ToString(); }
        }

        /// <summary>
        /// 成交价(转让成交时为转让价)
        /// </summary>
        public double TradePrice
        {
            // Here TP is a price parsed as double, unlike the TP field of
            // CommodityResultCollectionVO, which is a mode code.
            get { return UtilCommon.ConvertType.StrToDouble(TP); }
            set { TP = value.ToString(); }
        }

        /// <summary>
        /// 成交数量
        /// </summary>
        public long TradeQty
        {
            get { return UtilCommon.ConvertType.StrToLong(TQ); }
            set { TQ = value.ToString(); }
        }

        /// <summary>
        /// 成交后货款
        /// </summary>
        public double TradeAmount
        {
            // TFU is only read as stored: for a price of 10.5 and a quantity of 4 the field
            // comment describes 42, but this getter never computes that product and simply parses
            // TFU.
            get { return UtilCommon.ConvertType.StrToDouble(TFU); }
            set { TFU = value.ToString(); }
        }

        public double TransferHoldPrice
        {
            get { return UtilCommon.ConvertType.StrToDouble(OP); }
            set { OP = value.ToString(); }
        }

        /// <summary>
        /// 转让成交盈亏
        /// </summary>
        public double TransferPL
        {
            // The profit and loss, tax and fee fields are independent doubles, and no net amount
            // is computed from them.
            get { return UtilCommon.ConvertType.StrToDouble(CPL); }
            set { CPL = value.ToString(); }
        }

        /// <summary>
        /// 转让交易税
        /// </summary>
        public double TransferAddedTax
        {
            get { return UtilCommon.ConvertType.StrToDouble(CAT); }
            set { CAT = value.ToString(); }
        }

        /// <summary>
        /// 交易手续费
        /// </summary>
        public double TradeFee
        {
            get { return UtilCommon.ConvertType.StrToDouble(TF); }
            set { TF = value.ToString(); }
        }

        public double AddCommFee
        {
            get { return UtilCommon.ConvertType.StrToDouble(ACF); }
            set { ACF = value.ToString(); }
        }

        /// <summary>
        /// 交易持仓单号
        /// </summary>
        public string TransferHoldID
        {
            get { return HN; }
            // TransferHoldID maps to HN and stays text.
            set { HN = value.ToString(); }
        }

        /// <summary>
        /// 交易日期
        /// </summary>
        public string TransferTradeDay
        {
            get { return ATD; }
            set { ATD = value.ToString(); }
        }

        /// <summary>
        /// 转让成交类型
        /// </summary>
        public short TradeType
        {
            get { return UtilCommon.ConvertType.StrToShort(TT); }
            // TradeType and OrderTransfer are separate short codes read from TT and OC.
            set { TT = value.ToString(); }
        }

        public string PendingUserID
        {
            get { return OB; }
            // Storing the value directly keeps null as null, so ToString then writes an empty OB
            // element; the other setters call value.ToString() instead.
            set { OB = value; }
        }

        /// <summary>
        /// 委托类别
        /// </summary>
        public short OrderType
        {
            get { return UtilCommon.ConvertType.StrToShort(OPT); }
            set { OPT = value.ToString(); }
        }

        public long PendingOrderNo
        {
            get { return UtilCommon.ConvertType.StrToLong(OO); }
            // PendingOrderNo and OrderNo hold two separate numbers, read from OO and ON.
            set { OO = value.ToString(); }
        }

        #endregion

        #region 公开方法

        /// <summary>
        /// Field order differs from the declarations: COI is written second, before ON, and ATD is
        /// written after TT.
        /// </summary>
        public override string ToString()
        {
            StringBuilder build = new StringBuilder();

            build.Append("<TN>" + TN + "</TN>");
            build.Append("<COI>" + COI + "</COI>");
            build.Append("<ON>" + ON + "</ON>");
            build.Append("<TI>" + TI + "</TI>");
            // BS is emitted under the TY tag, so a reader of this text finds the side code as TY.
            build.Append("<TY>" + BS + "</TY>");
            build.Append("<OC>" + OC + "</OC>");
            build.Append("<TP>" + TP + "</TP>");
            build.Append("<TQ>" + TQ + "</TQ>");
            // TFU is emitted under the TPM tag.
            build.Append("<TPM>" + TFU + "</TPM>");
            build.Append("<OP>" + OP + "</OP>");
            build.Append("<CPL>" + CPL + "</CPL>");
            build.Append("<CAT>" + CAT + "</CAT>");
            build.Append("<TF>" + TF + "</TF>");
            build.Append("<ACF>" + ACF + "</ACF>");
            // HN is emitted under the WF tag, not HN.
            build.Append("<WF>" + HN + "</WF>");
            build.Append("<TT>" + TT + "</TT>");
            // ATD is written after TT, later than its declared position.
            build.Append("<ATD>" + ATD + "</ATD>");
            build.Append("<OB>" + OB + "</OB>");
            build.Append("<OPT>" + OPT + "</OPT>");
            build.Append("<OO>" + OO + "</OO>");

            return build.ToString();
        }

        #endregion
    }
}
