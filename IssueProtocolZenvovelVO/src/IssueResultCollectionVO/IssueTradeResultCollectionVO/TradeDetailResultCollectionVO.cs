/*
 * Holds one trade record: sequence and order numbers, date, buy/sell flag, commodity, price,
 * quantity, amount, original price, close profit and loss, close surcharge, fees and trade type.
 * All seventeen fields are strings that start empty. The numeric properties convert on each
 * access, storing value.ToString() and reading back through ConvertType. The date, the commodity
 * and the insurance, storage and trustee fees stay text. ToString emits every field as a tag, so
 * the dump shows the stored text rather than the converted values.
 */
using System.Text;
using UtilCommon;

namespace IssueProtocol.Zenvovel.VO.IssueResultCollectionVO.IssueTradeResultCollectionVO
{
    public class TradeDetailResultCollectionVO
    {
        #region FIELD

        private string TN = string.Empty;
        private string ON = string.Empty;
        /// <summary>
        /// TI holds the trade date, documented as YYYYMMDD, and is never parsed here.
        /// </summary>
        private string TI = string.Empty;
        /// <summary>
        /// TY backs BSFlag, a short; setting 1 stores "1".
        /// </summary>
        private string TY = string.Empty;
        private string COI = string.Empty;
        private string TP = string.Empty;
        private string TQ = string.Empty;
        private string TPM = string.Empty;
        /// <summary>
        /// OP backs TransferPrice, whose summary describes it as the original price.
        /// </summary>
        private string OP = string.Empty;
        private string CPL = string.Empty;
        private string CAT = string.Empty;
        private string TF = string.Empty;
        private string ACF = string.Empty;
        /// <summary>
        /// WF, IF and TRF pass through as strings with no numeric conversion, unlike TF and ACF.
        /// </summary>
        private string WF = string.Empty;
        private string IF = string.Empty;
        private string TRF = string.Empty;
        private string TT = string.Empty;

        #endregion

        #region PROPERTY

        /// <summary>
        /// 成交序号
        /// </summary>
        public long TradeNo
        {
            get { return ConvertType.StrToLong(TN); }
            // In a round trip, setting 1024 stores "1024". ToString emits it as <TN>1024</TN>, and
            // the getter parses it back through ConvertType.StrToLong.
            set { TN = value.ToString(); }
        }


        /// <summary>
        /// 成交单号
        /// </summary>
        public long OrderNo
        {
            get { return ConvertType.StrToLong(ON); }
            set { ON = value.ToString(); }
        }

        /// <summary>
        /// 成交日期YYYYMMDD
        /// </summary>
        public string TradeTime
        {
            get { return TI; }
            set { TI = value; }
        }


        /// <summary>
        /// 买卖标识
        /// </summary>
        public short BSFlag
        {
            get { return ConvertType.StrToShort(TY); }
            set { TY = value.ToString(); }
        }

        /// <summary>
        /// 商品编号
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
            // double.ToString() uses the current culture, so 3.75 is stored as "3.75" or "3,75"
            // depending on that culture, and the getter then parses that text.
            set { TP = value.ToString(); }
        }


        /// <summary>
        /// 成交量
        /// </summary>
        public long TradeQty
        {
            get { return ConvertType.StrToLong(TQ); }
            set { TQ = value.ToString(); }
        }

        /// <summary>
        /// 成交额
        /// </summary>
        public double TradePayment
        {
            get { return ConvertType.StrToDouble(TPM); }
            set { TPM = value.ToString(); }
        }

        /// <summary>
        /// 原始价格
        /// </summary>
        public double TransferPrice
        {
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
        /// 平仓加价
        /// </summary>
        public double CloseAddedTax
        {
            get { return ConvertType.StrToDouble(CAT); }
            set { CAT = value.ToString(); }
        }

        /// <summary>
        /// 交易费用
        /// </summary>
        public double TradeFee
        {
            get { return ConvertType.StrToDouble(TF); }
            set { TF = value.ToString(); }
        }

        /// <summary>
        /// 附加费用
        /// </summary>
        public double AddCommFee
        {
            get { return ConvertType.StrToDouble(ACF); }
            set { ACF = value.ToString(); }
        }

        /// <summary>
        ///保险费
        /// </summary>
        public string InsuranceFee
        {
            get { return IF; }
            set { IF = value; }
        }

        /// <summary>
        ///仓储费
        /// </summary>
        public string StorageFee
        {
            get { return WF; }
            set { WF = value; }
        }

        /// <summary>
        ///信托费
        /// </summary>
        public string TrusteeFee
        {
            get { return TRF; }
            set { TRF = value; }
        }

        /// <summary>
        /// 成交类型
        /// </summary>
        public short TradeType
        {
            get { return ConvertType.StrToShort(TT); }
            // TradeType follows the same short round trip as BSFlag; the class does not restrict
            // which codes are stored.
            set { TT = value.ToString(); }
        }

        #endregion

        #region METHOD

        public override string ToString()
        {
            StringBuilder Message = new StringBuilder();
            // The tags follow the field order, except that COI comes second, right after TN.
            Message.Append("<TN>" + TN + "</TN>");
            Message.Append("<COI>" + COI + "</COI>");
            Message.Append("<ON>" + ON + "</ON>");
            Message.Append("<TI>" + TI + "</TI>");
            Message.Append("<TY>" + TY + "</TY>");
            Message.Append("<TP>" + TP + "</TP>");
            Message.Append("<TQ>" + TQ + "</TQ>");
            Message.Append("<TPM>" + TPM + "</TPM>");
            Message.Append("<OP>" + OP + "</OP>");
            Message.Append("<CPL>" + CPL + "</CPL>");
            Message.Append("<CAT>" + CAT + "</CAT>");
            Message.Append("<TF>" + TF + "</TF>");
            Message.Append("<ACF>" + ACF + "</ACF>");
            Message.Append("<WF>" + WF + "</WF>");
            Message.Append("<IF>" + IF + "</IF>");
            Message.Append("<TRF>" + TRF + "</TRF>");
            Message.Append("<TT>" + TT + "</TT>");
            return Message.ToString();
        }


        #endregion
    }
}
