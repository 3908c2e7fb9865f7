/*
 * Result of the trust plan query with no fields beyond ResultVO's. ToString prints the inherited
 * RETCODE and MESSAGE tags back to back and, unlike the response classes, adds no protocol header.
 */
using System.Linq;
using System.Text;
using CommunicateInterface.Zenvovel.VO.XmlVO;
using IssueProtocol.Zenvovel.VO.IssueResultListVO.IssueOperateResultListVO;

namespace IssueProtocol.Zenvovel.VO.IssueResultVO.IssueOperateResultVO
{
    public class IssueTrustplanQueryResultVO : ResultVO
    {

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
            return sb.ToString();
        }

        #endregion
    }
}
