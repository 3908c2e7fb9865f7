/*
 * The result of the query for deposit and withdrawal records of unbound accounts. It adds a total
 * record count to the inherited RETCODE and MESSAGE and writes all three as tags.
 */
using System.Text;

using CommunicateInterface.Zenvovel.VO.XmlVO;
using BankProtocol.Zenvovel.VO.BankInfoVO;
using BankProtocol.Zenvovel.VO.BankResultListVO;
using UtilCommon;

namespace BankProtocol.Zenvovel.VO.BankResultVO
{
    /// <summary>
    /// 解绑账号查询出入金信息接口业务操作业务结果VO
    /// </summary>
    public class DeleteregestBankflowQueryResultVO : ResultVO
    {
        /// <summary>
        /// The count is kept as text; TotalRecordCount returns it unparsed, unlike
        /// FundsflowQueryResultVO.TotalCount, which converts to long.
        /// </summary>
        private string TTLREC;

        /// <summary>
        /// 出入金信息总记录数
        /// </summary>
        public string TotalRecordCount
        {
            get
            {
                return TTLREC;
            }
        }

        public override string ToString()
        {
            StringBuilder sb = new StringBuilder();
            sb.Append("<RETCODE>" + RETCODE + "</RETCODE>");
            sb.Append("<MESSAGE>" + MESSAGE + "</MESSAGE>");
            // A null TTLREC writes as an empty <TTLREC></TTLREC> tag.
            sb.Append("<TTLREC>" + TTLREC + "</TTLREC>");
            return sb.ToString();
        }
    }
}
