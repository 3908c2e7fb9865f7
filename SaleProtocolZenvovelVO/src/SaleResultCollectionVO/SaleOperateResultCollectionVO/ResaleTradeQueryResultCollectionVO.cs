/*
 * Holds one resale trade record in thirteen private text fields, exposed through read-only
 * properties. The trade number, order and plan IDs, direction flag, price, quantity, payment and
 * fee properties each parse their text through ConvertType when read, so every read parses the
 * text again. The commodity, date and time properties return the stored text. No member of the
 * class writes the fields after their initializers. ToString writes the raw text out as tag pairs
 * named after the fields.
 */
using System.Security.Cryptography;
using System.Text;
using UtilCommon;

namespace SaleProtocol.Zenvovel.VO.SaleResultCollectionVO.SaleOperateResultCollectionVO
{
    public class ResaleTradeQueryResultCollectionVO
    {
        /// <summary>
        /// All fields default to empty strings, which keeps null text out of the string properties
        /// and out of ToString.
        /// </summary>
        private string TN = string.Empty;
        private string AI = string.Empty;
        private string IPI = string.Empty;
        private string COI = string.Empty;
        private string CN = string.Empty;
        private string SD = string.Empty;
        private string ED = string.Empty;
        private string BS = string.Empty;
        private string P = string.Empty;
        private string Q = string.Empty;
        private string IC = string.Empty;
        private string F = string.Empty;
        private string TI = string.Empty;

        /// <summary>
        /// 转卖交易号
        /// </summary>
        public long TradeNo
        {
            get { return ConvertType.StrToLong(TN); }
        }

        /// <summary>
        /// 转卖订单NO
        /// </summary>
        public long PurchaseID
        {
            get { return ConvertType.StrToLong(AI); }
        }

        /// <summary>
        /// 协议卖出计划ID
        /// </summary>
        public long SalePlanID
        {
            get { return ConvertType.StrToLong(IPI); }
        }

        /// <summary>
        /// 协议卖出商品ID
        /// </summary>
        public string CommodityID
        {
            get { return COI; }
        }

        /// <summary>
        /// 协议卖出商品名称
        /// </summary>
        public string CommodityName
        {
            get { return CN; }
        }

        /// <summary>
        /// 协议购卖交易开始日期
        /// </summary>
        public string StartDate
        {
            get { return SD; }
        }

        /// <summary>
        /// 协议购卖交易结束日期
        /// </summary>
        public string EndDate
        {
            get { return ED; }
        }

        /// <summary>
        /// 买卖方向
        /// </summary>
        public short BSFlag
        {
            // The direction comes back as a short code; the class does not define which number
            // means buy and which means sell.
            get { return ConvertType.StrToShort(BS); }
        }

        /// <summary>
        /// 成交价
        /// </summary>
        public double TradePrice
        {
            get { return ConvertType.StrToDouble(P); }
        }

        /// <summary>
        /// 成交数量
        /// </summary>
        public long TradeQuantity
        {
            get { return ConvertType.StrToLong(Q); }
        }

        /// <summary>
        /// 冻结资金
        /// </summary>
        public double Payment
        {
            // Payment and Fee are separate doubles that the class never adds together, so any
            // total charge has to be computed by the caller.
            get { return ConvertType.StrToDouble(IC); }
        }

        /// <summary>
        /// 冻结手续费
        /// </summary>
        public double Fee
        {
            get { return ConvertType.StrToDouble(F); }
        }

        /// <summary>
        /// 成交时间
        /// </summary>
        public string TradeTime
        {
            get { return TI; }
        }

        /// <summary>
        /// Writes the unparsed field text as &lt;TAG&gt;value&lt;/TAG&gt; pairs, starting with COI,
        /// CN, TN and AI and placing IPI after the two dates instead of in declaration order.
        /// </summary>
        public override string ToString()
        {
            StringBuilder sb = new StringBuilder();
            sb.Append("<COI>" + COI + "</COI>");
            sb.Append("<CN>" + CN + "</CN>");
            sb.Append("<TN>" + TN + "</TN>");
            sb.Append("<AI>" + AI + "</AI>");
            sb.Append("<SD>" + SD + "</SD>");
            sb.Append("<ED>" + ED + "</ED>");
            sb.Append("<IPI>" + IPI + "</IPI>");
            sb.Append("<BS>" + BS + "</BS>");
            sb.Append("<P>" + P + "</P>");
            sb.Append("<Q>" + Q + "</Q>");
            sb.Append("<IC>" + IC + "</IC>");
            sb.Append("<F>" + F + "</F>");
            sb.Append("<TI>" + TI + "</TI>");
            return sb.ToString();
        }
    }
}
