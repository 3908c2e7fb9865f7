/*
 * Trade-side row objects: a hold-detail row and a condition-order row. Both keep their values as
 * raw text in fields named after short tags and expose typed getters that parse on each read with
 * UtilCommon.ConvertType. The hold-detail row renders itself as tag pairs. The condition-order row
 * has no ToString override, so it prints as the default type-name text.
 */
using UtilCommon;

namespace IssueProtocol.Zenvovel.VO.IssueResultCollectionVO.IssueTradeResultCollectionVO
{
    #region   持仓数量查询
    /// <summary>
    /// 商品大宗持仓统计查询结果集VO
    /// </summary>
    public class HoldDetailResultCollectionVO
    {
        /// <summary>
        /// 持仓编号
        /// </summary>
        private string HN = string.Empty;
        /// <summary>
        /// 商品代码
        /// </summary>
        private string COI = string.Empty;
        /// <summary>		
        /// 小计持仓均价
        /// </summary>
        private string P = string.Empty;
        /// <summary>		
        /// 小计开仓总量
        /// </summary>
        private string OQ = string.Empty;
        /// <summary>
        /// 小计持仓总量
        /// </summary>
        private string HQ = string.Empty;
        /// <summary>		
        /// 已交收总数量
        /// </summary>
        private string DQ = string.Empty;
        /// <summary>
        /// 小计持仓总金额
        /// </summary>
        private string HF = string.Empty;
        /// <summary>		
        /// 持仓时间
        /// </summary>
        private string HT = string.Empty;
        /// <summary>
        /// HN is parsed into a long on every access.
        /// </summary>
        public long HoldNo
        {
            get { return ConvertType.StrToLong(HN); }
        }

        public string CommodityID
        {
            get { return COI; }
        }

        /// <summary>
        /// P backs Price and is parsed as a double.
        /// </summary>
        public double Price
        {
            get { return ConvertType.StrToDouble(P); }
        }

        public long OpenQty
        {
            get { return ConvertType.StrToLong(OQ); }
        }

        /// <summary>
        /// OpenQty, HoldQty and DlvrQty each parse their own field; none is derived from another
        /// here.
        /// </summary>
        public long HoldQty
        {
            get { return ConvertType.StrToLong(HQ); }
        }

        public long DlvrQty
        {
            get { return ConvertType.StrToLong(DQ); }
        }

        /// <summary>
        /// HF backs HoldFunds and is parsed as a double.
        /// </summary>
        public double HoldFunds
        {
            get { return ConvertType.StrToDouble(HF); }
        }
        /// <summary>
        /// HT is returned as raw text.
        /// </summary>
        public string HoldTime
        {
            get { return HT; }
        }
        /// <summary>
        /// Emits HN through HT in declaration order, with no header because this is a single row.
        /// </summary>
        public override string ToString()
        {
            System.Text.StringBuilder strReturn = new System.Text.StringBuilder();
            strReturn.Append("<HN>" + HN + "</HN>");
            strReturn.Append("<COI>" + COI + "</COI>");
            strReturn.Append("<P>" + P + "</P>");
            strReturn.Append("<OQ>" + OQ + "</OQ>");
            strReturn.Append("<HQ>" + HQ + "</HQ>");
            strReturn.Append("<DQ>" + DQ + "</DQ>");
            strReturn.Append("<HF>" + HF + "</HF>");
            strReturn.Append("<HT>" + HT + "</HT>");
            return strReturn.ToString();
        }
    }
    #endregion


    #region  指定的交割订单的交易查询返回数据
    /// <summary>
    /// 指定的交割订单的交易查询返回数据
    /// </summary>
    public class ConditionOrderInfo
    {
        /// <summary>
        /// 委托流水
        /// </summary>
        private string OR_N;
        /// <summary>
        /// 委托时间
        /// </summary>
        private string TIME;
        /// <summary>
        /// 委托状态
        /// </summary>
        private string STA;
        /// <summary>
        /// 买/卖
        /// </summary>
        private string TYPE;
        /// <summary>
        /// 委托方式
        /// </summary>
        private string SE_F;
        /// <summary>
        /// 交易员代码
        /// </summary>
        private string TR_I;
        /// <summary>
        /// 交易商代码
        /// </summary>
        private string FI_I;
        /// <summary>
        /// 代理商代码
        /// </summary>
        private string CU_I;
        /// <summary>
        /// 品种代码
        /// </summary>
        private string CO_I;
        /// <summary>
        /// 委托价格
        /// </summary>
        private string PRI;
        /// <summary>
        /// 委托数量
        /// </summary>
        private string QTY;
        /// <summary>
        /// 剩余数量
        /// </summary>
        private string BAL;
        /// <summary>
        /// 指定平仓价
        /// </summary>
        private string L_P;
        /// <summary>
        /// 撤销时间
        /// </summary>
        private string WD_T;
        /// <summary>
        /// 开平仓标志
        /// </summary>
        private string C_F;
        /// <summary>
        /// 买卖类型
        /// </summary>
        private string B_T_T;
        /// <summary>
        /// These fields back PrePareTime, DeadLineDate, CoditionCommodityID, ConditionPrice,
        /// ConditionOrderType and ConOperator respectively.
        /// </summary>
        private string EMDATE;
        private string CONEXPIRE;
        private string CONCO_I;
        private string CONPRICE;
        private string CONTYPE;
        /// <summary>
        /// Like the rest of this row's fields, it has no initializer and starts null, unlike the
        /// hold-detail row.
        /// </summary>
        private string CONOPERATOR;
        /// <summary>
        /// 回话编号
        /// </summary>
        private string SESSIONID;

        /// <summary>
        /// 委托序号
        /// </summary>
        public long OrderNO
        {
            // OR_N is parsed into a long on every read.
            get { return UtilCommon.ConvertType.StrToLong(OR_N); }
        }

        /// <summary>
        /// 委托时间
        /// </summary>
        public string OrderTime
        {
            get { return TIME; }
        }

        /// <summary>
        /// 委托状态
        /// </summary>
        public short OrderState
        {
            // STA is parsed into a short.
            get { return UtilCommon.ConvertType.StrToShort(STA); }
        }
        /// <summary>
        /// 买卖
        /// </summary>
        public short BuySell
        {
            // TYPE backs BuySell and is parsed into a short.
            get { return UtilCommon.ConvertType.StrToShort(TYPE); }
        }

        /// <summary>
        /// 委托方式
        /// </summary>
        public short OrderType
        {
            // SE_F backs OrderType.
            get { return UtilCommon.ConvertType.StrToShort(SE_F); }
        }

        /// <summary>
        /// 交易员代码
        /// </summary>
        public string TraderID
        {
            get { return TR_I; }
        }

        /// <summary>
        /// 交易商代码
        /// </summary>
        public string FirmID
        {
            get { return FI_I; }
        }

        /// <summary>
        /// 代理商代码
        /// </summary>
        public string CustomerID
        {
            get { return CU_I; }
        }

        /// <summary>
        /// 商品代码
        /// </summary>
        public string CommodityID
        {
            // The only setter in this row; it writes CO_I directly.
            set { CO_I = value; }
            get { return CO_I; }
        }

        /// <summary>
        /// 委托价
        /// </summary>
        public double OrderPrice
        {
            // PRI is parsed into a double.
            get { return UtilCommon.ConvertType.StrToDouble(PRI); }
        }

        /// <summary>
        /// 委托量
        /// </summary>
        public long OrderQuantity
        {
            get { return UtilCommon.ConvertType.StrToLong(QTY); }
        }

        /// <summary>
        /// 剩余数量
        /// </summary>
        public long RemainderQty
        {
            // BAL backs RemainderQty and is parsed into a long.
            get { return UtilCommon.ConvertType.StrToLong(BAL); }
        }

        /// <summary>
        /// 指定平仓价
        /// </summary>
        public double AppointClosePrice
        {
            // L_P backs AppointClosePrice.
            get { return UtilCommon.ConvertType.StrToDouble(L_P); }
        }

        /// <summary>
        /// 撤销时间
        /// </summary>
        public string RevokeTime
        {
            get { return WD_T; }
        }

        /// <summary>
        /// 开平仓标志
        /// </summary> 
        public short CloseFlag
        {
            // C_F is parsed into a short.
            get { return UtilCommon.ConvertType.StrToShort(C_F); }
        }


        /// <summary>
        /// 买卖类型
        /// </summary>
        public short BillTradeType
        {
            // B_T_T backs BillTradeType.
            get { return UtilCommon.ConvertType.StrToShort(B_T_T); }
        }



        /// <summary>
        /// Returns CONCO_I unparsed, so the result is null while the field is unset.
        /// </summary>
        public string CoditionCommodityID
        {
            get { return CONCO_I; }
        }

        public short ConditionOrderType
        {
            // CONTYPE is parsed into a short.
            get { return UtilCommon.ConvertType.StrToShort(CONTYPE); }
        }


        public double ConditionPrice
        {
            get { return UtilCommon.ConvertType.StrToDouble(CONPRICE); }
        }

        /// <summary>
        /// EMDATE is returned as raw text under the name PrePareTime.
        /// </summary>
        public string PrePareTime
        {
            get { return EMDATE; }
        }

        /// <summary>
        /// CONEXPIRE is returned as raw text under the name DeadLineDate.
        /// </summary>
        public string DeadLineDate
        {
            get { return CONEXPIRE; }
        }

        /// <summary>
        /// SessionID is parsed into a long here, while the request objects keep their session as a
        /// string.
        /// </summary>
        public long SessionID
        {
            get { return UtilCommon.ConvertType.StrToLong(SESSIONID); }
        }

        /// <summary>
        /// CONOPERATOR is parsed into a short.
        /// </summary>
        public short ConOperator
        {
            get { return UtilCommon.ConvertType.StrToShort(CONOPERATOR); }
        }
    }
    #endregion
}
