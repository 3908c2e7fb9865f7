/*
 * Holds one commodity's position summary as raw strings. Its read-only properties parse quantities
 * as long, and price, funds, profit/loss and market value as double, through ConvertType on each
 * read. ToString writes all ten fields as tagged text named after the fields, but not in
 * declaration order.
 */
using System.Text;
using SaleProtocol.Zenvovel.VO.SaleResultCollectionVO;
using UtilCommon;

namespace SaleProtocol.Zenvovel.VO.SaleResultCollectionVO.SaleTradeResultCollectionVO
{
    public class HoldSumResultCollectionVO
    {
        #region sumResult

        /// <summary>
        /// All fields default to empty strings, and no setter or other member of this class writes
        /// them.
        /// </summary>
        private string COI = string.Empty;
        private string CON = string.Empty;
        private string HQ = string.Empty;
        private string HAP = string.Empty;
        private string OFQ = string.Empty;
        private string LFQ = string.Empty;
        private string DQ = string.Empty;
        private string HF = string.Empty;
        private string HPL = string.Empty;
        private string MV = string.Empty;
        #endregion sumResult

        #region

        /// <summary>
        /// 商品代码
        /// </summary>
        public string CommodityID
        {
            get
            {
                return COI;
            }
        }
        /// <summary>
        /// 商品名称
        /// </summary>
        public string CommodityName
        {
            get
            {
                return CON;
            }
        }
        /// <summary>
        /// 持仓量
        /// </summary>
        public long HoldQty
        {
            get
            {
                // HQ is parsed as long, while HAP below is parsed as double.
                return ConvertType.StrToLong(HQ);

            }
        }
        /// <summary>
        /// 持仓均价
        /// </summary>
        public double HoldAveragePrice
        {
            get
            {
                return ConvertType.StrToDouble(HAP);

            }
        }
        /// <summary>
        /// 订货冻结量
        /// </summary>
        public long OrderFrozenQty
        {
            get
            {
                return ConvertType.StrToLong(OFQ);

            }
        }
        /// <summary>
        /// 限价冻结量
        /// </summary>
        public long LimitFrozenQty
        {
            get
            {
                return ConvertType.StrToLong(LFQ);

            }
        }
        /// <summary>
        /// 交割冻结量
        /// </summary>
        public long DlvrQty
        {
            get { return ConvertType.StrToLong(DQ); }
        }
        /// <summary>
        /// 持仓资金
        /// </summary>
        public double HoldFunds
        {
            get
            {
                return ConvertType.StrToDouble(HF);

            }
        }
        /// <summary>
        /// 持仓盈亏
        /// </summary>
        public double HoldProfitLoss
        {
            get
            {
                // The getter returns ConvertType's double as it comes, with no rounding.
                return ConvertType.StrToDouble(HPL);

            }
        }
        /// <summary>
        /// 市值
        /// </summary>
        public double MarketValue
        {
            get
            {
                return ConvertType.StrToDouble(MV);

            }
        }
        #endregion

        public override string ToString()
        {
            StringBuilder result = new StringBuilder();
            result.Append("<CON>" + CON + "</CON>");
            result.Append("<COI>" + COI + "</COI>");
            result.Append("<HQ>" + HQ + "</HQ>");
            result.Append("<HAP>" + HAP + "</HAP>");
            result.Append("<OFQ>" + OFQ + "</OFQ>");
            result.Append("<LFQ>" + LFQ + "</LFQ>");
            // HF is written before DQ, the reverse of their field order, so the output differs
            // from declaration order in two places.
            result.Append("<HF>" + HF + "</HF>");
            result.Append("<DQ>" + DQ + "</DQ>");
            result.Append("<HPL>" + HPL + "</HPL>");
            result.Append("<MV>" + MV + "</MV>");
            return result.ToString();
        }
    }
}
