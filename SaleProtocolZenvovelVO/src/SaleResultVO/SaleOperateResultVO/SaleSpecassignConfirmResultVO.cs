/*
 * Holds the result of a guarantee confirmation. It adds only a ToString that writes the inherited
 * return code and message as two tags, RETCODE first.
 */
using System.Text;
using UtilCommon;
using CommunicateInterface.Zenvovel.VO.XmlVO;

namespace SaleProtocol.Zenvovel.VO.SaleResultVO.SaleOperateResultVO
{
    /// <summary>
    /// 担保请求确认回执VO
    /// </summary>
    public class SaleSpecassignConfirmResultVO : ResultVO
    {
        /// <summary>
        /// 方法名：ToString
        /// 功能：ToString
        /// 参数说明：无参数
        /// 返回：string
        /// 创建日期： 2010-08-3
        /// </summary>
        /// <returns></returns>
        public override string ToString()
        {
            // This format is what SaleSpecassignConfirmResponseVO appends after its header line.
            StringBuilder Data = new StringBuilder();
            Data.Append("<RETCODE>" + RETCODE + "</RETCODE>");
            Data.Append("<MESSAGE>" + MESSAGE + "</MESSAGE>");
            return Data.ToString();
        }
    }
}
