/*
 * Holds one aggregated trade line as raw strings, split into order fields (OQ, OF, OP) and
 * transfer fields (CQ, CF, CP, CPL, CAT), next to the commodity code. Read-only getters convert
 * quantities to long and fees, averages, profit and tax to double on every read. ToString writes
 * all nine fields as tagged elements, starting with OQ.
 */
using System.Text;

namespace DirectsellProtocol.Zenvovel.VO.DirectsellResultCollectionVO.DirectsellTradeResultCollectionVO
{
    /// <summary>
    /// 汇总成交信息
    /// </summary>
    public class TradeSumResultCollectionVO
    {
        #region 私有字段

        /// <summary>
        /// 商品代码
        /// </summary>
        private string COI = string.Empty;

        /// <summary>
        /// 委托成交数量
        /// </summary>
        private string OQ = string.Empty;

        /// <summary>
        /// 委托成交手续费
        /// </summary>
        private string OF = string.Empty;

        private string OP = string.Empty;

        private string CQ = string.Empty;

        private string CF = string.Empty;

        private string CP = string.Empty;

        /// <summary>
        /// 转让成交盈亏
        /// </summary>
        private string CPL = string.Empty;

        /// <summary>
        /// 转让成交交易税
        /// </summary>
        private string CAT = string.Empty;

        #endregion

        #region 公开属性

        /// <summary>
        /// 转让交易税
        /// </summary>
        public double TransferAddTax
        {
            // The two transfer result getters come first in this class but read the last two
            // declared fields, CAT and CPL.
            get { return UtilCommon.ConvertType.StrToDouble(CAT); }
        }

        /// <summary>
        /// 转让成交盈亏
        /// </summary>
        public double TransferPL
        {
            get { return UtilCommon.ConvertType.StrToDouble(CPL); }
        }


        /// <summary>
        /// 商品代码
        /// </summary>
        public string CommodityID
        {
            get { return COI; }
        }

        /// <summary>
        /// 委托成交数量
        /// </summary>
        public long OrderQty
        {
            // OrderQty and TransferQty are separate counts, and nothing here adds them into a
            // total.
            get { return UtilCommon.ConvertType.StrToLong(OQ); }
        }

        /// <summary>
        /// 委托成交手续费
        /// </summary>
        public double OrderFee
        {
            get { return UtilCommon.ConvertType.StrToDouble(OF); }
        }

        public double OrderAverage
        {
            // OP and CP are averages read as stored; no average is computed from amounts and
            // quantities here.
            get { return UtilCommon.ConvertType.StrToDouble(OP); }
        }

        public long TransferQty
        {
            get { return UtilCommon.ConvertType.StrToLong(CQ); }
        }

        public double TransferFee
        {
            get { return UtilCommon.ConvertType.StrToDouble(CF); }
        }

        public double TransferAverage
        {
            get { return UtilCommon.ConvertType.StrToDouble(CP); }
        }

        #endregion

        #region 公开方法

        public override string ToString()
        {
            StringBuilder build = new StringBuilder();

            // OQ is written before COI, and CP goes last, after CAT, so the output order differs
            // from the declarations.
            build.Append("<OQ>" + OQ + "</OQ>");
            build.Append("<COI>" + COI + "</COI>");
            build.Append("<OF>" + OF + "</OF>");
            build.Append("<OP>" + OP + "</OP>");
            build.Append("<CQ>" + CQ + "</CQ>");
            build.Append("<CF>" + CF + "</CF>");
            build.Append("<CPL>" + CPL + "</CPL>");
            build.Append("<CAT>" + CAT + "</CAT>");
            build.Append("<CP>" + CP + "</CP>");


            // The result is nine adjacent elements with no enclosing element.
            return build.ToString();
        }

        #endregion
    }
}
