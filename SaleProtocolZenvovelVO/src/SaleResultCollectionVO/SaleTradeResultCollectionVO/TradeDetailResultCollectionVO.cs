/*
 * Holds one trade record as raw strings and exposes a read-write property for every field. Each
 * numeric setter stores value.ToString() and each getter parses the string back through
 * ConvertType, so numbers round-trip through text on every access. The trade time, commodity ID
 * and pending user ID pass through as plain strings. ToString writes the first twenty-one fields
 * as tagged text named after the fields and leaves out the three withholding tax fields declared
 * last.
 */
using System.Text;
using UtilCommon;
using SaleProtocol.Zenvovel.VO.SaleResultCollectionVO;

namespace SaleProtocol.Zenvovel.VO.SaleResultCollectionVO.SaleTradeResultCollectionVO
{
    public class TradeDetailResultCollectionVO
    {
        #region tradeDetailResult

        /// <summary>
        /// All twenty-four fields default to empty strings, and any of them can be replaced through
        /// its property's setter.
        /// </summary>
        private string TN = string.Empty;
        private string ON = string.Empty;
        private string TI = string.Empty;
        private string TY = string.Empty;
        private string COI = string.Empty;
        private string TP = string.Empty;
        private string TQ = string.Empty;
        private string TPM = string.Empty;
        private string OP = string.Empty;
        private string CPL = string.Empty;
        private string CAT = string.Empty;
        private string TF = string.Empty;
        private string ACF = string.Empty;
        private string WF = string.Empty;
        private string IF = string.Empty;
        private string TRF = string.Empty;
        private string TT = string.Empty;
        private string PI = string.Empty;
        private string OT = string.Empty;
        private string PON = string.Empty;
        private string CF = string.Empty;

        /// <summary>
        /// These three withholding fields are read and written through properties declared after
        /// the main region, and ToString does not include them.
        /// </summary>
        private string WHAF = string.Empty;
        private string WHCF = string.Empty;
        private string WHEF = string.Empty;
        #endregion tradeDetailResult

        #region

        /// <summary>
        ///  成交号
        /// </summary>
        public long TradeNo
        {
            // TN is parsed to long on read; setting 1001 stores "1001", which reads back as 1001.
            get { return ConvertType.StrToLong(TN); }
            set { TN = value.ToString(); }
        }

        /// <summary>
        ///  委托号
        /// </summary>
        public long OrderNo
        {
            get { return ConvertType.StrToLong(ON); }
            set { ON = value.ToString(); }
        }

        /// <summary>
        /// 交易时间
        /// </summary>
        public string TradeTime
        {
            get { return TI; }
            // TradeTime stores whatever string is set, including null, with no format check.
            set { TI = value; }
        }

        /// <summary>
        ///  买卖标识 0卖 1买
        /// </summary>
        public short BSFlag
        {
            // BSFlag round-trips through TY: setting 1 stores "1" and the getter returns 1. The
            // setter does not limit values to 0 or 1, so any short is stored.
            get { return ConvertType.StrToShort(TY); }
            set { TY = value.ToString(); }
        }

        /// <summary>
        /// 商品代码
        /// </summary>
        public string CommodityID
        {
            get { return COI; }
            set { COI = value; }
        }

        /// <summary>
        /// 成交价格
        /// </summary>
        public double TradePrice
        {
            get { return ConvertType.StrToDouble(TP); }
            // double.ToString() formats with the current culture, so the text stored in TP, and
            // later written by ToString, follows that culture's decimal separator.
            set { TP = value.ToString(); }
        }

        /// <summary>
        /// 成交数量
        /// </summary>
        public long TradeQty
        {
            get { return ConvertType.StrToLong(TQ); }
            set { TQ = value.ToString(); }
        }

        /// <summary>
        ///  成交金额
        /// </summary>
        public double TradePayment
        {
            get { return ConvertType.StrToDouble(TPM); }
            set { TPM = value.ToString(); }
        }

        /// <summary>
        ///  建仓价
        /// </summary>
        public double TransferPrice
        {
            // TransferPrice is backed by the field OP, which ToString writes under the OP tag.
            get { return ConvertType.StrToDouble(OP); }
            set { OP = value.ToString(); }
        }

        /// <summary>
        /// 平仓盈亏
        /// </summary>
        public double Close_PL
        {
            get { return ConvertType.StrToDouble(CPL); }
            set { CPL = value.ToString(); }
        }

        /// <summary>
        ///  平仓加收
        /// </summary>
        public double CloseAddedTax
        {
            get { return ConvertType.StrToDouble(CAT); }
            set { CAT = value.ToString(); }
        }

        /// <summary>
        ///  交易手续费
        /// </summary>
        public double TradeFee
        {
            get { return ConvertType.StrToDouble(TF); }
            set { TF = value.ToString(); }
        }

        /// <summary>
        ///  追加资金占用费
        /// </summary>
        public double AddCommFee
        {
            // Each fee property from TF through TRF maps to its own field, so fees are kept
            // separately and never summed here.
            get { return ConvertType.StrToDouble(ACF); }
            set { ACF = value.ToString(); }
        }

        /// <summary>
        ///  仓储费
        /// </summary>
        public double StorageFee
        {
            get { return ConvertType.StrToDouble(WF); }
            set { WF = value.ToString(); }
        }

        /// <summary>
        ///  保险费
        /// </summary>
        public double InsuranceFee
        {
            get { return ConvertType.StrToDouble(IF); }
            set { IF = value.ToString(); }
        }

        /// <summary>
        ///  托管费
        /// </summary>
        public double TrusteeFee
        {
            get { return ConvertType.StrToDouble(TRF); }
            set { TRF = value.ToString(); }
        }

        /// <summary>
        ///  成交类型 0订货成交 1限价成交
        /// </summary>
        public short TradeType
        {
            // TradeType stores any short, not only the 0 and 1 listed above, and keeps the value
            // as text in TT.
            get { return ConvertType.StrToShort(TT); }
            set { TT = value.ToString(); }
        }

        /// <summary>
        ///  对应用户
        /// </summary>
        public string PendingUserID
        {
            get { return PI; }
            set { PI = value; }
        }

        /// <summary>
        ///  委托类型
        /// </summary>
        public short OrderType
        {
            // OrderType is kept in OT and parsed as short on every read.
            get { return ConvertType.StrToShort(OT); }
            set { OT = value.ToString(); }
        }

        /// <summary>
        ///  对应委托号
        /// </summary>
        public long PendingOrderNo
        {
            // PendingOrderNo is the long stored in PON, separate from OrderNo in ON.
            get { return ConvertType.StrToLong(PON); }
            set { PON = value.ToString(); }
        }

        /// <summary>
        /// 操作手续费
        /// </summary>
        public double CommissionFee
        {
            get { return ConvertType.StrToDouble(CF); }
            set { CF = value.ToString(); }
        }

        #endregion tradeDetailResult


        /// <summary>
        /// 代扣增值税
        /// </summary>
        public double WithholdAddedFee
        {
            // The three withholding properties follow the same pattern as the others: store as a
            // string, parse on read.
            get { return ConvertType.StrToDouble(WHAF); }
            set { WHAF = value.ToString(); }
        }
        /// <summary>
        /// 代扣城建税
        /// </summary>
        public double WithholdCityFee
        {
            get { return ConvertType.StrToDouble(WHCF); }
            set { WHCF = value.ToString(); }
        }

        /// <summary>
        /// 代扣教育费附加费
        /// </summary>
        public double WithholdEducationalFee
        {
            get { return ConvertType.StrToDouble(WHEF); }
            set { WHEF = value.ToString(); }
        }



        public override string ToString()
        {
            StringBuilder result = new StringBuilder();
            // COI is written second, between TN and ON, although it is declared fifth; the
            // remaining tags follow declaration order.
            result.Append("<TN>" + TN + "</TN>");
            result.Append("<COI>" + COI + "</COI>");
            result.Append("<ON>" + ON + "</ON>");
            result.Append("<TI>" + TI + "</TI>");
            result.Append("<TY>" + TY + "</TY>");
            result.Append("<TP>" + TP + "</TP>");
            result.Append("<TQ>" + TQ + "</TQ>");
            result.Append("<TPM>" + TPM + "</TPM>");
            result.Append("<OP>" + OP + "</OP>");
            result.Append("<CPL>" + CPL + "</CPL>");
            result.Append("<CAT>" + CAT + "</CAT>");
            result.Append("<TF>" + TF + "</TF>");
            result.Append("<ACF>" + ACF + "</ACF>");
            result.Append("<WF>" + WF + "</WF>");
            result.Append("<IF>" + IF + "</IF>");
            result.Append("<TRF>" + TRF + "</TRF>");
            result.Append("<TT>" + TT + "</TT>");
            result.Append("<PI>" + PI + "</PI>");
            result.Append("<OT>" + OT + "</OT>");
            result.Append("<PON>" + PON + "</PON>");
            // Output ends with CF, and WHAF, WHCF and WHEF are never appended.
            result.Append("<CF>" + CF + "</CF>");
            return result.ToString();
        }
    }
}
