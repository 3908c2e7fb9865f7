/*
 * Holds one special assignment plan as raw strings, each starting empty: ids, commodity code and
 * name, start and end dates, price, quantity, creation time, amount and fee. The properties are
 * read-only. The numeric ones parse the stored string through UtilCommon.ConvertType on every
 * read, and the text ones return it unchanged. ToString writes the raw strings in a fixed tag
 * order, which is how the special assignment plan response shows each plan.
 */
using System;
using System.Text;
using UtilCommon;

namespace IssueProtocol.Zenvovel.VO.IssueResultCollectionVO.IssueOperateResultCollectionVO
{
    /// <summary>
    /// 专场指派方案查询集合
    /// </summary>
    public class IssueSpecassignOrderQueryResultCollectionVO
    {
        #region 内部成员变量-----------------

        /// <summary>
        /// 指派编号
        /// </summary>
        private String AI = string.Empty;
        /// <summary>
        /// 专场指派方案ID
        /// </summary>
        private String SAI = string.Empty;
        /// <summary>
        /// 商品代码
        /// </summary>
        private String COI = string.Empty;
        /// <summary>
        /// 商品名称
        /// </summary>
        private String CON = string.Empty;
        /// <summary>
        /// 专场指派开始日期
        /// </summary>
        private String SD = string.Empty;
        /// <summary>
        /// 专场指派结束日期
        /// </summary>
        private String ED = string.Empty;
        /// <summary>
        /// 专场指派价格
        /// </summary>
        private String IP = string.Empty;
        /// <summary>
        /// 数量
        /// </summary>
        private String AQ = string.Empty;
        /// <summary>
        /// 创建时间
        /// </summary>
        private String CT = string.Empty;
        /// <summary>
        /// 指派金额
        /// </summary>
        private String AP = string.Empty;
        /// <summary>
        /// 指派费用
        /// </summary>
        private String AF = string.Empty;

        #endregion

        #region Get set---------------------

        /// <summary>
        /// 指派编号
        /// </summary>
        public long AssignID
        {
            // AI is parsed on each read and nothing is cached, so the value always follows the
            // stored string.
            get { return UtilCommon.ConvertType.StrToLong(AI); }
        }
        /// <summary>
        /// 专场指派方案ID
        /// </summary>
        public long SpecPlanID
        {
            // SAI is parsed to a long; it is the plan id, which differs from the assignment number
            // in AI.
            get { return UtilCommon.ConvertType.StrToLong(SAI); }
        }
        /// <summary>
        /// 商品代码
        /// </summary>
        public String CommodityID
        {
            // The commodity code is returned exactly as received, with no trimming or checks.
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
        /// 专场指派开始日期
        /// </summary>
        public String StartDate
        {
            // The start and end dates stay as text, so any comparison between them must be done by
            // the caller.
            get { return SD; }
        }
        /// <summary>
        /// 专场指派结束日期
        /// </summary>
        public String EndDate
        {
            get { return ED; }
        }
        /// <summary>
        /// 专场指派价格
        /// </summary>
        public Double SpecAssignPrice
        {
            // The price comes from IP, which the property name does not suggest. Updating one
            // without the other breaks the mapping.
            get { return UtilCommon.ConvertType.StrToDouble(IP); }
        }
        /// <summary>
        /// 数量
        /// </summary>
        public long AssignQty
        {
            // The quantity is parsed as a long; for example, "100" gives 100.
            get { return UtilCommon.ConvertType.StrToLong(AQ); }
        }
        /// <summary>
        /// 创建时间
        /// </summary>
        public String CreateTime
        {
            get { return CT; }
        }
        /// <summary>
        /// 指派金额
        /// </summary>
        public Double AssignPayment
        {
            // The amount and fee are parsed to Double. Nothing here checks that the amount equals
            // price times quantity.
            get { return UtilCommon.ConvertType.StrToDouble(AP); }
        }
        /// <summary>
        /// 指派费用
        /// </summary>
        public Double AssignFee
        {
            get { return UtilCommon.ConvertType.StrToDouble(AF); }
        }

        #endregion

        /// <summary>
        /// 返回参数字符串主键
        /// </summary>
        /// <returns></returns>
        public override String ToString()
        {
            // The raw strings are written rather than the parsed values, so the text keeps exactly
            // what was received, e.g. "1.50" stays "1.50".
            StringBuilder sb = new StringBuilder();
            // The tag order is COI, CON, AI, SAI, AQ, SD, ED, IP, CT, AP, AF, which differs from
            // the field order. Unset fields give empty pairs.
            sb.Append("<COI>" + COI + "</COI>");
            sb.Append("<CON>" + CON + "</CON>");
            sb.Append("<AI>" + AI + "</AI>");
            sb.Append("<SAI>" + SAI + "</SAI>");
            sb.Append("<AQ>" + AQ + "</AQ>");
            sb.Append("<SD>" + SD + "</SD>");
            sb.Append("<ED>" + ED + "</ED>");
            sb.Append("<IP>" + IP + "</IP>");
            sb.Append("<CT>" + CT + "</CT>");
            sb.Append("<AP>" + AP + "</AP>");
            sb.Append("<AF>" + AF + "</AF>");
            return sb.ToString();
        }
    }
}
