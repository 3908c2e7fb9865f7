using System.Text;
using UtilCommon;

namespace DirectsellProtocol.Zenvovel.VO.DirectsellResultCollectionVO.DirectsellDeliveryResultCollectionVO
{
    /// <summary>
    /// 交收行情
    /// </summary>
    public class DeliveryCommDataResultCollectionVO
    {
        /// <summary>
        /// 买卖委托编号
        /// </summary>
        public long OrderNO
        {
            // Passes an explicit default of 0 to StrToLong, unlike the other numeric reads in this
            // class.
            get { return ConvertType.StrToLong(ON, (long)0); }
        }

        /// <summary>
        /// 商品编码
        /// </summary>
        public string CommodityID
        {
            get { return COI; }
        }

        /// <summary>
        /// 买卖方向
        /// </summary>
        public short BuySell
        {
            // BS starts as "1" (sell), so an unfilled object reads as a sell, not a buy.
            get { return ConvertType.StrToShort(BS); }
        }

        /// <summary>
        /// 申报数量
        /// </summary>
        public long ShenBaoQty
        {
            // OQ and PR default to "0", so unfilled quantity and premium parse from a zero string
            // rather than an empty one.
            get { return ConvertType.StrToLong(OQ); }
        }

        /// <summary>
        /// 交收升水
        /// </summary>
        public double PremValue
        {
            get { return ConvertType.StrToDouble(PR); }
        }

        /// <summary>
        /// 委托时间
        /// </summary>
        public string OrderTime
        {
            get { return OT; }
        }

        /// <summary>
        /// 买卖委托编号
        /// </summary>
        private string ON = string.Empty;

        /// <summary>
        /// 商品编码
        /// </summary>
        private string COI = string.Empty;

        /// <summary>
        /// 买卖方向 (0:买入 1：卖出)
        /// </summary>
        private string BS = "1";

        /// <summary>
        /// 申报数量
        /// </summary>
        private string OQ = "0";

        /// <summary>
        /// 交收升水
        /// </summary>
        private string PR = "0";

        /// <summary>
        /// 委托时间
        /// </summary>
        private string OT = string.Empty;

        #region ToString 方法用于被发送文本使用
        /// <summary>
        ///重载ToString 返回请求文本
        /// </summary>
        /// <returns>请求文本</returns>
        public override string ToString()
        {
            StringBuilder stringBuilder = new StringBuilder();

            // Logged in field order; the defaults "1" and "0" show up in the log when the reply
            // left these fields out.
            stringBuilder.Append("<ON>" + ON + "</ON>");
            stringBuilder.Append("<COI>" + COI + "</COI>");
            stringBuilder.Append("<BS>" + BS + "</BS>");
            stringBuilder.Append("<OQ>" + OQ + "</OQ>");
            stringBuilder.Append("<PR>" + PR + "</PR>");
            stringBuilder.Append("<OT>" + OT + "</OT>");

            return stringBuilder.ToString();
        }
        #endregion
    }
}
