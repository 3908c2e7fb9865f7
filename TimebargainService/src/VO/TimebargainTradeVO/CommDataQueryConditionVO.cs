/*
 * Carries the commodity code that CommDataQueryService copies into its quote request.
 */
namespace TimebargainService.VO.TimebargainTradeVO
{
	/// <summary>
	/// 类名：CommDataQueryConditionVO
	/// 功能：查询商品行情的查询条件（实体类）
	/// 版本：1.0
	/// 日期：2010-06-24
	/// </summary>
	public class CommDataQueryConditionVO
	{
		public CommDataQueryConditionVO()
		{
		}

        /// <summary>
        /// Defaults to the empty string, so an unset condition sends an empty CommodityID rather
        /// than null.
        /// </summary>
        private string commodityID = string.Empty;
        /// <summary>
        /// 商品代码
        /// </summary>
        public string CommodityID
        {
            get 
            { 
                return commodityID; 
            }
            set 
            { 
                commodityID = value; 
            }
        }
    }
}
