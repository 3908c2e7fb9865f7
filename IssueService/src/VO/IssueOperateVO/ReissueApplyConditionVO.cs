/*
 * Carries two strings, IssuePlanID and ApplyQty, as one request condition.
 */
using System;

namespace IssueService.VO.IssueOperateVO
{
    public class ReissueApplyConditionVO
    {
        /// <summary>
        /// 构造函数
        /// </summary>
        public ReissueApplyConditionVO()
        { }

        /// <summary>
        /// Both fields start empty rather than null.
        /// </summary>
        private String IPI = String.Empty;
        /// <summary>
        /// 认购编号
        /// </summary>
        public String IssuePlanID
        {
            get { return IPI; }
            set { IPI = value; }
        }
        /// <summary>
        /// The quantity is kept as text; nothing here parses or range-checks it.
        /// </summary>
        private String AQ = String.Empty;
        /// <summary>
        /// 追加数量
        /// </summary>
        public String ApplyQty
        {
            get { return AQ; }
            set { AQ = value; }
        }
    }
}
