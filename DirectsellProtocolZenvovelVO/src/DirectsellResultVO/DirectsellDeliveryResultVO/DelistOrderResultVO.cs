/*
 * Result of a delist order. Besides the inherited RETCODE and MESSAGE, it carries a deal number, a
 * deal time and an elapsed time, each held and returned as text that is never parsed. ToString
 * writes the two header elements first and then ON, OT and TR, each placed verbatim between its
 * tags, so the output mirrors the stored strings.
 */
using System.Text;
using UtilCommon;

namespace DirectsellProtocol.Zenvovel.VO.DirectsellResultVO.DirectsellDeliveryResultVO
{
#region 摘牌委托返回结果集----在回掉类中定义----在返回结果集中----返回结果
    /// <summary>
    /// 摘牌委托返回结果集
    /// </summary>
    public class DelistOrderResultVO : CommunicateInterface.Zenvovel.VO.XmlVO.ResultVO
    {
        #region 变量
        /// <summary>
        /// 成交号
        /// </summary>
        private string ON = string.Empty;
        /// <summary>
        /// 成交时间
        /// </summary>
        private string OT = string.Empty;
        /// <summary>
        /// 成交消耗时间
        /// </summary>
        private string TR = string.Empty;
        #endregion

        #region 属性
        /// <summary>
        /// 成交号
        /// </summary>
        public string OrderNO
        {
            // The getters perform no conversion; nothing in this class writes ON, OT or TR, so
            // they keep string.Empty unless assigned from outside this class's code.
            get { return ON  ; }
        }
        /// <summary>
        /// 成交时间
        /// </summary>
        public string OrderTime
        {
            get { return OT ; }
        }
        /// <summary>
        /// 成交消耗时间
        /// </summary>
        public string OrderTimeConsuming
        {
            get { return TR  ; }
        }
        #endregion

        #region 重写Tostring
        /// <summary>
        /// 重写Tostring
        /// </summary>
        /// <returns></returns>
        public override string ToString()
        {
            // The header elements come first in the output and the three deal fields follow in
            // declaration order.
            StringBuilder xml = new StringBuilder();
            xml.Append("<RETCODE>" + RETCODE + "</RETCODE>");
            xml.Append("<MESSAGE>" + MESSAGE + "</MESSAGE>");
            xml.Append("<ON>" + ON + "</ON>");
            xml.Append("<OT>" + OT + "</OT>");
            xml.Append("<TR>" + TR + "</TR>");

            // With only the header filled, the output ends in <ON></ON><OT></OT><TR></TR>, because
            // the three fields default to empty text.
            return xml.ToString();
        }
        #endregion 重写Tostring

    }
#endregion 摘牌委托返回结果集----在回掉类中定义----在返回结果集中----返回结果

}
