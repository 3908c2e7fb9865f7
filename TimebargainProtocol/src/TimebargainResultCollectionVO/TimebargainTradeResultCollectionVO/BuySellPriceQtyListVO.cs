/*
 * Holds a list of buy and sell price and quantity entries. Each BuySellPriceQtyVO keeps its four
 * values as strings that default to "0", converts prices to double and quantities to long when
 * read, and writes the raw strings back out as tagged elements.
 */
using System.Collections.Generic;
using System.Text;
using UtilCommon;

namespace TimebargainProtocol.Zenvovel.VO.TimebargainResultCollectionVO.TimebargainTradeResultCollectionVO
{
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
            get
            {
                // Returns the stored list reference itself, which stays null until BS is assigned.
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
            // Each getter parses its string anew on every read; an untouched entry parses from the
            // "0" default rather than from an empty string.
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
            // The tags written are I, SYI, LT and LI, carrying BP, BQ, SP and SQ in that order, so
            // a reader of this text must look for those tag names rather than the field names.
            StringBuilder xml = new StringBuilder();
            xml.Append("<I>" + BP + "</I>");
            xml.Append("<SYI>" + BQ + "</SYI>");
            xml.Append("<LT>" + SP + "</LT>");
            xml.Append("<LI>" + SQ + "</LI>");
            return xml.ToString();
        }
        #endregion
    }
    #endregion 买卖价量
}
