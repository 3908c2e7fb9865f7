/*
 * Carries the single condition of a position-summary query, the commodity ID. It is an empty
 * string rather than null until a caller sets it.
 */
namespace TimebargainService.VO.TimebargainTradeVO
{
    using System.Runtime.CompilerServices;

    /// <summary>
    /// 持仓汇总查询条件
    /// </summary>
    public class HoldSumQueryConditionVO
    {
        private string commodityID = string.Empty;
        
        /// <summary>
        /// 商品代码
        /// </summary>
        public string CommodityID
        {
            set
            {
                this.commodityID = value;
            }
            get
            {
                return this.commodityID;
            }
        }
    }
}
