/*
 * Carries the delivery application ID that IssuegetIntervalNumService copies into its request.
 */
namespace IssueService.VO.IssueOperateVO
{
    /// <summary>
    /// 查询选号区间查询条件类
    /// </summary>
    public class IssuegetIntervalNumConditionVO
    {
        /// <summary>
        /// Defaults to string.Empty, so an unset ID reaches the request as an empty string, not
        /// null.
        /// </summary>
        private string DAI = string.Empty;
        /// <summary>
        /// 提货单号
        /// </summary>
        public string DeliveryApplyID
        {
            get { return DAI; }
            set { DAI = value; }
        }
    }
}
