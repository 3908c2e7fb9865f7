/*
 * Wraps a list of BuySellPriceQtyVO entries behind a get/set property; the field starts null, and
 * the setter replaces the whole list reference.
 */
using System.Collections.Generic;

namespace IssueProtocol.Zenvovel.VO.IssueResultCollectionVO.IssueTradeResultCollectionVO
{
    /// <summary>
    /// 报价数量列表信息类
    /// </summary>
    public class BuySellPriceQtyListVO
    {
        /// <summary>
        /// 报价数量结果集
        /// </summary>
        private List<BuySellPriceQtyVO> BS;

        /// <summary>
        /// 报价数量结果集
        /// </summary>
        public List<BuySellPriceQtyVO> BuySellPriceQtyVOList
        {
            get { return BS; }
            set { this.BS = value; }
        }
    }
}
