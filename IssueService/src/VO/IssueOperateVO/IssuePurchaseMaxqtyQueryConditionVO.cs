/*
 * Carries a single TrustPlanID string as a query condition.
 */
using System;

namespace IssueService.VO.IssueOperateVO
{
    public class IssuePurchaseMaxqtyQueryConditionVO
    {
        /// <summary>
        /// 构造函数
        /// </summary>
        public IssuePurchaseMaxqtyQueryConditionVO()
        { }

        /// <summary>
        /// Backs TrustPlanID and starts empty rather than null.
        /// </summary>
        private String TPI = String.Empty;
        /// <summary>
        /// 认购编号
        /// </summary>
        public String TrustPlanID
        {
            get { return TPI; }
            set { TPI = value; }
        }
    }
}
