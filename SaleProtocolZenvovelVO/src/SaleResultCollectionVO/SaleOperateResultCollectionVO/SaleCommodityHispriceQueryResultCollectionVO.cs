namespace SaleProtocol.Zenvovel.VO.SaleResultCollectionVO.SaleOperateResultCollectionVO
{
    /// <summary>
    /// 商品历史价格查询结果集VO（一行商品最新价交易信息；没有调用方读取它的字段）
    /// </summary>
    public class SaleCommodityHispriceQueryResultCollectionVO
    {
    }
}
