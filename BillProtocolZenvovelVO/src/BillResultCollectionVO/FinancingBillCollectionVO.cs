namespace BillProtocol.Zenvovel.VO.BillResultCollectionVO
{
    /// <summary>
    /// 融资仓单 Collection-VO
    /// </summary>
    public class FinancingBillCollectionVO
    {
    }
}
