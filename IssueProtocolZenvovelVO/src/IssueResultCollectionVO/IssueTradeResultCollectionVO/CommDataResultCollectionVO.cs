/*
 * Holds one market-data record: commodity ID and name as text, four price figures kept as strings
 * and parsed to double on read, and an optional nested list of price/quantity entries. The price
 * fields start as "0", and ID and name start empty. ToString prints the raw fields and then every
 * nested entry, skipping the nesting when it is absent.
 */
using System.Text;

namespace IssueProtocol.Zenvovel.VO.IssueResultCollectionVO.IssueTradeResultCollectionVO
{
    /// <summary>
    /// 行情结果集
    /// </summary>
    public class CommDataResultCollectionVO
    {
        /// <summary>
        /// 品种ID
        /// </summary>
        private string COI = string.Empty;
        /// <summary>
        /// 名称
        /// </summary>
        private string CON = string.Empty;
        /// <summary>
        /// 最高价
        /// </summary>
        private string HIGH = "0";
        /// <summary>
        /// 最低价
        /// </summary>
        private string LOW = "0";
        /// <summary>
        /// 最后价
        /// </summary>
        private string LAST = "0";
        /// <summary>
        /// 涨跌
        /// </summary>
        private string CHA = "0";
        /// <summary>
        /// 报价数量结果集
        /// </summary>
        private BuySellPriceQtyListVO BSL;

        /// <summary>
        /// 品种ID
        /// </summary>
        public string CommodityID
        {
            get { return COI; }
        }

        /// <summary>
        /// 名称
        /// </summary>
        public string CommodityName
        {
            get { return CON; }
        }

        /// <summary>
        /// 最高价
        /// </summary>
        public double HighPrice
        {
            // Each price is parsed from text on every read; a stored "12.5" reads as 12.5.
            get { return UtilCommon.ConvertType.StrToDouble(HIGH); }
        }

        /// <summary>
        /// 最低价
        /// </summary>
        public double LowPrice
        {
            get { return UtilCommon.ConvertType.StrToDouble(LOW); }
        }

        /// <summary>
        /// 最后价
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
            // Change is parsed like the prices and starts from the "0" default.
            get { return UtilCommon.ConvertType.StrToDouble(CHA); }
        }

        /// <summary>
        /// 报价数量结果集
        /// </summary>
        public BuySellPriceQtyListVO BSPQ
        {
            // Exposes the nested list holder by reference, so a caller can reach and modify the
            // list it contains.
            get { return BSL; }
        }

        /// <summary>
        /// Prints the six raw string fields first, then the nested entries one after another.
        /// </summary>
        public override string ToString()
        {
            StringBuilder sb = new StringBuilder();

            sb.Append("<I>" + COI + "</I>");
            sb.Append("<SYI>" + CON + "</SYI>");
            sb.Append("<LT>" + HIGH + "</LT>");
            sb.Append("<LI>" + LOW + "</LI>");
            sb.Append("<CP>" + LAST + "</CP>");
            sb.Append("<N>" + CHA + "</N>");

            // Both the holder and its list must be non-null before looping; either being null
            // skips the nested part without output or error.
            if (BSPQ != null && BSPQ.BuySellPriceQtyVOList != null)
            {
                // With three entries, their ToString texts are appended in list order with no
                // separator.
                for (int i = 0; i < BSPQ.BuySellPriceQtyVOList.Count; i++)
                {
                    sb.Append(BSPQ.BuySellPriceQtyVOList[i].ToString());
                }
            }

            return sb.ToString();
        }
    }
}
