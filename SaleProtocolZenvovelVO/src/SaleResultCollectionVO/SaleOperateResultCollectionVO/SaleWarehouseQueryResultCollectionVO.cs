/*
 * Holds one warehouse stock record as six text fields behind read-only properties; only Quantity
 * is parsed, as a long, through ConvertType on each read.
 */
using System.Security.Cryptography;
using System.Text;
using UtilCommon;

namespace SaleProtocol.Zenvovel.VO.SaleResultCollectionVO.SaleOperateResultCollectionVO
{
    public class SaleWarehouseQueryResultCollectionVO
    {
        /// <summary>
        /// All six fields default to empty strings, so WarehouseAddress and SupplyID read as ""
        /// until their fields hold text.
        /// </summary>
        private string COI = string.Empty;
        private string WHI = string.Empty;
        private string WHN = string.Empty;
        private string AD = string.Empty;
        private string SID = string.Empty;
        private string Q = string.Empty;

        /// <summary>
        /// 商品ID
        /// </summary>
        public string CommodityID
        {
            get { return COI; }
        }

        /// <summary>
        /// 仓库ID
        /// </summary>
        public string WarehouseID
        {
            get { return WHI; }
        }

        /// <summary>
        /// 仓库名称
        /// </summary>
        public string WarehouseName
        {
            get { return WHN; }
        }

        /// <summary>
        /// 仓库地址
        /// </summary>
        public string WarehouseAddress
        {
            get { return AD; }
        }

        /// <summary>
        /// 供应商ID
        /// </summary>
        public string SupplyID
        {
            get { return SID; }
        }    

        /// <summary>
        /// 仓单数量
        /// </summary>
        public long Quantity
        {
            get { return ConvertType.StrToLong(Q); }
        }

        /// <summary>
        /// Writes only COI, WHI, WHN and Q; AD and SID are not part of this text, so anyone reading
        /// only ToString output will not see the address or the supplier.
        /// </summary>
        public override string ToString()
        {
            StringBuilder sb = new StringBuilder();
            sb.Append("<COI>" + COI + "</COI>");
            sb.Append("<WHI>" + WHI + "</WHI>");
            sb.Append("<WHN>" + WHN + "</WHN>");
            sb.Append("<Q>" + Q + "</Q>");
            return sb.ToString();
        }
    }
}
