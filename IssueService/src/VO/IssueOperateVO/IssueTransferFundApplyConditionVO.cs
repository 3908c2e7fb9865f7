/*
 * Carries a commodity ID and a transfer quantity, both strings defaulting to empty, so the
 * quantity gets no numeric check here.
 */
namespace IssueService.VO.IssueOperateVO
{
  public class IssueTransferFundApplyConditionVO
  {
    private string COI = string.Empty;
    private string TQ = string.Empty;

    /// <summary>
    /// 商品代码
    /// </summary>
    public string CommodityID { get { return COI; } set { COI = value; } }

    /// <summary>
    /// 划转手数
    /// </summary>
    public string TransferQty { get { return TQ; } set { TQ = value; } }   
  }
}
