/*
 * Carries the commodity ID used as a commodity information query condition; the ID starts as an
 * empty string rather than null.
 */
namespace TimebargainService.VO.TimebargainTradeVO
{
    /// <summary>
    /// 商品信息查询条件
    /// </summary>
    public class CommodityInfoQueryConditionVO
    {
        /// <summary>
        /// 商品ID
        /// </summary>
        private string commodityID = string.Empty;

        public CommodityInfoQueryConditionVO()
        {
            
        }

        /// <summary>
        /// 商品ID
        /// </summary>
        public string CommodityID
        {
            get { return commodityID; }
            set { commodityID = value; }
        }





    }
}
