/*
 * Represents one row of a ratio-assign query result as nineteen string fields. They cover assign
 * and plan IDs, commodity, dates, price, planned and actual quantities, planned, frozen and actual
 * payouts and fees, a type flag and an assign flag. Numeric properties convert the text on every
 * read through ConvertType.StrToLong, StrToDouble or StrToShort. IDs, names, dates and the
 * creation time come back as raw text. ToString emits all nineteen fields as tags, with commodity
 * ID and name first.
 */
using System;
using System.Linq;
using System.Text;
using UtilCommon;

namespace IssueProtocol.Zenvovel.VO.IssueResultCollectionVO.IssueOperateResultCollectionVO
{
    public class IssueRatioassignQueryResultCollectionVO
    {
        #region 变量

        /// <summary>
        /// Every field is private, initialised to string.Empty and never reassigned in this class,
        /// so callers can only read it. Conversion to numbers happens only in the getters.
        /// </summary>
        private string AI = string.Empty;
        private string RAI = string.Empty;
        private string COI = string.Empty;
        private string CON = string.Empty;
        private string RD = string.Empty;
        private string SD = string.Empty;
        private string ED = string.Empty;
        private string RP = string.Empty;
        private string PAQ = string.Empty;
        private string AQ = string.Empty;
        private string PAP = string.Empty;
        private string FAP = string.Empty;
        private string AP = string.Empty;
        private string PAF = string.Empty;
        private string FAF = string.Empty;
        private string AF = string.Empty;
        private string T = string.Empty;
        private string IS = string.Empty;
        private string CT = string.Empty;

        #endregion

        #region 属性

        /// <summary>
        /// 认购配售ID
        /// </summary>
        public long AssignID
        {
            // The value is converted on each read rather than cached. What an empty or non-numeric
            // AI yields depends on ConvertType.StrToLong.
            get { return ConvertType.StrToLong(AI); }
        }

        /// <summary>
        /// 配售计划ID
        /// </summary>
        public long AssignPlanID
        {
            get { return ConvertType.StrToLong(RAI); }
        }

        /// <summary>
        /// 商品ID
        /// </summary>
        public string CommodityID
        {
            get { return COI; }
        }

        /// <summary>
        /// 商品名称
        /// </summary>
        public string CommodityName
        {
            get { return CON; }
        }

        /// <summary>
        /// 登记日
        /// </summary>
        public string RegistDate
        {
            get { return RD; }
        }

        /// <summary>
        /// 开始日
        /// </summary>
        public string StartDate
        {
            get { return SD; }
        }

        /// <summary>
        /// 截止日
        /// </summary>
        public string EndDate
        {
            get { return ED; }
        }

        /// <summary>
        /// 配售价格
        /// </summary>
        public double RatioPrice
        {
            // Price, payout and fee properties return double, while quantities and IDs go through
            // StrToLong. Keep that split when adding fields, since a price read as long would lose
            // its fraction.
            get { return ConvertType.StrToDouble(RP); }
        }

        /// <summary>
        /// 计划配售量
        /// </summary>
        public long PlanAssignQty
        {
            get { return ConvertType.StrToLong(PAQ); }
        }

        /// <summary>
        /// 配售量
        /// </summary>
        public long AssignQty
        {
            get { return ConvertType.StrToLong(AQ); }
        }

        /// <summary>
        /// 计划配售资金
        /// </summary>
        public double PlanAssignPayout
        {
            get { return ConvertType.StrToDouble(PAP); }
        }

        /// <summary>
        /// 冻结配售资金
        /// </summary>
        public double FrozenAssignPayment
        {
            get { return ConvertType.StrToDouble(FAP); }
        }

        /// <summary>
        /// 配售资金
        /// </summary>
        public double AssignPayment
        {
            get { return ConvertType.StrToDouble(AP); }
        }

        /// <summary>
        /// 计划配售费用
        /// </summary>
        public double PlanAssignFee
        {
            get { return ConvertType.StrToDouble(PAF); }
        }

        /// <summary>
        /// 冻结配售费用
        /// </summary>
        public double FrozenAssignFee
        {
            get { return ConvertType.StrToDouble(FAF); }
        }

        /// <summary>
        /// 配售费用
        /// </summary>
        public double AssignFee
        {
            get { return ConvertType.StrToDouble(AF); }
        }

        /// <summary>
        /// 类型
        /// 0：非挂牌方式 1：挂牌方式
        /// </summary>
        public short Type
        {
            // Returned as short. The summary gives 0 for non-listed and 1 for listed mode, but the
            // code passes through whatever number the text converts to.
            get { return ConvertType.StrToShort(T); }
        }

        /// <summary>
        /// 是否认购
        /// 0：否 1：是
        /// </summary>
        public short isAssign
        {
            // The property really is named isAssign in lower camel case, and callers must use that
            // spelling. The summary defines 0 as no and 1 as yes, but nothing here checks the
            // range.
            get { return ConvertType.StrToShort(IS); }
        }

        /// <summary>
        /// 创建时间
        /// </summary>
        public string CreateTime
        {
            get { return CT; }
        }

        #endregion
        /// <summary>
        /// 结果集ToString函数。
        /// </summary>
        /// <returns></returns>
        public override string ToString()
        {
            StringBuilder sb = new StringBuilder();
            // Commodity tags come first, ahead of AI and RAI, so the output order differs from the
            // declaration order. The remaining tags follow declaration order from RD to CT.
            sb.Append("<COI>" + COI + "</COI>");
            sb.Append("<CON>" + CON + "</CON>");
            sb.Append("<AI>" + AI + "</AI>");
            sb.Append("<RAI>" + RAI + "</RAI>");
            sb.Append("<RD>" + RD + "</RD>");
            sb.Append("<SD>" + SD + "</SD>");
            sb.Append("<ED>" + ED + "</ED>");
            sb.Append("<RP>" + RP + "</RP>");
            sb.Append("<PAQ>" + PAQ + "</PAQ>");
            sb.Append("<AQ>" + AQ + "</AQ>");
            sb.Append("<PAP>" + PAP + "</PAP>");
            sb.Append("<FAP>" + FAP + "</FAP>");
            sb.Append("<AP>" + AP + "</AP>");
            sb.Append("<PAF>" + PAF + "</PAF>");
            sb.Append("<FAF>" + FAF + "</FAF>");
            sb.Append("<AF>" + AF + "</AF>");
            sb.Append("<T>" + T + "</T>");
            sb.Append("<IS>" + IS + "</IS>");
            sb.Append("<CT>" + CT + "</CT>");
            return sb.ToString();
        }
    }
}
