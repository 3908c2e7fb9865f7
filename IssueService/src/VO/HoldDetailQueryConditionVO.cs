/*
 * Holds a hold-detail query condition: a commodity ID plus a start number and a record count,
 * which default to an empty string and zero.
 */
namespace IssueService.VO
{
  public class HoldDetailQueryConditionVO
	{
		private string commodityID = string.Empty;
		private int startNum = 0;
		private int recordCount = 0;

    public string CommodityID
    {
      get { return commodityID; }
      set { commodityID = value; }
    }
    public int StartNum
    {
      get { return startNum; }
      set { startNum = value; }
    }
    public int RecordCount
    {
      get { return recordCount; }
      set { recordCount = value; }
    }
	}
}
