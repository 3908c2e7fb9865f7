/*
 * Carries a subscription request's trust plan code, commodity ID and quantity, each held as a
 * string that starts empty and is settable without checks.
 */
using System;

namespace IssueService.VO.IssueOperateVO
{
    /// <summary>
    /// 认购申请通用VO
    /// </summary>
    public class IssuePurchaseConditionVO
    {
        /// <summary>
        /// 信托计划代码
        /// </summary>
        private string TPI = string.Empty;
        public String TrustPlanID
        {
            get { return this.TPI; }
            set { TPI = value; }
        }
        /// <summary>
        /// 品种ID
        /// </summary>
        private string COI = string.Empty;
        public String CommodityID
        {
            get { return this.COI; }
            set { COI = value; }
        }
        /// <summary>
        /// 认购量
        /// </summary>
        private string IQ = string.Empty;
        /// <summary>
        /// The quantity is kept as text, so a value such as "100" is stored exactly as given and
        /// nothing here parses it or checks its range.
        /// </summary>
        public String IssueQty
        {
            get { return this.IQ; }
            set { IQ = value; }
        }
    }
}
