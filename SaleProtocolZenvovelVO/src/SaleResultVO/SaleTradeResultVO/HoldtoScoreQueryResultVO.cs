/*
 * Holds the summary of a resale-application listing. It adds a total-record count to the inherited
 * return code and message. The count is kept as text and parsed to a long when read, and ToString
 * writes all three values as tags.
 */
using System.Text;
using UtilCommon;
using CommunicateInterface.Zenvovel.VO.XmlVO;

namespace SaleProtocol.Zenvovel.VO.SaleResultVO.SaleTradeResultVO
{
    /// <summary>
    /// 查询转卖申请结果集VO
    /// </summary>
    public class HoldtoScoreQueryResultVO : ResultVO
    {
        /// <summary>
        /// TC has no initializer and is null until set. ToString prints it as an empty
        /// &lt;TC&gt;&lt;/TC&gt; in that case.
        /// </summary>
        private string TC;
        /// <summary>
        /// 记录总数
        /// </summary>
        public long TotalRecord
        {
            get
            {
                return ConvertType.StrToLong(TC);
            }
        }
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
            // The tags are written as RETCODE, MESSAGE, then TC. HoldtoScoreQueryResponseVO places
            // this text before the list of records.
            StringBuilder Data = new StringBuilder();
            Data.Append("<RETCODE>" + RETCODE + "</RETCODE>");
            Data.Append("<MESSAGE>" + MESSAGE + "</MESSAGE>");
            Data.Append("<TC>" + TC + "</TC>");
            return Data.ToString();
        }
    }
}
