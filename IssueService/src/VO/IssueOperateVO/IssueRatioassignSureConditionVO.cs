/*
 * Carries an assignment ID and an assignment quantity; both are strings defaulting to empty, so
 * the quantity is not checked as a number here.
 */
namespace IssueService.VO.IssueOperateVO
{
  public class IssueRatioassignSureConditionVO
  {
    private string AI = string.Empty;
    private string AQ = string.Empty;

    /// <summary>
    /// 分配ID
    /// </summary>
    public string AssignID { get { return AI; } set { AI = value; } }

    /// <summary>
    /// 分配手数
    /// </summary>
    public string AssignQty { get { return AQ; } set { AQ = value; } }   
}
}
