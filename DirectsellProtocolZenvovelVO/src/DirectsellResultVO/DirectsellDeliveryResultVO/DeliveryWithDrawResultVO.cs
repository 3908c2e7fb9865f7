/*
 * Result of withdrawing a list of orders. Besides the inherited header, it carries one error order
 * number as text, exposed read-only and written after RETCODE and MESSAGE by ToString.
 */
using System.Text;
using UtilCommon;

namespace DirectsellProtocol.Zenvovel.VO.DirectsellResultVO.DirectsellDeliveryResultVO
{
#region 委托列表撤销返回结果集----在回掉类中定义----在返回结果集中----返回结果
    /// <summary>
    /// 委托列表撤销返回结果集
    /// </summary>
    public class DeliveryWithDrawResultVO : CommunicateInterface.Zenvovel.VO.XmlVO.ResultVO
    {
        #region 变量
        /// <summary>
        /// 错误委托号
        /// </summary>
        private string EON = string.Empty;
        #endregion

        #region 属性
        /// <summary>
        /// 错误委托号
        /// </summary>
        public string ErrorOrderNO
        {
            // Returned without conversion; no member of this class writes EON, so it stays
            // string.Empty unless set from outside this class's code.
            get { return EON; }
        }
        #endregion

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
            // An unset EON produces <EON></EON> at the end of the output.
            xml.Append("<EON>" + EON + "</EON>");

            return xml.ToString();
        }
        #endregion 重写Tostring
    }

#endregion 委托列表撤销返回结果集----在回掉类中定义----在返回结果集中----返回结果

}
