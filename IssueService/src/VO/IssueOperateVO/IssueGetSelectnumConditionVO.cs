/*
 * Holds one delivery application ID as a query condition, starting as an empty string rather than
 * null.
 */
using System;

namespace IssueService.VO.IssueOperateVO
{
    /// <summary>
    /// 认申购结果查询通用VO
    /// </summary>
    public class IssueGetSelectnumConditionVO
    {
        /// <summary>
        /// 申请编号
        /// </summary>
        private string DAI = string.Empty;
        public String DeliveryApplyID
        {
            get { return this.DAI; }
            // The setter stores any value as given, including null.
            set { DAI = value; }
        }
    }
}
