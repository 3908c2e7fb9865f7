/*
 * Holds one handling-bill record as strings and exposes it through read-only properties.
 * Identifier, quantity, type and voucher number are parsed to integers on each read through
 * ConvertType. Time, breed name, warehouse and unit are returned as stored. ToString writes all
 * eight fields between tags named after them.
 */
using System;
using System.Text;
using UtilCommon;

namespace ReactProtocol.Zenvovel.VO.ReactResultListVO
{
	/// <summary>
	/// <功能>办理单信息</功能>
	/// <日期>2009.8.24</日期>
	/// </summary>
	public class BISInfoVO
	{
        private String BII;//办理单编号
        private String BQ;//办理量
        private String OVI;//标准仓单编号
        private String BRI;//品种名称
        private String WHI;//交割地
        private String UN;//计量单位
        private String BT;//办理种类
        private String CT;//办理时间

        /// <summary>
        /// Tags follow the field declaration order, and unset fields print as empty tag pairs.
        /// </summary>
        public override String ToString()
		{
			StringBuilder sbTmp = new StringBuilder();
			sbTmp.Append("<BII>" + this.BII + "</BII>");
			sbTmp.Append("<BQ>" + this.BQ + "</BQ>");
			sbTmp.Append("<OVI>" + this.OVI + "</OVI>");
			sbTmp.Append("<BRI>" + this.BRI + "</BRI>");
			sbTmp.Append("<WHI>" + this.WHI + "</WHI>");
			sbTmp.Append("<UN>" + this.UN + "</UN>");
			sbTmp.Append("<BT>" + this.BT + "</BT>");
			sbTmp.Append("<CT>" + this.CT + "</CT>");
			return sbTmp.ToString();
		}

        public String CreateTime
        {
            get { return this.CT; }
        }
        
        /// <summary>
        /// Parsed with StrToShort into a 16-bit value; the type codes themselves are not
        /// interpreted here.
        /// </summary>
        public Int16 BillType
        {
            get { return ConvertType.StrToShort(this.BT); }
        }
        
        public Int64 BillID
        {
            get { return ConvertType.StrToLong(this.BII); }
        }

        public Int64 BillQty
        {
            get { return ConvertType.StrToLong(this.BQ); }
        }

        public Int64 WarehouseVoucherID
        {
            get { return ConvertType.StrToLong(this.OVI); }
        }

        public String BreedName
        {
            get { return this.BRI; }
        }

        public String WarehouseID
        {
            get { return this.WHI; }
        }
        
        public String Unit
        {
            get { return this.UN; }
        }
    }
}
