/*
 * Defines three result shapes for trade-total queries: a per-commodity summary of order and
 * transfer figures, a wrapper that exposes a list of buy/sell price-quantity entries, and that
 * entry type. The summary and the entry keep every value as text, and their read-only getters
 * parse it to long or double through ConvertType on each access. No member of these classes writes
 * the fields after their initializers. Each ToString writes the raw field text between tags, so
 * the output shows the stored text rather than the parsed numbers.
 */
using System.Collections.Generic;
using System.Text;
using UtilCommon;

namespace DirectsellProtocol.Zenvovel.VO.DirectsellResultCollectionVO.DirectsellTradeResultCollectionVO
{
#region 可卖交易总量查询返回结果
    /// <summary>
    /// 可卖交易总量查询返回结果
    /// </summary>
    public class TradeSumMaxResultCollectionVO
    {
        #region 变量
        /// <summary>
        /// 品种标示
        /// </summary>
        private string COI = string.Empty;
        /// <summary>
        /// 订单方向
        /// </summary>
        private string OBS = string.Empty;
        /// <summary>
        /// 订单成交金额
        /// </summary>
        private string OQ = string.Empty;
        /// <summary>
        /// 订单手续费
        /// </summary>
        private string OF = string.Empty;
        /// <summary>
        /// 订单成交均价
        /// </summary>
        private string OP = string.Empty;
        /// <summary>
        /// 转让方向
        /// </summary>
        private string CBS = string.Empty;
        /// <summary>
        /// 转让成交量
        /// </summary>
        private string CQ = string.Empty;
        /// <summary>
        /// 转让手续费
        /// </summary>
        private string CF = string.Empty;
        /// <summary>
        /// 转让成交均加
        /// </summary>
        private string CP = string.Empty;
        /// <summary>
        /// 个人一口价转让价
        /// </summary>
        private string CPL = string.Empty;
        /// <summary>
        /// 转让附加消费税
        /// </summary>
        private string CAT = string.Empty;
        #endregion
        #region 属性
        /// <summary>
        /// 转让附加消费税
        /// </summary>
        public double TransferAddTax
        {
            // There is no setter and no member of this class assigns CAT, so within this class's
            // own code it keeps its initial string.Empty.
            get { return ConvertType.StrToDouble(CAT); }
        }
        /// <summary>
        /// 个人一口价转让价
        /// </summary>
        public double TransferPL
        {
            get { return ConvertType.StrToDouble(CPL); }
        }
        /// <summary>
        /// 品种标示
        /// </summary>
        public string CommodityID
        {
            // The commodity id and both direction fields are returned as raw text, with no
            // conversion and no check of allowed values.
            get { return COI; }
        }
        /// <summary>
        /// 订单方向
        /// </summary>
        public string OrderDirection
        {
            get { return OBS; }
        }
        /// <summary>
        /// 订单成交金额
        /// </summary>
        public long OrderQty
        {
            // OQ is parsed as a long and returned under the name OrderQty; callers receive that
            // whole-number type whatever the field's description says.
            get { return ConvertType.StrToLong(OQ); }
        }
        /// <summary>
        /// 订单手续费
        /// </summary>
        public double OrderFee
        {
            get { return ConvertType.StrToDouble(OF); }
        }
        /// <summary>
        /// 订单成交均价
        /// </summary>
        public double OrderAverage
        {
            get { return ConvertType.StrToDouble(OP); }
        }
        /// <summary>
        /// 转让方向
        /// </summary>
        public string TransferDirection
        {
            get { return CBS; }
        }
        /// <summary>
        /// 转让成交量
        /// </summary>
        public long TransferQty
        {
            get { return ConvertType.StrToLong(CQ); }
        }
        /// <summary>
        /// 转让手续费
        /// </summary>
        public double TransferFee
        {
            get { return ConvertType.StrToDouble(CF); }
        }
        /// <summary>
        /// 转让成交均加
        /// </summary>
        public double TransferAverage
        {
            get { return ConvertType.StrToDouble(CP); }
        }
        #endregion 属性

        #region 重写Tostring
        /// <summary>
        /// 重写Tostring
        /// </summary>
        /// <returns></returns>
        public override string ToString()
        {
            // The tags follow a different order from the field declarations: direction and
            // quantity come before the commodity id, and CPL and CAT come before CP.
            StringBuilder xml = new StringBuilder();
            xml.Append("<OBS>" + OBS + "</OBS>");
            xml.Append("<OQ>" + OQ + "</OQ>");
            xml.Append("<COI>" + COI + "</COI>");
            xml.Append("<OF>" + OF + "</OF>");
            xml.Append("<OP>" + OP + "</OP>");
            xml.Append("<CBS>" + CBS + "</CBS>");
            xml.Append("<CQ>" + CQ + "</CQ>");
            xml.Append("<CF>" + CF + "</CF>");
            xml.Append("<CPL>" + CPL + "</CPL>");
            xml.Append("<CAT>" + CAT + "</CAT>");
            xml.Append("<CP>" + CP + "</CP>");
            // Unset fields are string.Empty, so an untouched summary yields eleven empty elements
            // beginning <OBS></OBS><OQ></OQ><COI></COI>.
            return xml.ToString();
        }
        #endregion 重写Tostring

    }
#endregion 可卖交易总量查询返回结果

    #region 买卖价量列表
    /// <summary>
    /// 买卖价量列表
    /// </summary>
    public class BuySellPriceQtyListVO
    {
        /// <summary>
        /// 买卖价量对象
        /// </summary>
        private List<BuySellPriceQtyVO> BS;
        /// <summary>
        /// 获取买卖价量对象
        /// </summary>
        public List<BuySellPriceQtyVO> BuySellPriceQtyVOList
        {
            // Returns the list reference held in BS rather than a copy, so a caller's changes to
            // the list are visible through this property. Nothing in this class assigns BS, so it
            // stays null unless something outside this class's code sets it.
            get
            {
                return BS;
            }
        }
    }
    #endregion 买卖价量列表

    #region 买卖价量
    /// <summary>
    /// 买卖价量
    /// </summary>
    public class BuySellPriceQtyVO
    {
        #region 变量
        /// <summary>
        /// 买价
        /// </summary>
        private string BP = "0";
        /// <summary>
        /// 买量
        /// </summary>
        private string BQ = "0";
        /// <summary>
        /// 卖价
        /// </summary>
        private string SP = "0";
        /// <summary>
        /// 卖量
        /// </summary>
        private string SQ = "0";
        #endregion

        #region 属性
        /// <summary>
        /// 买价
        /// </summary>
        public double BuyPrice
        {
            // All four fields start as "0" rather than as empty text, so until something else sets
            // them, each getter parses "0".
            get { return ConvertType.StrToDouble(BP); }
        }
        /// <summary>
        /// 买量
        /// </summary>
        public long BuyQty
        {
            get { return ConvertType.StrToLong(BQ); }
        }
        /// <summary>
        /// 卖价
        /// </summary>
        public double SellPrice
        {
            get { return ConvertType.StrToDouble(SP); }
        }
        /// <summary>
        /// 卖量
        /// </summary>
        public long SellQty
        {
            get { return ConvertType.StrToLong(SQ); }
        }
        #endregion

        #region 重写ToString
        /// <summary>
        /// 重写Tostring
        /// </summary>
        /// <returns></returns>
        public override string ToString()
        {
            // Buy price, buy quantity, sell price and sell quantity go out under the tags I, SYI,
            // LT and LI, not under their field names.
            StringBuilder xml = new StringBuilder();
            xml.Append("<I>" + BP + "</I>");
            xml.Append("<SYI>" + BQ + "</SYI>");
            xml.Append("<LT>" + SP + "</LT>");
            xml.Append("<LI>" + SQ + "</LI>");
            // An untouched entry therefore produces <I>0</I><SYI>0</SYI><LT>0</LT><LI>0</LI>.
            return xml.ToString();
        }
        #endregion
    }
    #endregion 买卖价量
}
