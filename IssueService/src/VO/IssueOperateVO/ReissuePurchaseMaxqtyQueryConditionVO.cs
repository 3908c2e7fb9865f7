/*
 * Holds one issue plan ID in IPI, which starts as string.Empty rather than null and is accepted
 * without checks.
 */
namespace IssueService.VO.IssueOperateVO
{
    /// <summary>
    /// 补发持仓可申购数量查询条件信息
    /// </summary>
    public class ReissuePurchaseMaxqtyQueryConditionVO
    {
        #region 发行计划ID  参数:IPI
        private string IPI = string.Empty;
        /// <summary>
        /// 发行计划ID
        /// </summary>
        public string IssuePlanID
        {
            get
            {
                return this.IPI;
            }
            set
            {
                this.IPI = value;
            }
        }
        #endregion
    }
}
