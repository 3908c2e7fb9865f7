/*
 * The result of a deposit and withdrawal record query. It adds a total count stored as text and
 * exposed as a long, and ToString writes RETCODE, MESSAGE and TC as tags.
 */
using System.Text;

using CommunicateInterface.Zenvovel.VO.XmlVO;
using UtilCommon;

namespace BankProtocol.Zenvovel.VO.BankResultVO
{
    /// <summary>
    /// 出入金信息查询接口业务操作业务结果VO
    /// </summary>
    public class FundsflowQueryResultVO : ResultVO
    {
        /// <summary>
        /// 记录总数
        /// </summary>
        private string TC;

        public override string ToString()
        {
            StringBuilder sb = new StringBuilder();
            sb.Append("<RETCODE>" + RETCODE + "</RETCODE>");
            sb.Append("<MESSAGE>" + MESSAGE + "</MESSAGE>");
            sb.Append("<TC>" + TC + "</TC>");
            return sb.ToString();
        }

        /// <summary>
        /// 记录总数
        /// </summary>
        public long TotalCount
        {
            get
            {
                // TC "30" reads as 30; parsing happens on each read.
                return ConvertType.StrToLong(TC);
            }
            set
            {
                // Setting 30 stores "30", which ToString then writes as <TC>30</TC>.
                TC = value.ToString();
            }
        }
    }
}
