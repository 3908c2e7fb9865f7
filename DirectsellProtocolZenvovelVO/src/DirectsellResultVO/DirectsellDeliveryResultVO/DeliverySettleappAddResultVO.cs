/*
 * Result of submitting a warehouse-receipt settlement order; it adds no data to ResultVO and
 * overrides ToString to write the inherited RETCODE and MESSAGE elements.
 */
using System.Text;
using UtilCommon;

namespace DirectsellProtocol.Zenvovel.VO.DirectsellResultVO.DirectsellDeliveryResultVO
{
#region 仓单结算委托提交返回结果集----在回掉类中定义----在返回结果集中----返回结果
    /// <summary>
    /// 仓单结算委托提交返回结果集
    /// </summary>
    public class DeliverySettleappAddResultVO : CommunicateInterface.Zenvovel.VO.XmlVO.ResultVO
    {
        #region 重写Tostring
        /// <summary>
        /// 重写Tostring
        /// </summary>
        /// <returns></returns>
        public override string ToString()
        {
            StringBuilder xml = new StringBuilder();
            xml.Append("<RETCODE>" + RETCODE + "</RETCODE>");
            xml.Append("<MESSAGE>" + MESSAGE + "</MESSAGE>");

            // The output has only RETCODE followed by MESSAGE, with the values inserted between
            // the tags exactly as they are.
            return xml.ToString();
        }
        #endregion 重写Tostring
    }
#endregion 仓单结算委托提交返回结果集----在回掉类中定义----在返回结果集中----返回结果

}
