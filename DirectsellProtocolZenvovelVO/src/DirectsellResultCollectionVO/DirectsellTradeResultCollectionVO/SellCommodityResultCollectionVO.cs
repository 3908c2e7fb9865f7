/*
 * Holds one row of a saleable spot-goods query result as raw text fields and exposes them as typed
 * properties. Each numeric property parses its backing string through ConvertType on every read
 * and stores value.ToString() on every set, so the string is the only stored form of each value.
 * ToString reads those same strings directly and writes them as a run of sibling XML-style
 * elements, so what a setter stored is exactly what appears in the output.
 */
using System.Text;
using UtilCommon;

namespace DirectsellProtocol.Zenvovel.VO.DirectsellResultCollectionVO.DirectsellTradeResultCollectionVO
{
#region 可卖现货查询返回结果
    /// <summary>
    /// 可卖现货查询返回结果
    /// </summary>
    public class SellCommodityResultCollectionVO
    {
        #region 变量
        /// <summary>
        /// 品种标示
        /// </summary>
        private string COI = string.Empty;
        /// <summary>
        /// 品种名称
        /// </summary>
        private string CON = string.Empty;
        /// <summary>
        /// 卖最低价
        /// </summary>
        private string SLP = string.Empty;
        /// <summary>
        /// 卖最高价
        /// </summary>
        private string SHP = string.Empty;
        /// <summary>
        /// 卖数量
        /// </summary>
        private string SQ = string.Empty;
        /// <summary>
        /// 买最低价
        /// </summary>
        private string BLP = string.Empty;
        /// <summary>
        /// 买最高价
        /// </summary>
        private string BHP = string.Empty;
        /// <summary>
        /// 买数量
        /// </summary>
        private string BQ = string.Empty;
        /// <summary>
        /// 最小成交量
        /// </summary>
        private string MQ = string.Empty;
        /// <summary>
        /// 最高价格买量
        /// </summary>
        private string BHPC = string.Empty;
        /// <summary>
        /// 最低价格卖量
        /// </summary>
        private string SLPC = string.Empty;
        #endregion
        #region 属性
        /// <summary>
        /// 最小成交量
        /// </summary>
        public long MinQty
        {
            // The parse runs on every read and nothing is cached, so the result depends only on
            // the current text of MQ.
            get { return ConvertType.StrToLong(MQ); }
            // Stores the decimal text of the long, so 100 becomes "100", which ToString later
            // writes inside the MQ tag.
            set { MQ = value.ToString(); }
        }
        /// <summary>
        /// 品种标示
        /// </summary>
        public string CommodityID
        {
            // The identifier and name are returned as set, with no conversion, and ToString writes
            // them the same way.
            get { return COI; }
            set { COI = value; }
        }
        /// <summary>
        /// 品种名称
        /// </summary>
        public string CommodityName
        {
            get { return CON; }
            set { CON = value; }
        }
        /// <summary>
        /// 卖最低价
        /// </summary>
        public double LowPrice
        {
            // SLP is parsed as a double on each read; the sell high and quantity, and the three
            // buy-side values below, follow the same parse-on-read pattern.
            get { return ConvertType.StrToDouble(SLP); }
            // double.ToString() uses the current culture, so 12.5 is stored as "12,5" where the
            // decimal separator is a comma, and that text is also what ToString emits.
            set { SLP = value.ToString(); }
        }
        /// <summary>
        /// 卖最高价
        /// </summary>
        public double HighPrice
        {
            get { return ConvertType.StrToDouble(SHP); }
            set { SHP = value.ToString(); }
        }
        /// <summary>
        /// 卖数量
        /// </summary>
        public long Qty
        {
            get { return ConvertType.StrToLong(SQ); }
            set { SQ = value.ToString(); }
        }
        /// <summary>
        /// 买最低价
        /// </summary>
        public double BuyLowPrice
        {
            get { return ConvertType.StrToDouble(BLP); }
            set { BLP = value.ToString(); }
        }
        /// <summary>
        /// 买最高价
        /// </summary>
        public double BuyHighPrice
        {
            get { return ConvertType.StrToDouble(BHP); }
            set { BHP = value.ToString(); }
        }
        /// <summary>
        /// 买数量
        /// </summary>
        public long BuyQty
        {
            get { return ConvertType.StrToLong(BQ); }
            set { BQ = value.ToString(); }
        }
        /// <summary>
        /// 最高价格买量
        /// </summary>
        public long BuyHighPriceCount
        {
            get { return ConvertType.StrToLong(BHPC); }
            set { BHPC = value.ToString(); }
        }
        /// <summary>
        /// 最低价格卖量
        /// </summary>
        public long SellLowPriceCount
        {
            get { return ConvertType.StrToLong(SLPC); }
            set { SLPC = value.ToString(); }
        }
        #endregion 属性

        #region 重写Tostring
        /// <summary>
        /// 重写Tostring
        /// </summary>
        /// <returns></returns>
        public override string ToString()
        {
            // The output is built by plain concatenation, with each field's text placed verbatim
            // between its tags and no enclosing root element.
            StringBuilder xml = new StringBuilder();
            xml.Append("<I>" + COI + "</I>");
            xml.Append("<SYI>" + CON + "</SYI>");
            xml.Append("<SLP>" + SLP + "</SLP>");
            xml.Append("<SHP>" + SHP + "</SHP>");
            xml.Append("<SQ>" + SQ + "</SQ>");
            xml.Append("<BLP>" + BLP + "</BLP>");
            xml.Append("<BHP>" + BHP + "</BHP>");
            xml.Append("<BQ>" + BQ + "</BQ>");
            xml.Append("<MQ>" + MQ + "</MQ>");
            xml.Append("<BHPC>" + BHPC + "</BHPC>");
            xml.Append("<SLPC>" + SLPC + "</SLPC>");
            // With nothing set, each field is string.Empty, so the result is eleven empty elements
            // beginning <I></I><SYI></SYI><SLP></SLP>.
            return xml.ToString();
        }

        #endregion 重写Tostring

    }
#endregion 可卖现货查询返回结果

}
