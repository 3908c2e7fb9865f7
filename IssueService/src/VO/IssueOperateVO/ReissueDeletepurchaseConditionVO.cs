/*
 * Holds the purchase ID for a reissue purchase deletion and reads back as an empty string until
 * set.
 */
namespace IssueService.VO.IssueOperateVO
{
    /// <summary>
    /// 再发行删除申购条件
    /// </summary>
    public class ReissueDeletepurchaseConditionVO
    {
        private string PI = string.Empty;

        public string PurchaseID
        {
            get { return PI; }
            set { PI = value; }
        }
    }
}
