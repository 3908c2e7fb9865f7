/*
 * Describes one commodity's warehouse-receipt counts for delivery pledging. The code and name pass
 * through as text, and the three quantities are parsed into longs on each read. ToString writes
 * the five raw fields back as tagged text.
 */
using System.Text;
using UtilCommon;

namespace DirectsellProtocol.Zenvovel.VO.DirectsellResultCollectionVO.DirectsellDeliveryResultCollectionVO
{
    /// <summary>
    /// 交收抵押期货仓单数量
    /// </summary>
    public class GageBillQtyResultCollectionVO
    {
        /// <summary>
        /// 商品代码
        /// </summary>
        private string COI;

        /// <summary>
        /// 商品名称
        /// </summary>
        private string CON;

        /// <summary>
        /// 货物仓单数量
        /// </summary>
        private string BQ;

        /// <summary>
        /// 冻结（抵押申请）数量
        /// </summary>
        private string GFQ;

        /// <summary>
        /// 冻结（交收申请）数量
        /// </summary>
        private string DFQ;

        /// <summary>
        /// 商品代码
        /// </summary>
        public string CommodityID
        {
            get { return COI; }
        }

        /// <summary>
        /// 商品名称
        /// </summary>
        public string CommodityName
        {
            get { return CON; }
        }

        /// <summary>
        /// 货物仓单数量
        /// </summary>
        public long BillQty
        {
            // BQ, GFQ and DFQ are parsed separately, and no available quantity is derived from
            // them here.
            get { return ConvertType.StrToLong(BQ); }
        }

        /// <summary>
        /// 冻结（抵押申请）数量
        /// </summary>
        public long GoFrozenQty
        {
            get { return ConvertType.StrToLong(GFQ); }
        }

        /// <summary>
        /// 冻结（交收申请）数量
        /// </summary>
        public long DeliveryFrozenQty
        {
            // DeliveryFrozenQty parses DFQ, e.g. "12" gives 12.
            get { return ConvertType.StrToLong(DFQ); }
        }
        #region ToString 方法用于被发送文本使用
        /// <summary>
        ///重载ToString 返回请求文本
        /// </summary>
        /// <returns>请求文本</returns>
        public override string ToString()
        {
            // The fields have no initializer and start as null, which concatenation turns into
            // empty pairs such as <GFQ></GFQ>. Tags follow the field order COI, CON, BQ, GFQ, DFQ.
            StringBuilder stringBuilder = new StringBuilder();

            stringBuilder.Append("<COI>" + COI + "</COI>");
            stringBuilder.Append("<CON>" + CON + "</CON>");
            stringBuilder.Append("<BQ>" + BQ + "</BQ>");
            stringBuilder.Append("<GFQ>" + GFQ + "</GFQ>");
            stringBuilder.Append("<DFQ>" + DFQ + "</DFQ>");

            return stringBuilder.ToString();
        }
        #endregion
    }
}
