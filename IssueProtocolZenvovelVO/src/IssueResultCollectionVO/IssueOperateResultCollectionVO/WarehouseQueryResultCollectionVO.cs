/*
 * Holds one warehouse record as two raw strings, an ID and a name, both starting empty and exposed
 * read-only. ToString renders them as tagged text for test printing.
 */
using System.Text;

namespace IssueProtocol.Zenvovel.VO.IssueResultCollectionVO.IssueOperateResultCollectionVO
{
    /// <summary>
    /// 库房查询结果集
    /// </summary>
    public class WarehouseQueryResultCollectionVO
    {
        /// <summary>
        /// 库房ID
        /// </summary>
        private string WI = string.Empty;
        /// <summary>
        /// 库房名称
        /// </summary>
        private string WN = string.Empty;

        /// <summary>
        /// 库房ID
        /// </summary>
        public string WarehouseID
        {
            // Returned as stored; there is no setter, so the record does not change after it is
            // filled.
            get { return WI; }
        }

        /// <summary>
        /// 库房名称
        /// </summary>
        public string WarehouseName
        {
            get { return WN; }
        }

        /// <summary>
        /// 打印测试方法
        /// </summary>
        /// <returns>REC节点VO结构的字符串表示形式</returns>
        public override string ToString()
        {
            // For ID "W1" and name "North", the output is <WI>W1</WI><WN>North</WN>.
            StringBuilder sb = new StringBuilder();

            sb.Append("<WI>" + this.WI + "</WI>");
            sb.Append("<WN>" + this.WN + "</WN>");

            return sb.ToString();
        }
    }
}
