/*
 * Holds the conditions for a buy/sell order-quantity query. Every value is stored as a string, and
 * the typed properties convert on each set with ToString and on each get through ConvertType.
 */
namespace TimebargainService.VO.TimebargainTradeVO
{
    using System.Runtime.CompilerServices;
    using UtilCommon;

    /// <summary>
    /// 买卖指令数查询条件VO
    /// </summary>
    public class OrderBuySellQtyQueryConditionVO
    {
        /// <summary>
        /// All four backing fields start as empty strings. A numeric property that was never set
        /// therefore returns whatever ConvertType yields for an empty string.
        /// </summary>
        private string COI = string.Empty;
        private string BS = string.Empty;
        private string P = string.Empty;
        private string OC = string.Empty;

        /// <summary>
        /// 商品代码
        /// </summary>
        public string CommodityID
        {
            set
            {
                this.COI = value;
            }
            get
            {
                return this.COI;
            }
        }

        /// <summary>
        /// 买卖方向
        /// </summary>
        public short BuySell
        {
            set
            {
                this.BS = value.ToString();
            }
            get
            {
                return ConvertType.StrToShort(this.BS);
            }
        }

        /// <summary>
        /// 价格
        /// </summary>
        public double Price
        {
            set
            {
                // Price goes through double.ToString() and back through ConvertType.StrToDouble,
                // so the current culture's number format decides the stored text.
                this.P = value.ToString();
            }
            get
            {
                return ConvertType.StrToDouble(this.P);
            }
        }

        /// <summary>
        /// 指令成交类型
        /// </summary>
        public short OrderTransfer
        {
            set
            {
                this.OC = value.ToString();
            }
            get
            {
                return ConvertType.StrToShort(this.OC);
            }
        }
    }
}
