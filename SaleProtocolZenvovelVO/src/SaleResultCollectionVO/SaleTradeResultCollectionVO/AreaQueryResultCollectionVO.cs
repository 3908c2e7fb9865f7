/*
 * Holds an area ID and name as text behind read-only properties and writes both as tag pairs in
 * ToString.
 */
using System.Security.Cryptography;
using System.Text;
using UtilCommon;

namespace SaleProtocol.Zenvovel.VO.SaleResultCollectionVO.SaleTradeResultCollectionVO
{
    public class AreaQueryResultCollectionVO
    {
        /// <summary>
        /// These fields have no initializer, so the properties return null until the fields hold
        /// text; ToString still writes &lt;AI&gt;&lt;/AI&gt;, since concatenation treats null as
        /// empty.
        /// </summary>
        private string AI;
        private string AN;

        /// <summary>
        /// 地区ID
        /// </summary>
        public string AreaID
        {
            get { return this.AI; }
        }

        /// <summary>
        /// 地区名称
        /// </summary>
        public string AreaName
        {
            get { return this.AN; }
        }

        public override string ToString()
        {
            StringBuilder sb = new StringBuilder();
            sb.Append("<AI>" + AI + "</AI>");
            sb.Append("<AN>" + AN + "</AN>");
            return sb.ToString();
        }
    }
}
