/*
 * Carries the purchase application code that IssueDeletepurchaseService copies into its cancel
 * request. PurchaseID starts as an empty string, so an unset value is sent as empty rather than
 * null.
 */
namespace IssueService.VO.IssueOperateVO
{
    /// <summary>
    /// 撤销商品申购条件VO类
    /// </summary>
    public class IssueDeletepurchaseConditionVO
    {
        #region -----静态方法-----
        public IssueDeletepurchaseConditionVO()
        {
        }
        #endregion -----静态方法-----

        #region -----公共字段-----
        //商品申购申请编码
        private string purchaseid = string.Empty;
        #endregion -----公共字段-----


        #region -----公共属性-----
        /// <summary>
        /// 商品申购申请编码
        /// </summary>
        public string PurchaseID
        {
            get { return purchaseid; }
            set { purchaseid = value; }
        }
        #endregion -----公共属性-----
    }
}
