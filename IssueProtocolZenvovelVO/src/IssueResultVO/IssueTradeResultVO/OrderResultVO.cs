/*
 * Result of placing an order: the order number, the time the system accepted it and the time taken
 * to answer. All three are held as text next to the inherited return code and message. The
 * properties return the strings unconverted, and ToString writes all five values as tags.
 */
using System.Linq;
using System.Text;
using CommunicateInterface.Zenvovel.VO.XmlVO;

namespace IssueProtocol.Zenvovel.VO.IssueResultVO.IssueTradeResultVO
{
    /// <summary>
    /// 委托结果集类。
    /// </summary>
    public class OrderResultVO : ResultVO
    {
        #region 变量
        /// <summary>
        /// All three fields start as string.Empty, so an empty result prints empty ON, OT and TR
        /// tags.
        /// </summary>
        private string ON = string.Empty;
        private string OT = string.Empty;
        private string TR = string.Empty;

        #endregion

        #region 属性
        /// <summary>
        /// Order委托单号。
        /// 明文显示。
        /// </summary>
        public string OrderNO
        {
            get { return ON; }
        }

        /// <summary>
        /// 委托系统接收委托的时刻。
        /// 格式：08:30:20
        /// </summary>
        public string OrderTime
        {
            get { return OT; }
        }

        /// <summary>
        /// 委托系统接收委托到返回结果所用的时间。
        /// 格式：12.34（精度：小数点后2位）
        /// </summary>
        public string OrderTimeConsuming
        {
            // Kept as text such as "12.34". Callers needing a number must convert it, and nothing
            // here enforces the two-decimal format the summary gives.
            get { return TR; }
        }
        #endregion

        #region 重写父类函数
        /// <summary>
        /// 结果集ToString函数。
        /// </summary>
        /// <returns></returns>
        public override string ToString()
        {
            StringBuilder sb = new StringBuilder();
            sb.Append("<RETCODE>" + RETCODE + "</RETCODE>");
            sb.Append("<MESSAGE>" + MESSAGE + "</MESSAGE>");
            sb.Append("<ON>" + ON + "</ON>");
            sb.Append("<OT>" + OT + "</OT>");
            sb.Append("<TR>" + TR + "</TR>");
            return sb.ToString();
        }
        #endregion
    }
}
