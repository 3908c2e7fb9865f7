/*
 * Holds a market info reply with a profit-and-loss calculation type. The type is stored as text in
 * PLCT and read as a long through PLCountType. ToString writes the status tags and then the raw
 * PLCT text.
 */
using System.Text;
using CommunicateInterface.Zenvovel.VO.XmlVO;
using UtilCommon;

namespace TimebargainProtocol.Zenvovel.VO.TimebargainResultVO.TimebargainTradeResultVO
{
    /// <summary>
    /// 市场信息查询返回结果
    /// </summary>
    public class MarketInfoQueryResultVO : ResultVO
    {
        /// <summary>
        /// 盈亏计算类型
        /// </summary>
        private string PLCT;

        /// <summary>
        /// 盈亏计算类型
        /// </summary>
        public long PLCountType
        {
            // Converted on each read, e.g. "2" gives 2; a null PLCT is handled by
            // ConvertType.StrToLong.
            get { return ConvertType.StrToLong(PLCT); }
        }

        public override string ToString()
        {
            StringBuilder s = new StringBuilder();
            s.Append("<RETCODE>" + RETCODE + "</RETCODE>");
            s.Append("<MESSAGE>" + MESSAGE + "</MESSAGE>");
            // PLCT has no initializer, so an unset value prints as <PLCT></PLCT>.
            s.Append("<PLCT>" + PLCT + "</PLCT>");
            return s.ToString();
        }
    }
}
