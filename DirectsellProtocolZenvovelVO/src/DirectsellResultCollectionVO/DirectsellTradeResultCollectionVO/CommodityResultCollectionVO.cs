/*
 * Holds one commodity's trading parameters as raw strings, all initialized to empty text, and
 * exposes each through a read-only getter. Five values come back as stored: the code, name, last
 * trade day, trade unit and variety. Eleven codes are converted to short, twenty-five prices,
 * amounts and rates to double, and four quantities to long, and the conversion repeats on every
 * read. ToString renders all forty-five fields as tagged elements named after their fields.
 */
using System.Text;

namespace DirectsellProtocol.Zenvovel.VO.DirectsellResultCollectionVO.DirectsellTradeResultCollectionVO
{
    /// <summary>
    /// 商品信息 <collection name="Commodity">
    /// </summary>
    public class CommodityResultCollectionVO
    {
        #region 私有字段

        /// <summary>
        /// 商品代码
        /// </summary>
        private string COI = string.Empty;

        /// <summary>
        /// 商品名称
        /// </summary>
        private string CON = string.Empty;

        /// <summary>
        /// 交易截止日
        /// </summary>
        private string LTD = string.Empty;

        /// <summary>
        /// 商品状态
        /// </summary>
        private string CS = string.Empty;

        /// <summary>
        /// 合约单位（商品规范重量）
        /// </summary>
        private string CTS = string.Empty;

        /// <summary>
        /// 最小变动金额
        /// </summary>
        private string MPM = string.Empty;

        /// <summary>
        /// 最小变动数量
        /// </summary>
        private string MQM = string.Empty;

        /// <summary>
        /// 涨幅上限
        /// </summary>
        private string SPU = string.Empty;

        /// <summary>
        /// 跌幅下限
        /// </summary>
        private string SPD = string.Empty;

        /// <summary>
        /// 预约清算价
        /// </summary>
        private string PRC = string.Empty;

        /// <summary>
        /// 客户单个品种最大持有数量
        /// </summary>
        private string MAQ = string.Empty;

        /// <summary>
        /// 客户单个品种最小持有数量
        /// </summary>
        private string MIQ = string.Empty;

        /// <summary>
        /// 交易方式
        /// </summary>
        private string TP = string.Empty;

        /// <summary>
        /// 品种编码
        /// </summary>
        private string BI = string.Empty;

        /// <summary>
        /// 保证金算法
        /// </summary>
        private string MAA = string.Empty;

        /// <summary>
        /// 交易买方保证金
        /// </summary>
        private string MAB = string.Empty;

        /// <summary>
        /// 交易卖方保证金
        /// </summary>
        private string MAS = string.Empty;

        /// <summary>
        /// 交易手续费算法
        /// </summary>
        private string TFA = string.Empty;

        /// <summary>
        /// 委托买方交易手续费
        /// </summary>
        private string TFBO = string.Empty;

        /// <summary>
        /// 委托卖方交易手续费
        /// </summary>
        private string TFSO = string.Empty;

        /// <summary>
        /// 转让委托买方交易手续费
        /// </summary>
        private string TFBCT = string.Empty;

        /// <summary>
        /// 转让委托卖方交易手续费
        /// </summary>
        private string TFSCT = string.Empty;

        /// <summary>
        /// 转让成交买方交易手续费
        /// </summary>
        private string TFBCH = string.Empty;

        /// <summary>
        /// 转让成交卖方交易手续费
        /// </summary>
        private string TFSCH = string.Empty;

        /// <summary>
        /// 强制转仓算法
        /// </summary>
        private string FCFA = string.Empty;

        /// <summary>
        /// 强制转让买方手续费
        /// </summary>
        private string FCFB = string.Empty;

        /// <summary>
        /// 强制转让卖方手续费
        /// </summary>
        private string FCFS = string.Empty;

        /// <summary>
        /// 交收货款算法
        /// </summary>
        private string DPA = string.Empty;

        /// <summary>
        /// 交收买方保证金算法
        /// </summary>
        private string DMAB = string.Empty;

        /// <summary>
        /// 交收货款
        /// </summary>
        private string DP = string.Empty;

        /// <summary>
        /// 交收买方保证金
        /// </summary>
        private string DMB = string.Empty;

        /// <summary>
        /// 交收卖方保证金算法
        /// </summary>
        private string DMAS = string.Empty;

        /// <summary>
        /// 交收手续费算法
        /// </summary>
        private string DFA = string.Empty;

        /// <summary>
        /// 交收买方手续费
        /// </summary>
        private string DFB = string.Empty;

        /// <summary>
        /// 交收卖方手续费
        /// </summary>
        private string DFS = string.Empty;

        /// <summary>
        /// 买方延期费费率
        /// </summary>
        private string BDR = string.Empty;

        /// <summary>
        /// 卖方延期费费率
        /// </summary>
        private string SDR = string.Empty;

        /// <summary>
        /// 买卖交割单位
        /// </summary>
        private string MDU = string.Empty;

        /// <summary>
        /// 最小交割单位
        /// </summary>
        private string MDQ = string.Empty;

        /// <summary>
        /// 交割方式
        /// </summary>
        private string DW = string.Empty;

        /// <summary>
        /// 是否中立仓
        /// </summary>
        private string IN = string.Empty;

        /// <summary>
        /// 最低升贴水
        /// </summary>
        private string MINP = string.Empty;

        /// <summary>
        /// 最高升贴水
        /// </summary>
        private string MAXP = string.Empty;

        /// <summary>
        /// 交收卖方保证金
        /// </summary>
        private string DMS = string.Empty;

        /// <summary>
        /// 卖方交收库存费
        /// </summary>
        private string SF = string.Empty;

        #endregion

        #region 公开属性

        /// <summary>
        /// 商品代码
        /// </summary>
        public string CommodityID
        {
            // Returned exactly as stored, so an unset commodity yields empty text rather than
            // null, because every field here starts as string.Empty.
            get { return COI; }
        }

        /// <summary>
        /// 商品名称
        /// </summary>
        public string CommodityName
        {
            // Also returned as stored, with no trimming or conversion applied to CON.
            get { return CON; }
        }

        /// <summary>
        /// 交易截止日
        /// </summary>
        public string LastTradeDay
        {
            // LTD stays text, and no date parsing happens in this class, so whatever date format
            // the field holds reaches callers unchanged.
            get { return LTD; }
        }

        /// <summary>
        /// 商品状态
        /// </summary>
        public short CommodityStatus
        {
            // The status code is converted to short through StrToShort on each read, while
            // ToString emits the CS text itself.
            get { return UtilCommon.ConvertType.StrToShort(CS); }
        }

        /// <summary>
        /// 合约单位（商品规范重量）
        /// </summary>
        public string TradeUnit
        {
            // Kept as a string even though it describes a quantity per contract, so callers must
            // parse CTS themselves if they need a number.
            get { return CTS; }
        }

        /// <summary>
        /// 最小变动金额
        /// </summary>
        public double MinPriceMove
        {
            // The price step is a double while the quantity step below is a long, which matches
            // how prices and counts are typed throughout this class.
            get { return UtilCommon.ConvertType.StrToDouble(MPM); }
        }

        /// <summary>
        /// 最小变动数量
        /// </summary>
        public long MinQuantityMove
        {
            // Converted with StrToLong, so the result is always a whole number of units.
            get { return UtilCommon.ConvertType.StrToLong(MQM); }
        }

        /// <summary>
        /// 涨幅上限
        /// </summary>
        public double SpreadUpLmt
        {
            // SPU and SPD are converted independently, and nothing here checks that the upper
            // limit exceeds the lower one.
            get { return UtilCommon.ConvertType.StrToDouble(SPU); }
        }

        /// <summary>
        /// 跌幅下限
        /// </summary>
        public double SpreadDownLmt
        {
            // Converted to double from SPD, the counterpart of SpreadUpLmt.
            get { return UtilCommon.ConvertType.StrToDouble(SPD); }
        }

        /// <summary>
        /// 预约清算价
        /// </summary>
        public double PreClear
        {
            // PRC is parsed as a double each time this getter runs, and the result is not cached.
            get { return UtilCommon.ConvertType.StrToDouble(PRC); }
        }

        /// <summary>
        /// 客户单个品种最大持有数量
        /// </summary>
        public long OneMaxHoldQty
        {
            // MAQ and MIQ are separate long conversions, and no check ties the maximum to the
            // minimum.
            get { return UtilCommon.ConvertType.StrToLong(MAQ); }
        }

        /// <summary>
        /// 客户单个品种最小持有数量
        /// </summary>
        public long OneMinHoldQty
        {
            get { return UtilCommon.ConvertType.StrToLong(MIQ); }
        }

        /// <summary>
        /// 交易方式
        /// </summary>
        public short TradeMode
        {
            // Here TP is the trade mode code, converted to short; it has nothing to do with the TP
            // field in TradeDetailResultCollectionVO, which holds a price.
            get { return UtilCommon.ConvertType.StrToShort(TP); }
        }

        /// <summary>
        /// 品种编码
        /// </summary>
        public string VarietyID
        {
            // BI is returned as text, like CommodityID.
            get { return BI; }
        }

        /// <summary>
        /// 保证金算法
        /// </summary>
        public short MarginAlgorithm
        {
            // Each algorithm code in this class is a short converted on its own; no getter
            // combines a code with the amounts it governs, so callers must apply the algorithm
            // themselves.
            get { return UtilCommon.ConvertType.StrToShort(MAA); }
        }

        /// <summary>
        /// 交易买方保证金
        /// </summary>
        public double TradeBuyMargin
        {
            // The buy and sell margins come from MAB and MAS as independent doubles.
            get { return UtilCommon.ConvertType.StrToDouble(MAB); }
        }

        /// <summary>
        /// 交易卖方保证金
        /// </summary>
        public double TradeSellMargin
        {
            get { return UtilCommon.ConvertType.StrToDouble(MAS); }
        }

        /// <summary>
        /// 交易手续费算法
        /// </summary>
        public short TradeFeeAlgorithm
        {
            // TFA is converted to short, and the six fee getters that follow each parse their own
            // field as a double.
            get { return UtilCommon.ConvertType.StrToShort(TFA); }
        }

        /// <summary>
        /// 交易买方委托手续费
        /// </summary>
        public double BuyOrderFee
        {
            // Order fees come from TFBO for the buy side and TFSO for the sell side.
            get { return UtilCommon.ConvertType.StrToDouble(TFBO); }
        }

        /// <summary>
        /// 交易卖方委托手续费
        /// </summary>
        public double SellOrderFee
        {
            get { return UtilCommon.ConvertType.StrToDouble(TFSO); }
        }

        /// <summary>
        /// 买方转让委托手续费
        /// </summary>
        public double BuyTransferOrderFee
        {
            // Transfer order fees come from TFBCT and TFSCT.
            get { return UtilCommon.ConvertType.StrToDouble(TFBCT); }
        }

        /// <summary>
        /// 卖方转让委托手续费
        /// </summary>
        public double SellTransferOrderFee
        {
            get { return UtilCommon.ConvertType.StrToDouble(TFSCT); }
        }

        /// <summary>
        /// 买方转让成交手续费
        /// </summary>
        public double BuyTransferHistoryOrderFee
        {
            // The pair of getters with History in their names reads TFBCH and TFSCH; each is a
            // single double, not a list of past records.
            get { return UtilCommon.ConvertType.StrToDouble(TFBCH); }
        }

        /// <summary>
        /// 卖方转让成交手续费
        /// </summary>
        public double SellTransferHistoryOrderFee
        {
            get { return UtilCommon.ConvertType.StrToDouble(TFSCH); }
        }

        /// <summary>
        /// 强制转让算法
        /// </summary>
        public short ForceTransferFeeAlgorithm
        {
            // FCFA holds the forced transfer algorithm code, while FCFB and FCFS hold the buy side
            // and sell side amounts.
            get { return UtilCommon.ConvertType.StrToShort(FCFA); }
        }

        /// <summary>
        /// 买方强制转让手续费
        /// </summary>
        public double BuyForceTransferFee
        {
            get { return UtilCommon.ConvertType.StrToDouble(FCFB); }
        }

        /// <summary>
        /// 卖方强制转让手续费
        /// </summary>
        public double SellForceTransferFee
        {
            get { return UtilCommon.ConvertType.StrToDouble(FCFS); }
        }

        /// <summary>
        /// 交收货款算法
        /// </summary>
        public short DeliveryLoanAlgorithm
        {
            // DPA is converted to short, and DeliveryLoan below reads DP as a double.
            get { return UtilCommon.ConvertType.StrToShort(DPA); }
        }

        /// <summary>
        /// 交收货款
        /// </summary>
        public double DeliveryLoan
        {
            get { return UtilCommon.ConvertType.StrToDouble(DP); }
        }

        /// <summary>
        /// 交收买方保证金算法
        /// </summary>
        public short DeliveryBuyMarginAlgorithm
        {
            // Delivery margins come as two pairs of code and amount: DMAB with DMB for the buy
            // side, and DMAS with DMS for the sell side.
            get { return UtilCommon.ConvertType.StrToShort(DMAB); }
        }

        /// <summary>
        /// 交收买方保证金
        /// </summary>
        public double DeliveryBuyMargin
        {
            get { return UtilCommon.ConvertType.StrToDouble(DMB); }
        }

        /// <summary>
        /// 交收卖方保证金算法
        /// </summary>
        public short DeliverySellMarginAlgorithm
        {
            get { return UtilCommon.ConvertType.StrToShort(DMAS); }
        }

        /// <summary>
        /// 交收卖方保证金
        /// </summary>
        public double DeliverySellMargin
        {
            get { return UtilCommon.ConvertType.StrToDouble(DMS); }
        }

        /// <summary>
        /// 交收手续费算法
        /// </summary>
        public short DeliveryFeeAlgorithm
        {
            // DFA is a short code, while DFB and DFS are the buy and sell delivery fees, read as
            // doubles.
            get { return UtilCommon.ConvertType.StrToShort(DFA); }
        }

        /// <summary>
        /// 交收买方手续费
        /// </summary>
        public double DeliveryBuyFee
        {
            get { return UtilCommon.ConvertType.StrToDouble(DFB); }
        }

        /// <summary>
        /// 交收卖方手续费
        /// </summary>
        public double DeliverySellFee
        {
            get { return UtilCommon.ConvertType.StrToDouble(DFS); }
        }

        /// <summary>
        /// 买方延期费费率
        /// </summary>
        public double BuyDelayRate
        {
            // BDR and SDR are rates parsed as double, and no scaling, such as converting a percent
            // to a fraction, is applied here.
            get { return UtilCommon.ConvertType.StrToDouble(BDR); }
        }

        /// <summary>
        /// 卖方延期费费率
        /// </summary>
        public double SellDelayRate
        {
            get { return UtilCommon.ConvertType.StrToDouble(SDR); }
        }

        /// <summary>
        /// 卖方交收库存费
        /// </summary>
        public double WarehousingFee
        {
            // SF is declared last among the fields, but this getter sits beside the delay rates,
            // and ToString writes SF right after SDR.
            get { return UtilCommon.ConvertType.StrToDouble(SF); }
        }

        /// <summary>
        /// 买卖交割单位
        /// </summary>
        public double MinDeliveryUnit
        {
            // MDU is converted to double while MDQ below is converted to long, so the two delivery
            // unit values have different types.
            get { return UtilCommon.ConvertType.StrToDouble(MDU); }
        }

        /// <summary>
        /// 最小交割单位
        /// </summary>
        public long MinDeliveryQty
        {
            get { return UtilCommon.ConvertType.StrToLong(MDQ); }
        }

        /// <summary>
        /// 交割方式
        /// </summary>
        public short DeliveryMode
        {
            // DW is converted to short like the other mode codes.
            get { return UtilCommon.ConvertType.StrToShort(DW); }
        }

        /// <summary>
        /// 中立仓选项
        /// </summary>
        public short IsEnableNeutral
        {
            // IsEnableNeutral is a short, not a bool, so callers compare it against whatever codes
            // the field carries.
            get { return UtilCommon.ConvertType.StrToShort(IN); }
        }

        /// <summary>
        /// 最低升贴水标准
        /// </summary>
        public double DeferralMinPremValue
        {
            // MINP and MAXP are converted to double independently, and nothing here checks that
            // the minimum is below the maximum.
            get { return UtilCommon.ConvertType.StrToDouble(MINP); }
        }

        /// <summary>
        /// 最高升贴水标准
        /// </summary>
        public double DeferralMaxPremValue
        {
            get { return UtilCommon.ConvertType.StrToDouble(MAXP); }
        }

        #endregion

        #region 公开方法

        /// <summary>
        /// Builds the text by appending each raw field between tags named after that field, with no
        /// separators between elements and no conversion.
        /// </summary>
        public override string ToString()
        {
            StringBuilder build = new StringBuilder();

            // COI is written first, and the raw text is used throughout, so an unset code renders
            // as an empty COI element.
            build.Append("<COI>" + COI + "</COI>");

            build.Append("<CON>" + CON + "</CON>");

            build.Append("<LTD>" + LTD + "</LTD>");

            build.Append("<CS>" + CS + "</CS>");

            build.Append("<CTS>" + CTS + "</CTS>");

            build.Append("<MPM>" + MPM + "</MPM>");

            build.Append("<MQM>" + MQM + "</MQM>");

            build.Append("<SPU>" + SPU + "</SPU>");

            build.Append("<SPD>" + SPD + "</SPD>");

            build.Append("<PRC>" + PRC + "</PRC>");

            build.Append("<MAQ>" + MAQ + "</MAQ>");

            build.Append("<MIQ>" + MIQ + "</MIQ>");

            build.Append("<TP>" + TP + "</TP>");

            build.Append("<BI>" + BI + "</BI>");

            build.Append("<MAA>" + MAA + "</MAA>");

            build.Append("<MAB>" + MAB + "</MAB>");

            build.Append("<MAS>" + MAS + "</MAS>");

            build.Append("<TFA>" + TFA + "</TFA>");

            build.Append("<TFBO>" + TFBO + "</TFBO>");

            build.Append("<TFSO>" + TFSO + "</TFSO>");

            build.Append("<TFBCT>" + TFBCT + "</TFBCT>");

            build.Append("<TFSCT>" + TFSCT + "</TFSCT>");

            build.Append("<TFBCH>" + TFBCH + "</TFBCH>");

            build.Append("<TFSCH>" + TFSCH + "</TFSCH>");

            build.Append("<FCFA>" + FCFA + "</FCFA>");

            build.Append("<FCFB>" + FCFB + "</FCFB>");

            build.Append("<FCFS>" + FCFS + "</FCFS>");

            // Output order mostly follows the declarations, with three moves: DP comes before
            // DMAB, DMS comes directly after DMAS, and SF comes directly after SDR.
            build.Append("<DPA>" + DPA + "</DPA>");

            build.Append("<DP>" + DP + "</DP>");

            build.Append("<DMAB>" + DMAB + "</DMAB>");

            build.Append("<DMB>" + DMB + "</DMB>");

            build.Append("<DMAS>" + DMAS + "</DMAS>");

            // DMS is written directly after DMAS, which keeps the sell side's delivery margin code
            // and amount next to each other in the output.
            build.Append("<DMS>" + DMS + "</DMS>");

            build.Append("<DFA>" + DFA + "</DFA>");

            build.Append("<DFB>" + DFB + "</DFB>");

            build.Append("<DFS>" + DFS + "</DFS>");

            build.Append("<BDR>" + BDR + "</BDR>");

            build.Append("<SDR>" + SDR + "</SDR>");

            // SF is written after SDR even though it is declared last.
            build.Append("<SF>" + SF + "</SF>");

            build.Append("<MDU>" + MDU + "</MDU>");

            build.Append("<MDQ>" + MDQ + "</MDQ>");

            build.Append("<DW>" + DW + "</DW>");

            build.Append("<IN>" + IN + "</IN>");

            build.Append("<MINP>" + MINP + "</MINP>");

            build.Append("<MAXP>" + MAXP + "</MAXP>");

            // The result is a flat run of forty-five elements with no enclosing root element.
            return build.ToString();
        }

        #endregion
    }
}
