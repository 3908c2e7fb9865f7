/*
 * Row of a holding-summary result holding a commodity code and name plus quantities, prices and
 * amounts, all stored as received strings. Quantity properties parse to long and money properties
 * parse to double through ConvertType on each read. ToString prints all ten raw values as tags.
 * The class has only getters, so the fields keep their empty-string starting values unless
 * something outside these properties sets them.
 */
using System.Text;
using UtilCommon;

namespace IssueProtocol.Zenvovel.VO.IssueResultCollectionVO.IssueTradeResultCollectionVO
{
    public class HoldSumResultCollectionVO
    {
        /// <summary>
        /// 商品代码
        /// </summary>
        private string COI = string.Empty;
        public string CommodityID
        {
            get { return COI; }
        }

        /// <summary>
        /// 商品名称
        /// </summary>
        private string CON = string.Empty;
        public string CommodityName
        {
            get { return CON; }
        }

        /// <summary>
        /// 库存数量
        /// </summary>
        private string HQ = string.Empty;
        /// <summary>
        /// HQ, OFQ, LFQ and DQ go through StrToLong. The stock quantity and the two frozen
        /// quantities are reported separately, and none is subtracted from another here.
        /// </summary>
        public long HoldQty
        {
            get { return UtilCommon.ConvertType.StrToLong(HQ); }
        }

        /// <summary>
        /// 库存均价
        /// </summary>
        private string HAP = string.Empty;
        /// <summary>
        /// Average price, funds, profit/loss and market value go through StrToDouble, so they are
        /// re-parsed on every read and never cached.
        /// </summary>
        public double HoldAveragePrice
        {
            get { return UtilCommon.ConvertType.StrToDouble(HAP); }
        }

        /// <summary>
        /// 挂单冻结量
        /// </summary>
        private string OFQ = string.Empty;
        public long OrderFrozenQty
        {
            get { return UtilCommon.ConvertType.StrToLong(OFQ); }
        }

        /// <summary>
        /// 限价单冻结量
        /// </summary>
        private string LFQ = string.Empty;
        public long LimitFrozenQty
        {
            get { return UtilCommon.ConvertType.StrToLong(LFQ); }
        }

        /// <summary>
        /// 交货数量
        /// </summary>
        private string DQ = string.Empty;
        /// <summary>
        /// The property is named DlvrQty while the field and tag are DQ, so code reading the object
        /// and code reading the tagged text use different names.
        /// </summary>
        public long DlvrQty
        {
            get { return UtilCommon.ConvertType.StrToLong(DQ); }
        }

        /// <summary>
        /// 现成动态
        /// </summary>
        private string HF = string.Empty;
        public double HoldFunds
        {
            get { return UtilCommon.ConvertType.StrToDouble(HF); }
        }

        /// <summary>
        /// 现成动态盈亏
        /// </summary>
        private string HPL = string.Empty;
        public double HoldProfitLoss
        {
            get { return UtilCommon.ConvertType.StrToDouble(HPL); }
        }

        /// <summary>
        /// 市值
        /// </summary>
        private string MV = string.Empty;
        public double MarketValue
        {
            get { return UtilCommon.ConvertType.StrToDouble(MV); }
        }

        public override string ToString()
        {
            // Output order is CON, COI, HQ, HAP, OFQ, LFQ, HF, DQ, HPL, MV, which is not the field
            // order. Values are printed raw, so a string that would not parse still appears as it
            // was received.
            StringBuilder sb = new StringBuilder();
            sb.Append("<CON>" + CON + "</CON>");
            sb.Append("<COI>" + COI + "</COI>");
            sb.Append("<HQ>" + HQ + "</HQ>");
            sb.Append("<HAP>" + HAP + "</HAP>");
            sb.Append("<OFQ>" + OFQ + "</OFQ>");
            sb.Append("<LFQ>" + LFQ + "</LFQ>");
            sb.Append("<HF>" + HF + "</HF>");
            sb.Append("<DQ>" + DQ + "</DQ>");
            sb.Append("<HPL>" + HPL + "</HPL>");
            sb.Append("<MV>" + MV + "</MV>");
            return sb.ToString();
        }
    }
}
