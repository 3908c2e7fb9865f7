/*
 * Holds a warehouse ID and name as two empty-initialised text fields that read-only properties
 * return unchanged; ToString writes them as <WI> and <WN> tag pairs.
 */
using System.Security.Cryptography;
using System.Text;
using UtilCommon;

namespace SaleProtocol.Zenvovel.VO.SaleResultCollectionVO.SaleOperateResultCollectionVO
{
    public class WarehouseQueryResultCollectionVO
    {
        /// <summary>
        /// Neither field is parsed, so a warehouse ID that looks numeric still stays text.
        /// </summary>
        private string WI = string.Empty;
        private string WN = string.Empty;

        /// <summary>
        /// 仓库ID
        /// </summary>
        public string WarehouseID
        {
            get { return WI; }
        }

        /// <summary>
        /// 仓库名称
        /// </summary>
        public string WarehouseName
        {
            get { return WN; }
        }

        public override string ToString()
        {
            StringBuilder sb = new StringBuilder();
            sb.Append("<WI>" + WI + "</WI>");
            sb.Append("<WN>" + WN + "</WN>");
            return sb.ToString();
        }
    }
}
