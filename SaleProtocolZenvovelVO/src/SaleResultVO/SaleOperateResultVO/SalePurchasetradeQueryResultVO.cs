/*
 * Holds nothing beyond the ResultVO members. ToString renders RETCODE and MESSAGE as XML-style
 * elements with no enclosing root element and no whitespace between them.
 */
using System;
using System.Text;
using CommunicateInterface.Zenvovel.VO.XmlVO;
using UtilCommon;

namespace SaleProtocol.Zenvovel.VO.SaleResultVO.SaleOperateResultVO
{
    /// <summary>
    /// 申购成交查询结果集
    /// </summary>
    public class SalePurchasetradeQueryResultVO : ResultVO
    {
        /// <summary>
        /// 返回参数字符串主键
        /// </summary>
        /// <returns></returns>
        public override String ToString()
        {
            StringBuilder sb = new StringBuilder();
            sb.Append("<RETCODE>" + RETCODE + "</RETCODE>");
            sb.Append("<MESSAGE>" + MESSAGE + "</MESSAGE>");
            return sb.ToString();
        }
    }
}
