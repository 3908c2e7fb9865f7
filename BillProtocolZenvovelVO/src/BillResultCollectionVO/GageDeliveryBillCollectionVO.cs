namespace BillProtocol.Zenvovel.VO.BillResultCollectionVO
{
    /// <summary>
    /// 抵顶交收仓单 Collection-VO
    /// </summary>
    public class GageDeliveryBillCollectionVO
    {
    }
}
