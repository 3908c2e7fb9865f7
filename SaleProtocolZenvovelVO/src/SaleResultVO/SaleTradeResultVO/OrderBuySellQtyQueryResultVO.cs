/*
 * Result of the buy/sell quantity query, keeping the quantity as text in Q and exposing it as a
 * long.
 */
using System.Text;

using CommunicateInterface.Zenvovel.VO.XmlVO;

namespace SaleProtocol.Zenvovel.VO.SaleResultVO.SaleTradeResultVO
{
    /// <summary>
    /// 冻结金（最优5档）查询返回结果
    /// </summary>
    public class OrderBuySellQtyQueryResultVO : ResultVO
    {
        /// <summary>
        /// 数量
        /// </summary>
        private string Q;
        
        /// <summary>
        /// 数量
        /// </summary>
        public long Quantity
        {
            get { return UtilCommon.ConvertType.StrToLong(Q); }
            // The setter stores the decimal text of the number: setting 500 stores "500", which
            // ToString then writes as <Q>500</Q>.
            set { this.Q = value.ToString(); }
        }

        public override string ToString()
        {
            StringBuilder sb = new StringBuilder();

            sb.Append("<RETCODE>" + this.RETCODE + "</RETCODE>");
            sb.Append("<MESSAGE>" + this.MESSAGE + "</MESSAGE>");
            sb.Append("<Q>" + Q + "</Q>");

            return sb.ToString();
        }
    }
}
