/*
 * Carries one purchase ID, stored in PI and defaulting to an empty string.
 */
namespace IssueService.VO.IssueOperateVO
{
  public class IssueDeletepurchaseConditionVO
  {
    private string PI = string.Empty;
    /// <summary>
    /// PurchaseID
    /// </summary>
    public string PurchaseID { get { return PI; } set { PI = value; } }    
  }
}
