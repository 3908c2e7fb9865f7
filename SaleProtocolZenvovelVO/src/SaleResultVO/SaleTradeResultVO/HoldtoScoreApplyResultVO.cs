/*
 * Holds the result of a resale application. It adds only a ToString that writes the inherited
 * return code and message as two tags, RETCODE first.
 */
using System.Text;
using UtilCommon;
using CommunicateInterface.Zenvovel.VO.XmlVO;

namespace SaleProtocol.Zenvovel.VO.SaleResultVO.SaleTradeResultVO
{
    /// <summary>
    /// 转卖申请VO
    /// </summary>
    public class HoldtoScoreApplyResultVO : ResultVO
    {
        /// <summary>
        /// 方法名：ToString
        /// 功能：ToString
        /// 参数说明：无参数
        /// 返回：string
        /// 创建日期： 2011-2-23
        /// </summary>
        /// <returns></returns>
        public override string ToString()
        {
            // This is the body that HoldtoScoreApplyResponseVO prints when its result is present.
            StringBuilder Data = new StringBuilder();
            Data.Append("<RETCODE>" + RETCODE + "</RETCODE>");
            Data.Append("<MESSAGE>" + MESSAGE + "</MESSAGE>");
            return Data.ToString();
        }
    }
}
