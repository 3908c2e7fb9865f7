using System.Text;
using UtilCommon;

namespace QuoteProtocol.Zenvovel.VO.QuoteResultListVO
{
    /// <summary>
    /// 仓单信息
    /// </summary>
    public class BISInfoVO
    {
        /// <summary>
        /// 仓单业务编号
        /// </summary>
        private string BII;
        /// <summary>
        /// 仓单量
        /// </summary>
        private string BQ;
        /// <summary>
        /// 仓单编号
        /// </summary>
        private string OVI;
        /// <summary>
        /// 品种名称
        /// </summary>
        private string BRI;
        /// <summary>
        /// 交割仓储号
        /// </summary>
        private string WHI;
        /// <summary>
        /// 计量单位
        /// </summary>
        private string UN;
        /// <summary>
        /// 仓单类型 1：标准仓单 2：非标准仓单
        /// </summary>
        private string BT;
        /// <summary>
        /// 创建时间
        /// </summary>
        private string CT;
        
        /// <summary>
        /// One warehouse receipt, logged as tagged text in field order. Values print raw, exactly
        /// as received.
        /// </summary>
        public override string ToString()
        {
            StringBuilder stringBuilder = new StringBuilder();
            stringBuilder.Append("<BII>" + this.BII + "</BII>");
            stringBuilder.Append("<BQ>" + this.BQ + "</BQ>");
            stringBuilder.Append("<OVI>" + this.OVI + "</OVI>");
            stringBuilder.Append("<BRI>" + this.BRI + "</BRI>");
            stringBuilder.Append("<WHI>" + this.WHI + "</WHI>");
            stringBuilder.Append("<UN>" + this.UN + "</UN>");
            stringBuilder.Append("<BT>" + this.BT + "</BT>");
            stringBuilder.Append("<CT>" + this.CT + "</CT>");
            return stringBuilder.ToString();
        }

        /// <summary>
        /// 创建时间
        /// </summary>
        public string CreateTime
        {
            // Returned as raw text and not parsed into a date.
            get { return CT; }
        }
        /// <summary>
        /// 仓单类型 1：标准仓单 2：非标准仓单
        /// </summary>
        public short BillType
        {
            // Expected values are 1 (standard) and 2 (non-standard). Other values pass through
            // unchecked.
            get { return ConvertType.StrToShort(BT); }
        }
        /// <summary>
        /// 仓单业务编号
        /// </summary>
        public long BillID
        {
            get { return ConvertType.StrToLong(BII); }
        }
        /// <summary>
        /// 仓单量
        /// </summary>
        public long BillQty
        {
            get { return ConvertType.StrToLong(BQ); }
        }

        /// <summary>
        /// 仓单编号
        /// </summary>
        public long WarehouseVoucherID
        {
            // OVI is parsed as a long on every read. Non-numeric text gives whatever StrToLong
            // returns.
            get { return ConvertType.StrToLong(OVI); }
        }

        /// <summary>
        /// 品种名称
        /// </summary>
        public string BreedName
        {
            // The string fields are returned exactly as stored, with no conversion.
            get { return BRI; }
        }
        /// <summary>
        /// 交割仓储号
        /// </summary>
        public string WarehouseID
        {
            get { return WHI; }
        }
        /// <summary>
        /// 计量单位
        /// </summary>
        public string Unit
        {
            get { return UN; }
        }

    }
}
