/*
 * Holds one row of the already-issued out-bill query reply as twelve raw strings behind read-only
 * properties. OutBillID and BillID are parsed to long and CommodityQty to double by ConvertType on
 * every read, and the other nine are returned as received. OutBillQueryResultListVO collects these
 * rows. The class reuses several backing names from ApplyOutBillCollectionVO but has no type,
 * supply, fee, state or mode fields.
 */
using UtilCommon;

namespace BillProtocol.Zenvovel.VO.BillResultCollectionVO
{
    /// <summary>
    /// 已出库仓单 Collection-VO
    /// </summary>
    public class OutBillCollectionVO
    {
        #region 接收的VO属性
        /// <summary>
        /// Empty-string defaults mean a row whose fields are not filled in yields empty text from
        /// the nine string properties.
        /// </summary>
        private string OBI = string.Empty;
        private string BII = string.Empty;
        private string BN = string.Empty;
        private string WHI = string.Empty;
        private string CQ = string.Empty;
        private string U = string.Empty;
        private string OBK = string.Empty;
        private string TGA = string.Empty;
        private string UN = string.Empty;
        private string TEL = string.Empty;
        private string HT = string.Empty;
        private string NT = string.Empty;
        #endregion 接收的VO属性

        #region 转换后的属性
        /// <summary>
        /// 出库单号
        /// </summary>
        public long OutBillID
        {
            get { return ConvertType.StrToLong(OBI); }
        }

        /// <summary>
        /// 仓单号
        /// </summary>
        public long BillID
        {
            get { return ConvertType.StrToLong(BII); }
        }

        /// <summary>
        /// 品种
        /// </summary>
        public string BreedName
        {
            get { return BN; }
        }

        /// <summary>
        /// 仓库
        /// </summary>
        public string WarehouseID
        {
            get { return WHI; }
        }

        /// <summary>
        /// 出库数量
        /// </summary>
        public double CommodityQty
        {
            // For example, "10" reads back as 10.0, recomputed on each access.
            get { return ConvertType.StrToDouble(CQ); }
        }

        /// <summary>
        /// 交易单位
        /// </summary>
        public string Unit
        {
            get { return U; }
        }

        /// <summary>
        /// 出库凭证
        /// </summary>
        public string OutBillKey
        {
            get { return OBK; }
        }

        /// <summary>
        /// 提货地址
        /// </summary>
        public string TakeGoodsAddress
        {
            get { return TGA; }
        }

        /// <summary>
        /// 联系人
        /// </summary>
        public string UserName
        {
            get { return UN; }
        }

        /// <summary>
        /// 联系电话
        /// </summary>
        public string TelPhone
        {
            get { return TEL; }
        }

        /// <summary>
        /// 出库时间
        /// </summary>
        public string HandleTime
        {
            // HandleTime is the out-bill time, kept as the received text; no date parsing happens
            // here.
            get { return HT; }
        }

        /// <summary>
        /// 备注
        /// </summary>
        public string Remarks
        {
            get { return NT; }
        }
        #endregion 转换后的属性
    }
}
