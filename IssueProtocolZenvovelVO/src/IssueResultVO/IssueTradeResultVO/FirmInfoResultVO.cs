/*
 * Per-customer fund result: eighteen string fields behind read-only properties. ToString writes
 * RETCODE and MESSAGE from ResultVO, then every field as an element. No property parses its field,
 * unlike the row classes that call ConvertType, so amounts reach callers exactly as the received
 * text. The properties and the element list follow the same field order, VF through HF.
 */
using System;
using System.Text;
using CommunicateInterface.Zenvovel.VO.XmlVO;
using UtilCommon;

namespace IssueProtocol.Zenvovel.VO.IssueResultVO.IssueTradeResultVO
{
    /// <summary>
    /// 分客户资金相关信息的响应结果VO
    /// 基本请求
    /// </summary>
    public class FirmInfoResultVO : ResultVO
    {
        /// <summary>
        /// 交易者虚拟资金总量
        /// </summary>
        public string VirtualFunds
        {
            // Returns VF untouched. Every getter in this class works the same way, returning its
            // field as text, so callers must convert amounts themselves.
            get { return VF; }
        }
        /// <summary>
        /// 合同冻结资金量 
        /// </summary>
        public string OrderFrozenFunds
        {
            get { return OFF; }
        }
        /// <summary>
        /// 订货冻结货款 
        /// </summary>
        public string PurchaseFrozenPayment
        {
            // PurchaseFrozenPayment and PurchasePayment share the same summary but read different
            // fields: DFPM here and PP further down. The same holds for PurchaseFrozenFee (PFF)
            // and PurchaseFee (PF), AddedFrozenPayment (AFPM) and AddedPayment (AP),
            // AddedFrozenFee (AFF) and AddedFee (AF), and DeliveryFrozenFee (DFF) and DeliveryFee
            // (DF).
            get { return DFPM; }
        }
        /// <summary>
        /// 订货冻结手续费 
        /// </summary>
        public string PurchaseFrozenFee
        {
            get { return PFF; }
        }
        /// <summary>
        /// 追加冻结货款 
        /// </summary>
        public string AddedFrozenPayment
        {
            get { return AFPM; }
        }
        /// <summary>
        /// 追加冻结手续费
        /// </summary>
        public string AddedFrozenFee
        {
            get { return AFF; }
        }
        /// <summary>
        /// 交收冻结费 
        /// </summary>
        public string DeliveryFrozenFee
        {
            get { return DFF; }
        }
        /// <summary>
        /// 交收冻结费(已经上交货物等的)
        /// </summary>
        public string DlvrFronzeFunds
        {
            // Backed by DHFF, not DFF. Its summary marks it as the delivery fee for cases where
            // the goods have already been handed in.
            get { return DHFF; }
        }
        /// <summary>
        /// 交易者资金盈亏(卖)
        /// </summary>
        public string TradePayment_S
        {
            // TradePayment_S and TradePayment_B read TPMS and TPMB, the sell and buy sides named
            // in their summaries.
            get { return TPMS; }
        }
        /// <summary>
        /// 交易者资金盈亏(买)
        /// </summary>
        public string TradePayment_B
        {
            get { return TPMB; }
        }
        /// <summary>
        /// 交易者增值税 
        /// </summary>
        public string AddedTax
        {
            get { return AT; }
        }
        /// <summary>
        /// 交易者交易手续费
        /// </summary>
        public string TradeFee
        {
            get { return TF; }
        }

        /// <summary>
        /// 订货冻结货款
        /// </summary>
        public string PurchasePayment
        {
            get { return PP; }
        }
        /// <summary>
        /// 订货冻结手续费 
        /// </summary>
        public string PurchaseFee
        {
            get { return PF; }
        }
        /// <summary>
        /// 追加冻结货款
        /// </summary>
        public string AddedPayment
        {
            get { return AP; }
        }
        /// <summary>
        /// 追加冻结手续费
        /// </summary>
        public string AddedFee
        {
            get { return AF; }
        }
        /// <summary>
        /// 交收冻结费
        /// </summary>
        public string DeliveryFee
        {
            get { return DF; }
        }
        /// <summary>
        /// 遗留库存占用的合同冻结货款
        /// </summary>
        public string HoldFee
        {
            // Reads HF, the last field, and is the only property whose summary mentions holdings
            // left in stock.
            get { return HF; }
        }

        /// <summary>
        /// Writes 20 elements: RETCODE, MESSAGE, then the 18 fields in declaration order. For
        /// example, VF "1000" and OFF "200" give
        /// "…&lt;VF&gt;1000&lt;/VF&gt;&lt;OFF&gt;200&lt;/OFF&gt;…", and a field never filled prints
        /// as "&lt;HF&gt;&lt;/HF&gt;".
        /// </summary>
        public override string ToString()
        {
            // 响应结果文本
            StringBuilder s = new StringBuilder();

            s.Append(@"<RETCODE>" + RETCODE + "</RETCODE>");
            s.Append(@"<MESSAGE>" + MESSAGE + "</MESSAGE>");
            s.Append(@"<VF>" + VF + "</VF>");
            s.Append(@"<OFF>" + OFF + "</OFF>");
            s.Append(@"<DFPM>" + DFPM + "</DFPM>");
            s.Append(@"<PFF>" + PFF + "</PFF>");
            s.Append(@"<AFPM>" + AFPM + "</AFPM>");
            s.Append(@"<AFF>" + AFF + "</AFF>");
            s.Append(@"<DFF>" + DFF + "</DFF>");
            s.Append(@"<DHFF>" + DHFF + "</DHFF>");
            s.Append(@"<TPMS>" + TPMS + "</TPMS>");
            s.Append(@"<TPMB>" + TPMB + "</TPMB>");
            s.Append(@"<AT>" + AT + "</AT>");
            s.Append(@"<TF>" + TF + "</TF>");
            s.Append(@"<PP>" + PP + "</PP>");
            s.Append(@"<PF>" + PF + "</PF>");
            s.Append(@"<AP>" + AP + "</AP>");
            s.Append(@"<AF>" + AF + "</AF>");
            s.Append(@"<DF>" + DF + "</DF>");
            s.Append(@"<HF>" + HF + "</HF>");

            return s.ToString();
        }

        #region 标识叶节点
        /// <summary>
        /// All eighteen fields start as empty strings, not null, so each getter returns "" rather
        /// than null when nothing was filled in.
        /// </summary>
        private string VF = String.Empty;
        private string OFF = String.Empty;
        private string DFPM = String.Empty;
        private string PFF = String.Empty;
        private string AFPM = String.Empty;
        private string AFF = String.Empty;
        private string DFF = String.Empty;
        private string DHFF = String.Empty;
        private string TPMS = String.Empty;
        private string TPMB = String.Empty;
        private string AT = String.Empty;
        private string TF = String.Empty;
        private string PP = String.Empty;
        private string PF = String.Empty;
        private string AP = String.Empty;
        private string AF = String.Empty;
        private string DF = String.Empty;
        private string HF = String.Empty;
        #endregion
    }
}
