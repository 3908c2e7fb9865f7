/*
 * Holds one consignment application record in eighteen private text fields exposed through
 * properties. ApplyID and WarehouseName also have setters that overwrite their raw fields, so
 * those two values can be filled in or changed after the rest of the record is in place; every
 * other property is read-only. The quantity, fee, price and status properties parse their text
 * through ConvertType on each read. ToString writes all eighteen fields as tag pairs, with CT
 * last.
 */
using System.Security.Cryptography;
using System.Text;
using UtilCommon;

namespace SaleProtocol.Zenvovel.VO.SaleResultCollectionVO.SaleOperateResultCollectionVO
{
    public class SaleTrustapplyQueryResultCollectionVO
    {
        /// <summary>
        /// All fields start as empty strings, so an unset ApplyID or WarehouseName reads back as ""
        /// and shows up as an empty tag pair.
        /// </summary>
        private string AI = string.Empty;
        private string COI = string.Empty;
        private string AQ = string.Empty;
        private string TQ = string.Empty;
        private string TSD = string.Empty;
        private string TED = string.Empty;
        private string TF = string.Empty;
        private string ODF = string.Empty;
        private string AS = string.Empty;
        private string WHI = string.Empty;
        private string WHN = string.Empty;
        private string CT = string.Empty;
        private string AD = string.Empty;
        private string TP = string.Empty;
        private string PQ = string.Empty;
        private string BPS = string.Empty;
        private string TFPD = string.Empty;
        private string TFPS = string.Empty; 

        /// <summary>
        /// 代订单ID
        /// </summary>
        public string ApplyID
        {
            get { return AI; }
            // The setter stores the value unchanged, null included; ToString then writes
            // <AI></AI>, because string concatenation treats null as empty.
            set { AI = value; }
        }

        /// <summary>
        /// 交收商品代码
        /// </summary>
        public string CommodityID
        {
            get { return COI; }
        }

        /// <summary>
        /// 总仓申请数量
        /// </summary>
        public long ApplyQty
        {
            get { return ConvertType.StrToLong(AQ); }
        }

        /// <summary>
        /// 实际寄售数量
        /// </summary>
        public long ActualCheckedQty
        {
            // ApplyQty and ActualCheckedQty come from separate fields, AQ and TQ, and the class
            // does not keep the actual quantity at or below the applied one.
            get { return ConvertType.StrToLong(TQ); }
        }

        /// <summary>
        /// 寄售开始日期
        /// </summary>
        public string TrustStartDate
        {
            get { return TSD; }
        }

        /// <summary>
        /// 寄售结束日期
        /// </summary>
        public string TrustEndDate
        {
            get { return TED; }
        }

        /// <summary>
        /// 寄售手续费
        /// </summary>
        public double TrustFee
        {
            get { return ConvertType.StrToDouble(TF); }
        }

        /// <summary>
        /// 逾期保管费
        /// </summary>
        public double OverdueFee
        {
            get { return ConvertType.StrToDouble(ODF); }
        }

        /// <summary>
        /// 订单状态
        /// </summary>
        public short Status
        {
            // Status, BackPaymentStatus and TrustFeePayStatus are all short codes parsed from
            // text, and this class defines no meaning for any of them.
            get { return ConvertType.StrToShort(AS); }
        }

        /// <summary>
        /// 总仓ID
        /// </summary>
        public string WareHouseID
        {
            get { return WHI; }
        }

        /// <summary>
        /// 总仓名称
        /// </summary>
        public string WarehouseName
        {
            get { return WHN; }
            // Like ApplyID, this setter stores the given text directly, so the next ToString shows
            // the new name in the WHN pair.
            set { WHN = value; }
        }

        /// <summary>
        /// 代订单创建日期
        /// </summary>
        public string CreateTime
        {
            get { return CT; }
        }

        /// <summary>
        /// 订单批准时间
        /// </summary>
        public string AuditDate
        {
            get { return AD; }
        }

        /// <summary>
        /// 寄售价格
        /// </summary>
        public double TrustPrice
        {
            get { return ConvertType.StrToDouble(TP); }
        }

        /// <summary>
        /// 购买数量
        /// </summary>
        public long PurchaseQty
        {
            get { return ConvertType.StrToLong(PQ); }
        }

        /// <summary>
        /// 是否返款
        /// </summary>
        public short BackPaymentStatus
        {
            get { return ConvertType.StrToShort(BPS); }
        }

        /// <summary>
        /// 手续费支付时间
        /// </summary>
        public string TrustFeePayDate
        {
            // The fee payment date stays raw text and is never parsed into a date, so its format
            // is whatever the field holds.
            get { return TFPD; }
        }

        /// <summary>
        /// 手续费支付状态
        /// </summary>
        public short TrustFeePayStatus
        {
            get { return ConvertType.StrToShort(TFPS); }
        }

        /// <summary>
        /// Writes the raw field text rather than the parsed values. CT comes last even though it is
        /// declared twelfth. Changes made through the AI or WHN setters show up here at once.
        /// </summary>
        public override string ToString()
        {
            StringBuilder sb = new StringBuilder();
            sb.Append("<COI>" + COI + "</COI>");
            sb.Append("<AI>" + AI + "</AI>");
            sb.Append("<TSD>" + TSD + "</TSD>");
            sb.Append("<TED>" + TED + "</TED>");
            sb.Append("<TF>" + TF + "</TF>");
            sb.Append("<ODF>" + ODF + "</ODF>");
            sb.Append("<AQ>" + AQ + "</AQ>");
            sb.Append("<TQ>" + TQ + "</TQ>");
            sb.Append("<AS>" + AS + "</AS>");
            sb.Append("<WHI>" + WHI + "</WHI>");
            sb.Append("<WHN>" + WHN + "</WHN>");
            sb.Append("<AD>" + AD + "</AD>");
            sb.Append("<TP>" + TP + "</TP>");
            sb.Append("<PQ>" + PQ + "</PQ>");
            sb.Append("<BPS>" + BPS + "</BPS>");
            sb.Append("<TFPD>" + TFPD + "</TFPD>");
            sb.Append("<TFPS>" + TFPS + "</TFPS>");
            sb.Append("<CT>" + CT + "</CT>");
            return sb.ToString();
        }
    }
}
