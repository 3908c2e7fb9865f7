/*
 * Carries the commodity ID that WarehouseQueryService copies into its request; it defaults to
 * empty.
 */
namespace IssueService.VO.IssueOperateVO
{
  public class WarehouseQueryConditionVO
  {
    private string COI = string.Empty;
    /// <summary>
    /// 商品代码
    /// </summary>
    public string CommodityID { get { return COI; } set { COI = value; } }    
  }
}
