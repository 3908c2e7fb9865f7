/*
 * Query condition holding a commodity ID, a buy/sell flag and a price, each stored as a string.
 * BuySell and Price are converted with UtilCommon.ConvertType on every read, so setting BuySell to
 * 1 stores "1" and reads it back through StrToShort.
 */
using UtilCommon;

namespace IssueService.VO
{
    /// <summary>
    /// 委托买卖量查询条件
    /// </summary>
    public class OrderBuySellQtyQueryConditionVO
    {
        private string COI = string.Empty;
        private string BS = string.Empty;
        private string P = string.Empty;

        public string CommodityID
        {
            get { return this.COI; }
            set { this.COI = value; }
        }

        public short BuySell
        {
            get { return UtilCommon.ConvertType.StrToShort(this.BS); }
            set { this.BS = value.ToString(); }
        }

        public double Price
        {
            get { return UtilCommon.ConvertType.StrToDouble(P); }
            set { this.P = value.ToString(); }
        }
    }
}
