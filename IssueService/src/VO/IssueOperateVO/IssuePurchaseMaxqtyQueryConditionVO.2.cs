/*
 * Carries the trust plan code that IssuePurchaseMaxqtyQueryService copies into its request.
 * TrustPlanID is backed by the field tradePlanID and defaults to an empty string.
 */
namespace IssueService.VO.IssueOperateVO
{
    /// <summary>
    /// 最大可申购量查询条件VO类
    /// </summary>
    public class IssuePurchaseMaxqtyQueryConditionVO
    {
        #region -----静态方法-----
        public IssuePurchaseMaxqtyQueryConditionVO()
        {
        }
        #endregion -----静态方法-----



        #region -----公共字段-----
        private string tradePlanID = string.Empty;
        #endregion -----公共字段-----


        #region -----公共属性-----
        /// <summary>
        /// 托管计划代码
        /// </summary>
        public string TrustPlanID
        {
            get { return tradePlanID; }
            set { tradePlanID = value; }
        }
        #endregion -----公共属性-----
    }
}
