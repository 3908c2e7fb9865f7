/*
 * Holds one resale plan record as ten private text fields behind read-only properties. The plan
 * ID, price and the four quantity properties parse their text through ConvertType on each read.
 * The commodity and date properties return the text as stored. ToString writes the same raw text
 * out as tag pairs named after the fields.
 */
using System.Security.Cryptography;
using System.Text;
using UtilCommon;

namespace SaleProtocol.Zenvovel.VO.SaleResultCollectionVO.SaleOperateResultCollectionVO
{
    public class ResaleCommodityQueryResultCollectionVO
    {
        /// <summary>
        /// The fields are initialised to empty strings, so the string properties start as "" and
        /// ToString writes empty tag pairs until a field holds text.
        /// </summary>
        private string IPI = string.Empty;
        private string COI = string.Empty;
        private string CON = string.Empty;
        private string IP = string.Empty;
        private string IQ = string.Empty;
        private string MAPQ = string.Empty;
        private string MIPQ = string.Empty;
        private string MIPCQ = string.Empty;
        private string ISD = string.Empty;
        private string IED = string.Empty;

        /// <summary>
        /// 协议购卖计划ID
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
            get { return CON; }
        }

        /// <summary>
        /// 协议购卖计划价格
        /// </summary>
        public double SalePrice
        {
            get { return ConvertType.StrToDouble(IP); }
        }

        /// <summary>
        /// 协议购卖计划数量
        /// </summary>
        public long SaleQty
        {
            get { return ConvertType.StrToLong(IQ); }
        }

        /// <summary>
        /// 协议购卖最大购买数量
        /// </summary>
        public long MaxPurchaseQty
        {
            // The maximum, minimum and minimum-step quantities are only parsed here; the class
            // does not check that the minimum is below the maximum or that the step fits the
            // range.
            get { return ConvertType.StrToLong(MAPQ); }
        }

        /// <summary>
        /// 协议购卖最小购买数量
        /// </summary>
        public long MinPurchaseQty
        {
            get { return ConvertType.StrToLong(MIPQ); }
        }

        /// <summary>
        /// 协议购卖最小涨跌数量
        /// </summary>
        public long MinPurchaseChangeQty
        {
            get { return ConvertType.StrToLong(MIPCQ); }
        }

        /// <summary>
        /// 协议购卖证券开始时间
        /// </summary>
        public string SaleStartDate
        {
            get { return ISD; }
        }

        /// <summary>
        /// 协议购卖证券结束时间
        /// </summary>
        public string SaleEndDate
        {
            get { return IED; }
        }

        /// <summary>
        /// Writes COI, CON and IPI first, then the price, the quantities and the two dates, each as
        /// &lt;TAG&gt;text&lt;/TAG&gt; using the unparsed field text.
        /// </summary>
        public override string ToString()
        {
            StringBuilder sb = new StringBuilder();
            sb.Append("<COI>" + COI + "</COI>");
            sb.Append("<CON>" + CON + "</CON>");
            sb.Append("<IPI>" + IPI + "</IPI>");
            sb.Append("<IP>" + IP + "</IP>");
            sb.Append("<IQ>" + IQ + "</IQ>");
            sb.Append("<MAPQ>" + MAPQ + "</MAPQ>");
            sb.Append("<MIPQ>" + MIPQ + "</MIPQ>");
            sb.Append("<MIPCQ>" + MIPCQ + "</MIPCQ>");
            sb.Append("<ISD>" + ISD + "</ISD>");
            sb.Append("<IED>" + IED + "</IED>");
            return sb.ToString();
        }
    }
}
