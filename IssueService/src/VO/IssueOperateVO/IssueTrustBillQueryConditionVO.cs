/*
 * Carries a commodity ID and a warehouse ID for a trust bill query; both are strings that default
 * to empty.
 */
namespace IssueService.VO.IssueOperateVO
{
  public class IssueTrustBillQueryConditionVO
  {
    private string COI = string.Empty;
    private string WI = string.Empty;
    /// <summary>
    /// 品种代码
    /// </summary>
    public string CommodityID { get { return COI; } set { COI = value; } }  
   
    /// <summary>
    /// 仓库代码
    /// </summary>
    public string WarehouseID { get { return WI; } set { WI = value; } }  
  }
}
