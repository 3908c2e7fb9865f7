/*
 * Carries the common result of cancelling a purchase. It adds no fields; ToString writes the
 * inherited RETCODE and MESSAGE as tags.
 */
using System;
using System.Text;
using CommunicateInterface.Zenvovel.VO.XmlVO;

namespace IssueProtocol.Zenvovel.VO.IssueResultVO.IssueOperateResultVO
{
    /// <summary>
    /// 撤销申购返回公用数据包
    /// </summary>
    public class ReissueDeletepurchaseResultVO : ResultVO
    {
        /// <summary>
        /// 返回参数字符串主键
        /// </summary>
        /// <returns></returns>
        public override String ToString()
        {
            StringBuilder sb = new StringBuilder();
            // The inherited values are written unchanged and in a fixed order, e.g.
            // "<RETCODE>1</RETCODE><MESSAGE>x</MESSAGE>".
            sb.Append("<RETCODE>" + RETCODE + "</RETCODE>");
            sb.Append("<MESSAGE>" + MESSAGE + "</MESSAGE>");
            return sb.ToString();
        }

    }
}
