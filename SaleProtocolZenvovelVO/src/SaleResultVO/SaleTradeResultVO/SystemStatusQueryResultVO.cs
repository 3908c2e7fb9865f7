/*
 * Result of the system status query, keeping the status as text in SS and exposing it as a short.
 */
using System.Text;

using CommunicateInterface.Zenvovel.VO.XmlVO;

namespace SaleProtocol.Zenvovel.VO.SaleResultVO.SaleTradeResultVO
{
    /// <summary>
    /// 系统状态查询结果
    /// </summary>
    public class SystemStatusQueryResultVO : ResultVO
    {
        /// <summary>
        /// 系统状态
        /// </summary>
        private string SS = string.Empty;
           
        /// <summary>
        /// 系统状态
        /// </summary>
        public short SystemStatus
        {
            get { return UtilCommon.ConvertType.StrToShort( SS); }
            // The setter stores the number's decimal text: setting 3 stores "3", ToString writes
            // <SS>3</SS>, and the getter parses it back with ConvertType.StrToShort.
            set { this.SS = value.ToString(); }
        }

        public override string ToString()
        {
            StringBuilder sb = new StringBuilder();

            sb.Append("<RETCODE>" + this.RETCODE + "</RETCODE>");
            sb.Append("<MESSAGE>" + this.MESSAGE + "</MESSAGE>");
            sb.Append("<SS>" + SS + "</SS>");

            return sb.ToString();
        }
    }
}
