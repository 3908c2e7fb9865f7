/*
 * One row of a virtual-bill query reply, plus plain classes describing nested bill extension data.
 * The row keeps seventeen raw text fields behind read-only getters. Only the bill and out
 * quantities are converted, to double via ConvertType on each read; everything else, the extension
 * JSON text included, is returned unchanged. The extension classes nest as BillProperty with a
 * list of PropsItem; each PropsItem holds the strings PID and PN and a PIS carrying a list of
 * PIItem PIN/PIV string pairs. Nothing in the row class builds them.
 */
using System.Collections.Generic;
using System.Text;
using UtilCommon;

namespace BillProtocol.Zenvovel.VO.SaleResultCollectionVO
{
    /// <summary>
    /// 交收仓单查询 Collection-VO
    /// </summary>
    public class SaleVirtualBillQueryResultCollectionVO
    {
        #region 接收的VO属性

        /// <summary>
        /// All seventeen fields start as empty strings, so a row that never received a value still
        /// returns empty text, not null.
        /// </summary>
        private string BID = string.Empty;
        private string COI = string.Empty;
        private string CON = string.Empty;
        private string BQ = string.Empty;
        private string OQ = string.Empty;
        private string BS = string.Empty;
        private string SID = string.Empty;
        private string CT = string.Empty;
        private string UT = string.Empty;
        private string WI = string.Empty;
        private string WN = string.Empty;
        private string WP = string.Empty;
        private string WC = string.Empty;
        private string RI = string.Empty;
        private string BPS = string.Empty;
        private string EXS = string.Empty;
        private string CS = string.Empty;
        #endregion 属性

        #region 转换后的属性

        /// <summary>
        /// 仓单ID
        /// </summary>
        public string BillID
        {
            get
            {
                // The bill ID stays text, unlike the long IDs returned by the delivery and invoice
                // row classes.
                return BID;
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
        /// 仓单数量
        /// </summary>
        public double BillQuantity
        {
            get
            {
                // BillQuantity and OutQuantity are converted to double on every read. As doubles,
                // fractional quantities such as 0.1 are held only approximately, so subtracting
                // one from the other can leave tiny residues.
                return ConvertType.StrToDouble(BQ);
            }
        }
        /// <summary>
        /// 冻结出库量
        /// </summary>
        public double OutQuantity
        {
            get
            {
                return ConvertType.StrToDouble(OQ);
            }
        }
        /// <summary>
        /// 仓单状态
        /// </summary>
        public string BillStatus
        {
            get
            {
                // Bill status is returned as raw text, with no code mapping here.
                return BS;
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
        /// 创建时间
        /// </summary>
        public string CreateTime
        {
            get
            {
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
        /// 仓库ID
        /// </summary>
        public string WarehouseID
        {
            get
            {
                return WI;
            }
        }
        /// <summary>
        /// 仓库名称
        /// </summary>
        public string WarehouseName
        {
            get
            {
                return WN;
            }
        }
        /// <summary>
        /// 仓库的省份
        /// </summary>
        public string WarehouseProvince
        {
            get
            {
                return WP;
            }
        }
        /// <summary>
        /// 仓库所在市
        /// </summary>
        public string WarehouseCity
        {
            get
            {
                return WC;
            }
        }
        /// <summary>
        /// 原仓单ID
        /// </summary>
        public string RiginalBill
        {
            get
            {
                // RiginalBill returns the RI text unchanged, as a string.
                return RI;
            }
        }
        /// <summary>
        ///仓单扩展字段Json
        /// </summary>
        public string BillPropertyJson
        {
            get
            {
                // Returns the BPS text as received. This property does no JSON parsing, and no
                // code in this class reads the string into the extension classes.
                return BPS;
            }
        }
        /// <summary>
        /// 转换状态
        /// </summary>
        public string ExchangeStatus
        {
            get
            {
                // ExchangeStatus and CommodityStatus are both handed back as raw text.
                return EXS;
            }
        }
        /// <summary>
        /// Returns CS unchanged. CS is also the last tag ToString writes.
        /// </summary>
        public string CommodityStatus
        {
            get
            {
                return CS;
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

            // Tags follow the field declaration order exactly, with all seventeen written once and
            // no separators. The BPS JSON text goes in verbatim.
            strRev.Append("<BID>" + BID + "</BID>");
            strRev.Append("<COI>" + COI + "</COI>");
            strRev.Append("<CON>" + CON + "</CON>");
            strRev.Append("<BQ>" + BQ + "</BQ>");
            strRev.Append("<OQ>" + OQ + "</OQ>");
            strRev.Append("<BS>" + BS + "</BS>");
            strRev.Append("<SID>" + SID + "</SID>");
            strRev.Append("<CT>" + CT + "</CT>");
            strRev.Append("<UT>" + UT + "</UT>");
            strRev.Append("<WI>" + WI + "</WI>");
            strRev.Append("<WN>" + WN + "</WN>");
            strRev.Append("<WP>" + WP + "</WP>");
            strRev.Append("<WC>" + WC + "</WC>");
            strRev.Append("<RI>" + RI + "</RI>");
            strRev.Append("<BPS>" + BPS + "</BPS>");
            strRev.Append("<EXS>" + EXS + "</EXS>");
            strRev.Append("<CS>" + CS + "</CS>");
            // Example: BID "B1" and BQ "3" with everything else empty give
            // <BID>B1</BID><COI></COI><CON></CON><BQ>3</BQ>, followed by empty tags for the
            // remaining thirteen fields.
            return strRev.ToString();
        }
        #endregion  构造函数,方法(构造函数/静态方法/公共方法/私有方法)
    }

    #region 仓单扩展字段序列化使用类
    /// <summary>
    /// 扩展字段信息
    /// </summary>
    public class PIItem
    {
        /// <summary>
        ///扩展名
        /// </summary>
        public string PIN { get; set; }
        /// <summary>
        /// 扩展值
        /// </summary>
        public string PIV { get; set; }
    }

    /// <summary>
    /// 扩展属性值集合
    /// </summary>
    public class PIS
    {
        /// <summary>
        ///扩展值列表
        /// </summary>
        public List<PIItem> PI { get; set; }
    }
    /// <summary>
    /// 扩展字段信息
    /// </summary>
    public class PropsItem
    {
        /// <summary>
        ///扩展ID
        /// </summary>
        public string PID { get; set; }
        /// <summary>
        /// 扩展值集合
        /// </summary>
        public PIS PIS { get; set; }

        /// <summary>
        /// 扩展名
        /// </summary>
        public string PN { get; set; }
    }
    /// <summary>
    /// 扩展字段集
    /// </summary>
    public class BillProperty
    {
        /// <summary>
        /// 扩展字段集合
        /// </summary>
        public List<PropsItem> props { get; set; }
    }
    #endregion
}
