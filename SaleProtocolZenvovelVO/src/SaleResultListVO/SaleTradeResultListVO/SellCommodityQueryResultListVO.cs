/*
 * Carries a list of SellCommodityResultCollectionVO rows as a query result, exposed through a
 * single get-only property.
 */
using System.Collections.Generic;
using SaleProtocol.Zenvovel.VO.SaleResultCollectionVO.SaleTradeResultCollectionVO;

namespace SaleProtocol.Zenvovel.VO.SaleResultListVO.SaleTradeResultListVO
{
#region 可卖现货查询返回结果集列表
    /// <summary>
    /// 可卖现货查询返回结果
    /// </summary>
    public class SellCommodityQueryResultListVO
    {
        /// <summary>
        /// 返回结果集列表
        /// </summary>
        private List<SellCommodityResultCollectionVO> REC;
        /// <summary>
        ///获取返回结果集列表
        /// </summary>
        public List<SellCommodityResultCollectionVO> ResultCollection
        {
            get 
            {
                // Returns the stored reference rather than a copy, so callers that add or remove
                // items change this object's list. REC is null until assigned.
                return REC; 
            }
        }
    }

#endregion 可卖现货查询返回结果集列表

}
