/*
 * Wraps a list of ReissuePurchaseMaxqtyQueryResultVO records behind the read-only property MAQ.
 * The field has no initializer or setter here, so it stays null unless filled by other means.
 */
using System.Collections.Generic;

using IssueProtocol.Zenvovel.VO.IssueResultVO.IssueOperateResultVO;

namespace IssueProtocol.Zenvovel.VO.IssueResultListVO.IssueOperateResultListVO
{
    /// <summary>
    /// 补发商品最大购买数量查询结果集列表
    /// </summary>
    public class ReissuePurchaseMaxqtyQueryResultListVO
    {
        /// <summary>
        /// 补发商品最大购买数量
        /// </summary>
        private List<ReissuePurchaseMaxqtyQueryResultVO> REC;
        
        /// <summary>
        /// 补发商品最大购买数量
        /// </summary>
        public List<ReissuePurchaseMaxqtyQueryResultVO> MAQ
        {
            // Returns the list reference itself, so callers can change its contents.
            get { return REC; }
        }
    }
}
