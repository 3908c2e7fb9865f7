/*
 * Holds order query filters: a buy/sell flag, order number, commodity ID, starting record and
 * record count. The numeric values are kept as strings and converted by UtilCommon.ConvertType on
 * every read.
 */
namespace IssueService.VO
{
    public class OrderQueryConditionVO
    {
        public OrderQueryConditionVO()
        {
        }

        /// <summary>
        /// Setting BuySell to 1 stores "1", and reading converts it back through StrToShort;
        /// OrderNO, StartNum and RecordCount make the same round trip.
        /// </summary>
        private string buySell;
        public short BuySell
        {
            get { return UtilCommon.ConvertType.StrToShort(buySell); }
            set { buySell = value.ToString(); }
        }

        //订单编号
        private string orderNO;

        public long OrderNO
        {
            get { return UtilCommon.ConvertType.StrToLong(orderNO); }
            set { orderNO = value.ToString(); }
        }

        //商品代码
        private string commodityID;
        public string CommodityID
        {
            get { return commodityID; }
            set { commodityID = value; }
        }

        //查询起始记录数
        private string startNum;

        public int StartNum
        {
            get { return UtilCommon.ConvertType.StrToInt(startNum); }
            set { startNum = value.ToString(); }
        }

        //查询的记录数
        private string recordCount;
        public int RecordCount
        {
            get { return UtilCommon.ConvertType.StrToInt(recordCount); }
            set { recordCount = value.ToString(); }
        }
    }
}
