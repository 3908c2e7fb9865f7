/*
 * Holds one row of the out-bill application query reply as raw strings behind read-only
 * properties. Most properties return the stored text unchanged. OutBillID and BillID are parsed to
 * long, CommodityQty to double and State to short by ConvertType on every read, so the form of the
 * received text matters only for those four. ApplyOutBillQueryResultListVO collects these rows,
 * and ApplyOutBillQueryService passes that list to the caller's callback.
 */
using UtilCommon;

namespace BillProtocol.Zenvovel.VO.BillResultCollectionVO
{
    /// <summary>
    /// 出库申请 Collection-VO
    /// </summary>
    public class ApplyOutBillCollectionVO
    {
        #region 接收的VO属性
        /// <summary>
        /// All twenty fields start empty and none has a setter, so a row built with new reports
        /// empty strings, and the four numeric properties report whatever ConvertType yields for
        /// empty text.
        /// </summary>
        private string OBI = string.Empty;
        private string BII = string.Empty;
        private string BT = string.Empty;
        private string BN = string.Empty;
        private string SID = string.Empty;
        private string WHI = string.Empty;
        private string CQ = string.Empty;
        private string U = string.Empty;
        private string HT = string.Empty;
        private string DPF = string.Empty;
        private string CT = string.Empty;
        private string TEL = string.Empty;
        private string PC = string.Empty;
        private string TGA = string.Empty;
        private string UIN = string.Empty;
        private string UN = string.Empty;
        private string OBK = string.Empty;
        private string OBM = string.Empty;
        private string ST = string.Empty;
        private string NT = string.Empty;
        #endregion 接收的VO属性

        #region 转换后的属性
        /// <summary>
        /// 出库申请单号
        /// </summary>
        public long OutBillID
        {
            // The value is parsed again on each read rather than cached; for example, the text
            // "1005" reads as 1005.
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
        /// 仓单类型
        /// </summary>
        public string BillType
        {
            get { return BT; }
        }

        /// <summary>
        /// 品种
        /// </summary>
        public string BreedName
        {
            get { return BN; }
        }

        /// <summary>
        /// 提货单编号
        /// </summary>
        public string SupplyID
        {
            get { return SID; }
        }

        /// <summary>
        /// 仓库
        /// </summary>
        public string WarehouseID
        {
            get { return WHI; }
        }

        /// <summary>
        /// 提货数量
        /// </summary>
        public double CommodityQty
        {
            // Parsed to double, so a quantity text of "2.5" reads as 2.5, while Unit stays a
            // separate string.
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
        /// 处理时间
        /// </summary>
        public string HandleTime
        {
            // HandleTime, CreateTime and DispatchedFee are returned exactly as received, with no
            // date or number conversion, so any formatting or arithmetic is left to the caller.
            get { return HT; }
        }

        /// <summary>
        /// 配送费用
        /// </summary>
        public string DispatchedFee
        {
            get { return DPF; }
        }

        /// <summary>
        /// 创建时间
        /// </summary>
        public string CreateTime
        {
            get { return CT; }
        }

        /// <summary>
        /// 联系电话
        /// </summary>
        public string TelPhone
        {
            get { return TEL; }
        }

        /// <summary>
        /// 邮政编码
        /// </summary>
        public string PostCode
        {
            get { return PC; }
        }

        /// <summary>
        /// 提货地址
        /// </summary>
        public string TakeGoodsAddress
        {
            get { return TGA; }
        }

        /// <summary>
        /// 身份证号
        /// </summary>
        public string UserIDNO
        {
            get { return UIN; }
        }

        /// <summary>
        /// 联系人
        /// </summary>
        public string UserName
        {
            get { return UN; }
        }

        /// <summary>
        /// 出库凭证
        /// </summary>
        public string OutBillKey
        {
            get { return OBK; }
        }

        /// <summary>
        /// 出库方式(1 自提、2 配送)
        /// </summary>
        public string OutBillMode
        {
            // The request's DeliveryType is a short, but the mode stays a string here, so compare
            // it with "1" or "2" as text.
            get { return OBM; }
        }

        /// <summary>
        /// 出库状态
        /// </summary>
        public short State
        {
            // The only short-typed property; the meanings of its codes are not defined in this
            // class.
            get { return ConvertType.StrToShort(ST); }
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
