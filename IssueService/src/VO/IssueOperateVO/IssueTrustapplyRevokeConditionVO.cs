/*
 * Carries one apply ID, kept in AI and defaulting to an empty string.
 */
namespace IssueService.VO.IssueOperateVO
{
  public class IssueTrustapplyRevokeConditionVO
  {
    private string AI = string.Empty;
    /// <summary>
    /// 委托申请编号
    /// </summary>
    public string ApplyID { get { return AI; } set { AI = value; } }  
  }
}
