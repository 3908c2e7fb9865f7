using System;
using System.Text;
using UtilCommon;

namespace SaleProtocol.Zenvovel.VO.SaleResultCollectionVO.SaleOperateResultCollectionVO
{
    /// <summary>
    /// 当日成交子成交包
    /// </summary>
    public class SaleRadiotradeQueryResultCollectionVO
    {
        #region 内部成员变量-----------------

        /// <summary>
        /// 成交号
        /// </summary>
        private String TN = string.Empty;
        /// <summary>
        /// 专场指派ID
        /// </summary>
        private String AID = string.Empty;
        /// <summary>
        /// 专场指派方案ID
        /// </summary>
        private String RAI = string.Empty;
        /// <summary>
        /// 商品代码
        /// </summary>
        private String COI = string.Empty;
        /// <summary>
        /// 商品名称
        /// </summary>
        private String CON = string.Empty;
        /// <summary>
        /// 登记日期
        /// </summary>
        private String RD = string.Empty;
        /// <summary>
        /// 开始日期
        /// </summary>
        private String SD = string.Empty;
        /// <summary>
        /// 结束日期
        /// </summary>
        private String ED = string.Empty;
        /// <summary>
        /// 成交价格
        /// </summary>
        private String TP = string.Empty;
        /// <summary>
        /// 数量
        /// </summary>
        private String TQ = string.Empty;
        /// <summary>
        /// 成交金额
        /// </summary>
        private String TPM = string.Empty;
        /// <summary>
        /// 费用
        /// </summary>
        private String F = string.Empty;
        /// <summary>
        /// 生成日期
        /// </summary>
        private String TI = string.Empty;
        /// <summary>
        /// 买卖
        /// </summary>
        private String BS = string.Empty;
        /// <summary>
        /// 成交日期
        /// </summary>
        private String TD = string.Empty;

        #endregion

        #region Get set---------------------

        /// <summary>
        /// 成交号
        /// </summary>
        public long TradeNo
        {
            // Numeric fields are converted from their text on every read and are never cached.
            get { return UtilCommon.ConvertType.StrToLong(TN); }
        }
        /// <summary>
        /// 指派ID
        /// </summary>
        public long AssignID
        {
            get { return UtilCommon.ConvertType.StrToLong(AID); }
        }
        /// <summary>
        /// 专场指派方案ID
        /// </summary>
        public long AssignPlanID
        {
            get { return UtilCommon.ConvertType.StrToLong(RAI); }
        }
        /// <summary>
        /// 商品代码
        /// </summary>
        public String CommodityID
        {
            get { return COI; }
        }
        /// <summary>
        /// 商品名称
        /// </summary>
        public String CommodityName
        {
            get { return CON; }
        }
        /// <summary>
        /// 登记日期
        /// </summary>
        public String RegistDate
        {
            get { return RD; }
        }
        /// <summary>
        /// 开始日期
        /// </summary>
        public String StartDate
        {
            get { return SD; }
        }
        /// <summary>
        /// 结束日期
        /// </summary>
        public String EndDate
        {
            get { return ED; }
        }
        /// <summary>
        /// 成交价格
        /// </summary>
        public Double TradePrice
        {
            get { return UtilCommon.ConvertType.StrToDouble(TP); }
        }
        /// <summary>
        /// 数量
        /// </summary>
        public long TradeQuantity
        {
            get { return UtilCommon.ConvertType.StrToLong(TQ); }
        }
        /// <summary>
        /// 成交金额
        /// </summary>
        public Double Payment
        {
            get { return UtilCommon.ConvertType.StrToDouble(TPM); }
        }
        /// <summary>
        /// 费用
        /// </summary>
        public Double Fee
        {
            get { return UtilCommon.ConvertType.StrToDouble(F); }
        }
        /// <summary>
        /// 生成日期
        /// </summary>
        public String TradeTime
        {
            // TI is described as a generated date and kept as raw text, apart from the trade date
            // in TD.
            get { return TI; }
        }
        /// <summary>
        /// 买卖(0 买  1 卖)
        /// </summary>
        public Int16 BSFlag
        {
            // Per the summary, 0 means buy and 1 means sell; other text is converted as received
            // without checking.
            get { return UtilCommon.ConvertType.StrToShort(BS); }
        }
        /// <summary>
        /// 成交日期
        /// </summary>
        public String TradeDate
        {
            get { return TD; }
        }

        #endregion

        /// <summary>
        /// 返回参数字符串主键
        /// </summary>
        /// <returns></returns>
        public override String ToString()
        {
            StringBuilder sb = new StringBuilder();
            // The log tags match the field names, but the order differs from the declaration
            // order.
            sb.Append("<COI>" + COI + "</COI>");
            sb.Append("<CON>" + CON + "</CON>");
            sb.Append("<TN>" + TN + "</TN>");
            sb.Append("<AID>" + AID + "</AID>");
            sb.Append("<RAI>" + RAI + "</RAI>");
            sb.Append("<SD>" + SD + "</SD>");
            sb.Append("<ED>" + ED + "</ED>");
            sb.Append("<TP>" + TP + "</TP>");
            sb.Append("<TPM>" + TPM + "</TPM>");
            sb.Append("<RD>" + RD + "</RD>");
            sb.Append("<F>" + F + "</F>");
            sb.Append("<TI>" + TI + "</TI>");
            sb.Append("<TQ>" + TQ + "</TQ>");
            sb.Append("<BS>" + BS + "</BS>");
            sb.Append("<TD>" + TD + "</TD>");
            return sb.ToString();
        }
    }
}
