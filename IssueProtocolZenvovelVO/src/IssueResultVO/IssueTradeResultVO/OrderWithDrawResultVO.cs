/*
 * Extends the common result with the order number whose cancellation failed, kept as the raw
 * string EON and exposed read-only. ToString writes RETCODE, MESSAGE and EON as tags in that
 * order. The return code decides whether EON carries a value.
 */
using CommunicateInterface.Zenvovel.VO.XmlVO;
using System;
using System.Text;
using UtilCommon;

namespace IssueProtocol.Zenvovel.VO.IssueResultVO.IssueTradeResultVO
{
    /// <summary>
    /// 委托撤销结果VO
    /// </summary>
    public class OrderWithDrawResultVO : ResultVO
    {
        //Attribute.
        private String EON = String.Empty;

        //Attribute_GET.

        /// <summary>
        /// 获取撤销失败委托号ErrorOrderNO,当RETCODE为3.保存指定数据集失败
        /// 时表示无权撤销委托号为OrderNO的委托，当RETCODE为0时，表示OrderNo
        /// 记录撤销成功,没有返回ErrorOrderNO属性，该属性为NULL。
        /// </summary>
        public String ErrorOrderNO
        {
            get { return EON; }
        }

        /// <summary>
        /// 转换[RETCODE]、[MESSAGE]、[ErrorOrderNO]字段为Xml格式字符串。
        /// </summary>
        /// <returns></returns>
        public override string ToString()
        {
            // EON starts as String.Empty, not null, so a result with no failed order still renders
            // an empty <EON></EON> tag after MESSAGE.
            StringBuilder st = new StringBuilder();

            st.Append("<RETCODE>" + RETCODE + "</RETCODE>");
            st.Append("<MESSAGE>" + MESSAGE + "</MESSAGE>");
            st.Append("<EON>" + EON + "</EON>");

            return st.ToString();
        }


    }
}
