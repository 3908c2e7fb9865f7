/*
 * Row of a purchase-trade query result. Every value is held as the raw string received, numeric
 * properties parse that string on each read through ConvertType, and ToString re-emits all eleven
 * raw values as tags named after the fields. The class has only getters, so nothing here assigns
 * the fields after their empty-string initializers.
 */
using CommunicateInterface.Zenvovel.VO.XmlVO;
using IssueProtocol.Zenvovel.VO.IssueResultListVO.IssueOperateResultListVO;
using System.Text;
using UtilCommon;

namespace IssueProtocol.Zenvovel.VO.IssueResultCollectionVO.IssueOperateResultCollectionVO
{
    public class IssuePurchasetradeQueryResultCollectionVO
    {
        /// <summary>
        /// 匹配编号
        /// </summary>
        private string TN = string.Empty;
        /// <summary>
        /// Parsed from TN on every access with nothing cached, so repeated reads repeat the
        /// conversion; PurchaseID and TradeQuantity work the same way.
        /// </summary>
        public long TradeNo
        {
            get { return UtilCommon.ConvertType.StrToLong(TN); }
        }

        /// <summary>
        /// 收购申请编号
        /// </summary>
        private string PI = string.Empty;
        public long PurchaseID
        {
            get { return UtilCommon.ConvertType.StrToLong(PI); }
        }

        /// <summary>
        /// 商品代码
        /// </summary>
        private string COI = string.Empty;
        public string CommodityID
        {
            get { return COI; }
        }

        /// <summary>
        /// 商品名称
        /// </summary>
        private string CON = string.Empty;
        public string CommodityName
        {
            get { return CON; }
        }

        /// <summary>
        /// 申请开始日期
        /// </summary>
        private string SD = string.Empty;
        /// <summary>
        /// StartDate and EndDate are returned as stored text, with no date parsing, so their format
        /// is whatever was received.
        /// </summary>
        public string StartDate
        {
            get { return SD; }
        }

        /// <summary>
        /// 成交价
        /// </summary>
        private string TP = string.Empty;
        /// <summary>
        /// Prices and amounts come back as double via StrToDouble. Payment reads IC and Fee reads
        /// TF, so the property names do not match the tag names.
        /// </summary>
        public double TradePrice
        {
            get { return UtilCommon.ConvertType.StrToDouble(TP); }
        }

        /// <summary>
        /// 成交数量
        /// </summary>
        private string TQ = string.Empty;
        public long TradeQuantity
        {
            get { return UtilCommon.ConvertType.StrToLong(TQ); }
        }

        private string TT = string.Empty;
        /// <summary>
        /// TT backs TradeTime and, like the dates, is returned without any conversion.
        /// </summary>
        public string TradeTime
        {
            get { return TT; }
        }

        /// <summary>
        /// 商品款项
        /// </summary>
        private string IC = string.Empty;
        public double Payment
        {
            get { return UtilCommon.ConvertType.StrToDouble(IC); }
        }

        /// <summary>
        /// 手续费金额
        /// </summary>
        private string TF = string.Empty;
        public double Fee
        {
            get { return UtilCommon.ConvertType.StrToDouble(TF); }
        }

        /// <summary>
        /// 截止日期
        /// </summary>
        private string ED = string.Empty;
        public string EndDate
        {
            get { return ED; }
        }

        public override string ToString()
        {
            // Emits raw strings rather than parsed values, in the order COI, CON, TN, PI, SD, ED,
            // TP, TT, TQ, IC, TF, which differs from the order of the fields.
            StringBuilder sb = new StringBuilder();
            sb.Append("<COI>" + COI + "</COI>");
            sb.Append("<CON>" + CON + "</CON>");
            sb.Append("<TN>" + TN + "</TN>");
            sb.Append("<PI>" + PI + "</PI>");
            sb.Append("<SD>" + SD + "</SD>");
            sb.Append("<ED>" + ED + "</ED>");
            sb.Append("<TP>" + TP + "</TP>");
            sb.Append("<TT>" + TT + "</TT>");
            sb.Append("<TQ>" + TQ + "</TQ>");
            sb.Append("<IC>" + IC + "</IC>");
            sb.Append("<TF>" + TF + "</TF>");

            return sb.ToString();
        }
    }
}
