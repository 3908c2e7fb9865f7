using System.Text;
using UtilCommon;

namespace DirectsellProtocol.Zenvovel.VO.DirectsellResultVO.DirectsellDeliveryResultVO
{
#region 持仓量查询返回结果集----在回掉类中定义----在返回列表集中----返回结果
    /// <summary>
    /// 持仓量查询返回结果集
    /// </summary>
    public class DeliveryHoldQueryResultVO : CommunicateInterface.Zenvovel.VO.XmlVO.ResultVO
    {

        #region 变量
        /// <summary>
        /// 买总持仓量
        /// </summary>
        private string HOLD_B = string.Empty;
        /// <summary>
        /// 卖总持仓量
        /// </summary>
        private string HOLD_S = string.Empty;
        #endregion

        #region 属性
        /// <summary>
        /// 买总持仓量
        /// </summary>
        public long HoldBuy
        {
            // Parses the raw text on every read, so repeated reads repeat the conversion.
            get { return ConvertType.StrToLong(HOLD_B); }
        }
        /// <summary>
        /// 卖总持仓量
        /// </summary>
        public long HoldSell
        {
            // Same conversion as HoldBuy, applied to the sell total.
            get { return ConvertType.StrToLong(HOLD_S); }
        }
        #endregion

        #region 重写Tostring
        /// <summary>
        /// 重写Tostring
        /// </summary>
        /// <returns></returns>
        public override string ToString()
        {
            // Writes the raw text fields rather than the parsed numbers, so the output matches
            // what was received.
            StringBuilder xml = new StringBuilder();
            xml.Append("<HOLD_B>" + HOLD_B + "</HOLD_B>");
            xml.Append("<HOLD_S>" + HOLD_S + "</HOLD_S>");
            // The hold totals come before RETCODE and MESSAGE here, whereas most other results
            // write RETCODE first.
            xml.Append("<RETCODE>" + RETCODE + "</RETCODE>");
            xml.Append("<MESSAGE>" + MESSAGE + "</MESSAGE>");

            return xml.ToString();
        }
        #endregion 重写Tostring

    }
#endregion 持仓量查询返回结果集----在回掉类中定义----在返回列表集中----返回结果

}
