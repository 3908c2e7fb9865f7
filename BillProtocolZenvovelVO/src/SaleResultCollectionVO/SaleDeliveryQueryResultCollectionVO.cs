/*
 * One row of a delivery query reply. Every value is stored as raw text in a private field. The
 * public getters either return that text or convert it on each read through ConvertType into long,
 * Int16 or double. Nothing is cached, so each read converts again. Only WarehouseName can be
 * written. ToString writes every raw field back out as tags named after the fields, in an order
 * that differs from the declaration order.
 */
using System;
using System.Text;
using UtilCommon;

namespace BillProtocol.Zenvovel.VO.SaleResultCollectionVO
{
    /// <summary>
    /// 交收配送查询 Collection-VO
    /// </summary>
    public class SaleDeliveryQueryResultCollectionVO
    {
        #region 接收的VO属性

        /// <summary>
        /// All 25 raw fields start as empty strings, so an unfilled row still yields non-null text
        /// from its string getters and in ToString.
        /// </summary>
        private string DAI = string.Empty;
        private string COI = string.Empty;
        private string CON = string.Empty;
        private string WHI = string.Empty;
        private string WHN = string.Empty;
        private string DQ = string.Empty;
        private string AQ = string.Empty;
        private string U = string.Empty;
        private string DD = string.Empty;
        private string DS = string.Empty;
        private string IN = string.Empty;
        /// <summary>
        /// Each frozen-fee property reads an F-prefixed field (FDF, FIF, FSF, FTF, FDIF). The
        /// matching plain fee property reads the same name without the F (DF, IF, SF, TF, DIF).
        /// </summary>
        private string FDF = string.Empty;
        private string FIF = string.Empty;
        private string FSF = string.Empty;
        private string FTF = string.Empty;
        private string FDIF = string.Empty;
        private string DF = string.Empty;
        private string IF = string.Empty;
        private string SF = string.Empty;
        private string TF = string.Empty;
        private string DIF = string.Empty;
        private string CT = string.Empty;
        private string UT = string.Empty;
        private string SID = string.Empty;
        private string NT = string.Empty;
        #endregion 属性

        #region 转换后的属性

        /// <summary>
       /// 配送申请单ID
        /// </summary>
        public long DeliveryApplyID
        {
            get
            {
                // The ID is converted to long on every read rather than once, so reading it in a
                // loop converts the same text each time.
                return ConvertType.StrToLong(DAI);
            }
          
        }
        /// <summary>
        /// 商品ID
        /// </summary>
        public string CommodityID
        {
            get
            {
                return COI;
            }
        }

        /// <summary>
        /// 商品名称
        /// </summary>
        public string CommodityName
        {
            get
            {
                return CON;
            }
        }

        /// <summary>
        /// 仓库ID
        /// </summary>
        public string WarehouseID
        {
            get
            {
                return WHI;
            }
        }
        /// <summary>
        /// 仓库名称
        /// </summary>
        public string WarehouseName
        {
            get
            {
                return WHN;
            }
            // The one setter in this class. It replaces the raw WHN text, so ToString then writes
            // the new name inside its WHN tag.
            set
            {
                WHN = value;
            }
        }

        /// <summary>
        /// 配送数量
        /// </summary>
        public long DeliveryQty
        {
            get
            {
                // DeliveryQty and ApplyQty are both converted to long from their own raw text.
                // They are independent values, and nothing here compares them.
                return ConvertType.StrToLong(DQ);
            }
        }

        /// <summary>
        /// 申请数量
        /// </summary>
        public long ApplyQty
        {
            get
            {
                return ConvertType.StrToLong(AQ);
            }
        }
        /// <summary>
        /// 计量单位
        /// </summary>
        public string Unit
        {
            get
            {
                return U;
            }
        }
        /// <summary>
        /// 配送日期
        /// </summary>
        public string DeliveryDate
        {
            // The delivery date stays raw text with no date parsing, so its format is whatever the
            // reply carried.
            get
            {
                return DD;
            }
        }
        /// <summary>
        /// 配送状态
        /// </summary>
        public Int16 Status
        {
            get
            {
                // Status and IsChooseNo come back as Int16, so only codes from -32768 to 32767
                // fit. The codes stay numbers, with no mapping in this class.
                return ConvertType.StrToShort(DS);
            }
        }
        /// <summary>
        /// 无偿提货
        /// </summary>
        public Int16 IsChooseNo
        {
            get
            {
                return ConvertType.StrToShort(IN);
            }
        }
        /// <summary>
        ///冻结配送交易手续费
        /// </summary>
        public double FrozenDeliveryFee
        {
            get
            {
                // Fees are read as double, so adding several of them can pick up binary rounding;
                // for example, 0.1 + 0.2 yields 0.30000000000000004.
                return ConvertType.StrToDouble(FDF);
            }
        }
        /// <summary>
        /// 冻结保险费
        /// </summary>
        public double FrozenInsuranceFee
        {
            get
            {
                return ConvertType.StrToDouble(FIF);
            }
        }
        /// <summary>
        ///冻结仓储费
        /// </summary>
        public double FrozenStorageFee
        {
            get
            {
                return ConvertType.StrToDouble(FSF);
            }
        }
        /// <summary>
        /// 冻结交易商手续费
        /// </summary>
        public double FrozenTrusteeFee
        {
            get
            {
               return ConvertType.StrToDouble(FTF);
            }
        }
        /// <summary>
        /// 冻结出货费
        /// </summary>
        public double FrozenDeliveryShipFee
        {
            get
            {
                return ConvertType.StrToDouble(FDIF);
            }

        }
        /// <summary>
        /// 配送交易手续费
        /// </summary>
        public double DeliveryFee
        {
            get
            {
                return ConvertType.StrToDouble(DF);
            }
        }
        /// <summary>
        /// 保险费
        /// </summary>

        public double InsuranceFee
        {
            get
            {
                return ConvertType.StrToDouble(IF);
            }
        }
        /// <summary>
        /// 仓储费
        /// </summary>

        public double StorageFee
        {
            get
            {
                return ConvertType.StrToDouble(SF);
            }
        }
        /// <summary>
        /// 交易商手续费
        /// </summary>

        public double TrusteeFee
        {
            get
            {
                return ConvertType.StrToDouble(TF);
            }
        }
        /// <summary>
        /// 出货费
        /// </summary>
        public double DeliveryShipFee
        {
            get
            {
                return ConvertType.StrToDouble(DIF);
            }
        }
        /// <summary>
        /// 创建时间
        /// </summary>
        public string CreateTime
        {
            get
            {
                // CreateTime and UpdateTime are returned as raw text, not as DateTime values.
                return CT;
            }
        }
        /// <summary>
        /// 修改时间
        /// </summary>
        public string UpdateTime
        {
            get
            {
                return UT;
            }
        }
        /// <summary>
        /// 交收配送单位
        /// </summary>
        public string SupplyID
        {
            get
            {
                return SID;
            }
        }
        /// <summary>
        /// 备注
        /// </summary>

        public string Remarks
        {
            get
            {
                // Remarks reads NT, which is declared last among the raw fields and also written
                // last by ToString.
                return NT;
            }
        }
        #endregion 转换后的属性

        #region 构造函数,方法(构造函数/静态方法/公共方法/私有方法)

        /// <summary>
        /// 重写ToString方法
        /// </summary>
        /// <returns></returns>
        public override string ToString()
        {
            StringBuilder strRev = new StringBuilder();

            // Output starts with COI and CON, then DAI, and writes UT before CT, so it does not
            // follow the field declaration order. Compare it with the field list by tag name, not
            // by position.
            strRev.Append("<COI>" + COI + "</COI>");
            strRev.Append("<CON>" + CON + "</CON>");
            strRev.Append("<DAI>" + DAI + "</DAI>");
            strRev.Append("<WHI>" + WHI + "</WHI>");
            strRev.Append("<WHN>" + WHN + "</WHN>");
            strRev.Append("<DQ>" + DQ + "</DQ>");
            strRev.Append("<AQ>" + AQ + "</AQ>");
            strRev.Append("<U>" + U + "</U>");
            strRev.Append("<DD>" + DD + "</DD>");
            strRev.Append("<DS>" + DS + "</DS>");
            strRev.Append("<IN>" + IN + "</IN>");
            strRev.Append("<FDF>" + FDF + "</FDF>");
            strRev.Append("<FIF>" + FIF + "</FIF>");
            strRev.Append("<FSF>" + FSF + "</FSF>");
            strRev.Append("<FTF>" + FTF + "</FTF>");
            strRev.Append("<FDIF>" + FDIF + "</FDIF>");
            strRev.Append("<DF>" + DF + "</DF>");
            strRev.Append("<IF>" + IF + "</IF>");
            strRev.Append("<SF>" + SF + "</SF>");
            strRev.Append("<TF>" + TF + "</TF>");
            strRev.Append("<DIF>" + DIF + "</DIF>");
            strRev.Append("<UT>" + UT + "</UT>");
            strRev.Append("<CT>" + CT + "</CT>");
            strRev.Append("<SID>" + SID + "</SID>");
            strRev.Append("<NT>" + NT + "</NT>");
            // At this point all 25 raw fields have been written once, each in a tag that repeats
            // its field name, with no separator between tags.
            return strRev.ToString();
        }
        #endregion  构造函数,方法(构造函数/静态方法/公共方法/私有方法)
    }
}
