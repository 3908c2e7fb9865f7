/*
 * Holds one market summary row for a commodity as raw strings, plus a nested list of price and
 * quantity entries. Getters convert the prices and the change value to double and the two counts
 * to long on every read, while CommodityID returns the text as stored. ToString emits the nine
 * scalar fields as tagged elements, then appends each nested entry's own text.
 */
using System.Text;


namespace DirectsellProtocol.Zenvovel.VO.DirectsellResultCollectionVO.DirectsellTradeResultCollectionVO
{
    /// <summary>
    /// 汇总行情信息 <collection name="CommData">
    /// </summary>
    public class CommDataResultCollectionVO
    {
        #region 私有字段

        /// <summary>
        /// 商品代码
        /// </summary>
        private string COI = string.Empty;

        /// <summary>
        /// 当日最高价
        /// </summary>
        private string HIGH = "0";

        /// <summary>
        /// 当日最低价
        /// </summary>
        private string LOW = "0";

        /// <summary>
        /// 最新价
        /// </summary>
        private string LAST = "0";

        /// <summary>
        /// 涨跌
        /// </summary>
        private string CHA = "0";

        /// <summary>
        /// 当日总成交数量
        /// </summary>
        private string TA = "0";

        /// <summary>
        /// 合约总数
        /// </summary>
        private string RC = "0";

        /// <summary>
        /// 昨结算价
        /// </summary>
        private string YCP = "0";

        /// <summary>
        /// 持仓均价
        /// </summary>
        private string AVP = "0";

        /// <summary>
        /// 商品价格、数量信息
        /// </summary>
        private BuySellPriceQtyListVO BSL;

        #endregion

        #region 公开属性


        /// <summary>
        /// 商品代码
        /// </summary>
        public string CommodityID
        {
            get { return COI; }
        }

        /// <summary>
        /// 当日最高价
        /// </summary>
        public double HighPrice
        {
            // Price and count fields start as "0" rather than empty text, so before any value is
            // held the getters convert "0" and ToString writes HIGH with 0 as its content.
            get { return UtilCommon.ConvertType.StrToDouble(HIGH); }
        }

        /// <summary>
        /// 当日最低价
        /// </summary>
        public double LowPrice
        {
            get { return UtilCommon.ConvertType.StrToDouble(LOW); }
        }

        /// <summary>
        /// 最新价
        /// </summary>
        public double LastPrice
        {
            get { return UtilCommon.ConvertType.StrToDouble(LAST); }
        }

        /// <summary>
        /// 涨跌
        /// </summary>
        public double Change
        {
            get { return UtilCommon.ConvertType.StrToDouble(CHA); }
        }

        /// <summary>
        /// 商品价格、数量信息
        /// </summary>
        public BuySellPriceQtyListVO BSPQ
        {
            // Returns the nested list object itself, which may be null; ToString checks for that
            // before walking it.
            get { return BSL; }
        }

        /// <summary>
        /// 当日总成交数量
        /// </summary>
        public long TotalQty
        {
            get { return UtilCommon.ConvertType.StrToLong(TA); }
        }

        /// <summary>
        /// 合约总数
        /// </summary>
        public long OrderQty
        {
            // OrderQty is backed by RC rather than by any order field, and ToString writes its
            // value under the RC element.
            get { return UtilCommon.ConvertType.StrToLong(RC); }
        }

        /// <summary>
        /// 昨结算价
        /// </summary>
        public double YesterdayClearingPrice
        {
            get { return UtilCommon.ConvertType.StrToDouble(YCP); }
        }

        /// <summary>
        /// 持仓均价
        /// </summary>
        public double AveragePrice
        {
            get { return UtilCommon.ConvertType.StrToDouble(AVP); }
        }

        #endregion

        #region 公开方法

        public override string ToString()
        {
            StringBuilder build = new StringBuilder();

            // Elements follow field declaration order, COI first and AVP last, and the nested
            // entries come after all of them.
            build.Append("<COI>" + COI + "</COI>");

            build.Append("<HIGH>" + HIGH + "</HIGH>");

            build.Append("<LOW>" + LOW + "</LOW>");

            build.Append("<LAST>" + LAST + "</LAST>");

            build.Append("<CHA>" + CHA + "</CHA>");

            build.Append("<TA>" + TA + "</TA>");

            build.Append("<RC>" + RC + "</RC>");

            build.Append("<YCP>" + YCP + "</YCP>");

            build.Append("<AVP>" + AVP + "</AVP>");

            // The null checks on the list object and on its inner list let a summary with no price
            // and quantity entries render only the nine scalar elements.
            if (BSPQ != null && BSPQ.BuySellPriceQtyVOList != null)
            {
                for (int i = 0; i < BSPQ.BuySellPriceQtyVOList.Count; i++)
                {
                    // Each entry's own ToString is appended in list order, and no wrapper element
                    // surrounds the group.
                    build.Append(BSPQ.BuySellPriceQtyVOList[i].ToString());
                }
            }

            return build.ToString();
        }

        #endregion
    }
}
