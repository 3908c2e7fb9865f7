/*
 * Summary part of an aggregated holdings query result. It holds a total record count, converted to
 * long on each read, and an update time returned as text. ToString prints the return code, message
 * and TC tags.
 */
using System.Linq;
using System.Text;
using CommunicateInterface.Zenvovel.VO.XmlVO;
using UtilCommon;

namespace IssueProtocol.Zenvovel.VO.IssueResultVO.IssueTradeResultVO
{
    /// <summary>
    /// 汇总持仓查询结果集类。
    /// </summary>
    public class HoldSumQueryResultVO : ResultVO
    {
        #region 变量
        /// <summary>
        /// Both fields start null. An unset TC prints as &lt;TC&gt;&lt;/TC&gt;, and TotalRecord
        /// then returns whatever ConvertType.StrToLong gives for null.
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
            return sb.ToString();
        }
        #endregion
    }
}
