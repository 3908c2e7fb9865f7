/*
 * Result header of a warehouse-receipt application query; it adds no data to ResultVO and
 * overrides ToString to write the inherited RETCODE and MESSAGE elements.
 */
using System.Text;
using UtilCommon;

namespace DirectsellProtocol.Zenvovel.VO.DirectsellResultVO.DirectsellDeliveryResultVO
{
#region 仓单申请查询返回结果集----在回掉类中定义----在返回列表集中----返回结果
    /// <summary>
    /// 仓单申请查询返回结果集
    /// </summary>
    public class GageApplyQueryResultVO : CommunicateInterface.Zenvovel.VO.XmlVO.ResultVO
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

            // The output is exactly these two elements, RETCODE first, each holding its value's
            // text unchanged.
            return xml.ToString();
        }
        #endregion 重写Tostring
	}
#endregion 仓单申请查询返回结果集----在回掉类中定义----在返回列表集中----返回结果

}
