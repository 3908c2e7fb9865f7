/*
 * Holds one bill record as four text fields read through properties; only Quantity is parsed.
 * ToString writes all four fields as tag pairs in declaration order.
 */
using System.Security.Cryptography;
using System.Text;
using UtilCommon;

namespace SaleProtocol.Zenvovel.VO.SaleResultCollectionVO.SaleOperateResultCollectionVO
{
    public class SaleTrustBillQueryResultCollectionVO
    {
        private string BI = string.Empty;
        private string CQ = string.Empty;
        private string UT = string.Empty;
        private string CT = string.Empty;
        
        /// <summary>
        /// 提货单ID
        /// </summary>
        public string BillID
        {
            get { return BI; }
        }

        /// <summary>
        /// 提货数量
        /// </summary>
        public double Quantity
        {
            // The property is a double rather than a long, so it can carry fractional quantities.
            get { return ConvertType.StrToDouble(CQ); }
        }

        /// <summary>
        /// 单位
        /// </summary>
        public string Unit
        {
            get { return UT; }
        }

        /// <summary>
        /// 提货时间
        /// </summary>
        public string CreateTime
        {
            get { return CT; }
        }

        public override string ToString()
        {
            StringBuilder sb = new StringBuilder();
            sb.Append("<BI>" + BI + "</BI>");
            sb.Append("<CQ>" + CQ + "</CQ>");
            sb.Append("<UT>" + UT + "</UT>");
            sb.Append("<CT>" + CT + "</CT>");            
            return sb.ToString();
        }
    }
}
