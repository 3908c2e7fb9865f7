/*
 * Holds one row of a deliverable-quantity query: a commodity ID and a deliverable quantity, both
 * kept as text, with the quantity parsed to a long when read.
 */
using System.Text;
using UtilCommon;

namespace SaleProtocol.Zenvovel.VO.SaleResultCollectionVO.SaleOperateResultCollectionVO
{
    public class SaleEnableDeliveryQueryResultCollectionVO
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
        /// 可 交 货 数 量
        /// </summary>
        private string DQ = string.Empty;
        public long DeliveryQty
        {
            // The conversion runs on every read, while DQ itself stays as received.
            get { return UtilCommon.ConvertType.StrToLong(DQ); }
        }

        /// <summary>
        /// Writes both fields as tags named after them.
        /// </summary>
        public override string ToString()
        {
            StringBuilder sb = new StringBuilder();
            sb.Append("<COI>" + COI + "</COI>");
            sb.Append("<DQ>" + DQ + "</DQ>");
            return sb.ToString();
        }
    }
}
