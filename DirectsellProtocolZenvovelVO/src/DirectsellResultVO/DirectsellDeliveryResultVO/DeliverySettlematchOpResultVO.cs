/*
 * Result of a holding deal operation; it adds no members to ResultVO except a ToString that writes
 * the inherited RETCODE and MESSAGE elements.
 */
using System.Text;
using UtilCommon;

namespace DirectsellProtocol.Zenvovel.VO.DirectsellResultVO.DirectsellDeliveryResultVO
{
#region 持仓成交查询返回结果集----在回掉类中定义----在返回结果集中----返回结果
    /// <summary>
    /// 持仓成交查询返回结果集
    /// </summary>
    public class DeliverySettlematchOpResultVO : CommunicateInterface.Zenvovel.VO.XmlVO.ResultVO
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

            // The output is RETCODE then MESSAGE, each value's text placed between its tags
            // without change.
            return xml.ToString();
        }
        #endregion 重写Tostring
    }
#endregion 持仓成交查询返回结果集----在回掉类中定义----在返回结果集中----返回结果

}
