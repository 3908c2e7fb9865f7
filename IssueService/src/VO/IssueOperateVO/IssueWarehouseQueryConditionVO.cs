/*
 * Carries the commodity ID for an issue warehouse query and reads back as an empty string until
 * set.
 */
namespace IssueService.VO.IssueOperateVO
{
    /// <summary>
    /// 发行库存查询条件
    /// </summary>
    public class IssueWarehouseQueryConditionVO
    {
        private string COI = string.Empty;

        public string CommodityID
        {
            get { return COI; }
            set { COI = value; }
        }
    }
}
