/*
 * Summary part of a detailed holdings query result. It holds a total record count, converted with
 * ConvertType.StrToLong on each read, and a last-update time kept as text. ToString prints the
 * inherited return code and message, then TC and UT.
 */
using System.Linq;
using System.Text;
using CommunicateInterface.Zenvovel.VO.XmlVO;
using UtilCommon;

namespace IssueProtocol.Zenvovel.VO.IssueResultVO.IssueTradeResultVO
{
    /// <summary>
    /// 详细持仓查询结果集类。
    /// </summary>
    public class HoldDetailResultVO : ResultVO
    {
        #region 变量
        /// <summary>
        /// No initializers, so both fields start null. Concatenation prints a null field as an
        /// empty tag, for example &lt;TC&gt;&lt;/TC&gt;.
        /// </summary>
        private string TC;
        private string UT;
        #endregion

        #region 属性
        /// <summary>
        ///  总记录数 
        /// </summary>
        public long TotalRecord
        {
            get { return ConvertType.StrToLong(TC); }
        }
        /// <summary>
        /// 资金数据最后修改时间
        /// 格式：hh:mm:ss
        /// </summary>
        public string UpdateTime
        {
            get { return UT; }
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
            sb.Append("<TC>" + TC + "</TC>");
            sb.Append("<UT>" + UT + "</UT>");
            return sb.ToString();
        }
        #endregion
    }
}
