/*
 * Holds one aggregated position line as raw strings, all initialized to empty text. Getters
 * convert on every read: the side code to short, quantities to long, and prices and amounts to
 * double, while CommodityID returns its text unchanged. ToString writes all thirteen fields as
 * tagged elements, but in its own order, starting with BS, and with one tag renamed.
 */
using System.Text;

namespace DirectsellProtocol.Zenvovel.VO.DirectsellResultCollectionVO.DirectsellTradeResultCollectionVO
{
    /// <summary>
    /// 汇总持仓信息
    /// </summary>
    public class HoldSumResultCollectionVO
    {
        #region 私有字段

        /// <summary>
        /// 商品代码
        /// </summary>
        private string COI = string.Empty;

        /// <summary>
        /// 买卖
        /// </summary>
        private string BS = string.Empty;

        /// <summary>
        /// 当前持仓数量
        /// </summary>
        private string HQ = string.Empty;

        /// <summary>
        /// 持仓均价
        /// </summary>
        private string HAP = string.Empty;

        /// <summary>
        /// 挂单冻结数量
        /// </summary>
        private string OFQ = string.Empty;

        /// <summary>
        /// 申请交收数量
        /// </summary>
        private string GQ = string.Empty;

        /// <summary>
        /// 延期交收申请冻结数量
        /// </summary>
        private string DQ = string.Empty;

        /// <summary>
        /// 持仓总货款
        /// </summary>
        private string HF = string.Empty;

        /// <summary>
        /// 持仓保证金
        /// </summary>
        private string HM = string.Empty;

        /// <summary>
        /// 持仓盈亏
        /// </summary>
        private string HPL = string.Empty;

        /// <summary>
        /// 最新价变动盈亏
        /// </summary>
        private string NPL = string.Empty;

        /// <summary>
        /// 挂单均价
        /// </summary>
        private string OAP = string.Empty;

        /// <summary>
        /// 已入库冻结数量
        /// </summary>
        private string LHQ = string.Empty;


        #endregion

        #region 公开属性

        /// <summary>
        /// 商品代码
        /// </summary>
        public string CommodityID
        {
            get { return COI; }
        }

        /// <summary>
        /// 买卖
        /// </summary>
        public short BuySell
        {
            // BS is converted to a short code, and nothing here maps it to buy or sell.
            get { return UtilCommon.ConvertType.StrToShort(BS); }
        }

        /// <summary>
        /// 当前持仓数量
        /// </summary>
        public long HoldQty
        {
            // The quantity fields HQ, OFQ, GQ, DQ and LHQ are each converted to long
            // independently; nothing here sums them or checks the frozen amounts against the held
            // amount.
            get { return UtilCommon.ConvertType.StrToLong(HQ); }
        }

        /// <summary>
        /// 持仓均价
        /// </summary>
        public double HoldAveragePrice
        {
            // HAP is parsed as double on each read, and this class applies no rounding of its own.
            get { return UtilCommon.ConvertType.StrToDouble(HAP);}
        }

        /// <summary>
        /// 挂单冻结数量
        /// </summary>
        public long OrderFrozenQty
        {
            get { return UtilCommon.ConvertType.StrToLong(OFQ); }
        }

        /// <summary>
        /// 申请交收数量
        /// </summary>
        public long GQty
        {
            get { return UtilCommon.ConvertType.StrToLong(GQ); }
        }

        /// <summary>
        /// 延期交收申请冻结数量
        /// </summary>
        public long DFrozenQty
        {
            get { return UtilCommon.ConvertType.StrToLong(DQ); }
        }

        /// <summary>
        /// 持仓总货款
        /// </summary>
        public double HoldFunds
        {
            get { return UtilCommon.ConvertType.StrToDouble(HF); }
        }

        /// <summary>
        /// 持仓保证金
        /// </summary>
        public double Margin
        {
            // HF, HM, HPL and NPL are amounts converted separately; HoldProfitLoss is not derived
            // from price and quantity here but is only read from HPL.
            get { return UtilCommon.ConvertType.StrToDouble(HM); }
        }

        /// <summary>
        /// 持仓盈亏
        /// </summary>
        public double HoldProfitLoss
        {
            get { return UtilCommon.ConvertType.StrToDouble(HPL); }
        }

        /// <summary>
        /// 最新价变动盈亏
        /// </summary>
        public double NewPricePL
        {
            get { return UtilCommon.ConvertType.StrToDouble(NPL); }
        }

        /// <summary>
        /// 挂单均价
        /// </summary>
        public double OrderAveragePrice
        {
            // OrderAveragePrice is the only getter in this class that passes a second argument,
            // -1, to StrToDouble; every other getter passes only the field.
            get { return UtilCommon.ConvertType.StrToDouble(OAP, -1); }
        }

        /// <summary>
        /// 入库冻结数量
        /// </summary>
        public long LockedWarehousesQty
        {
            // Reads LHQ, which ToString writes under the LQ tag.
            get { return UtilCommon.ConvertType.StrToLong(LHQ); }
        }

        #endregion

        #region 公开方法

        public override string ToString()
        {
            StringBuilder build = new StringBuilder();

            // BS is written before COI, so the element order differs from the field declarations,
            // where COI comes first.
            build.Append("<BS>" + BS + "</BS>");
            build.Append("<COI>" + COI + "</COI>");
            build.Append("<HQ>" + HQ + "</HQ>");
            build.Append("<HAP>" + HAP + "</HAP>");
            build.Append("<OFQ>" + OFQ + "</OFQ>");
            build.Append("<GQ>" + GQ + "</GQ>");
            build.Append("<HF>" + HF + "</HF>");
            build.Append("<HM>" + HM + "</HM>");
            // DQ is written after HM here, not after GQ as in the declarations.
            build.Append("<DQ>" + DQ + "</DQ>");
            build.Append("<HPL>" + HPL + "</HPL>");
            build.Append("<NPL>" + NPL + "</NPL>");
            build.Append("<OAP>" + OAP + "</OAP>");
            // LHQ is written as an LQ element, so a reader matching element names to field names
            // will not find an LHQ element.
            build.Append("<LQ>" + LHQ + "</LQ>");

            return build.ToString();
        }

        #endregion
    }
}
