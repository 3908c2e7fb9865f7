namespace BillProtocol.Zenvovel.VO.BillResultCollectionVO
{
    /// <summary>
    /// 交收仓单 Collection-VO
    /// </summary>
    public class DeliveryBillCollectionVO
    {
    }
}
