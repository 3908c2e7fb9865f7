/*
 * Holds one resale order record as thirteen private text fields and exposes them through read-only
 * properties. The ID, status, price, quantity and frozen-amount properties parse their field text
 * through ConvertType each time they are read. The date, time and name properties return the
 * stored text unchanged. No member of the class assigns the fields after their empty-string
 * initializers. ToString writes the same raw text back out as tag pairs named after the fields.
 */
using System.Security.Cryptography;
using System.Text;
using UtilCommon;

namespace SaleProtocol.Zenvovel.VO.SaleResultCollectionVO.SaleOperateResultCollectionVO
{
    public class ResaleApplyQueryResultCollectionVO
    {
        /// <summary>
        /// Every field starts as an empty string rather than null, so the string properties start
        /// out returning "" and ToString writes empty pairs such as &lt;AI&gt;&lt;/AI&gt;.
        /// </summary>
        private string AI = string.Empty;
        private string IPI = string.Empty;
        private string COI = string.Empty;
        private string CN = string.Empty;
        private string SD = string.Empty;
        private string ED = string.Empty;
        private string STA = string.Empty;
        private string AP = string.Empty;
        private string AQ = string.Empty;
        private string AT = string.Empty;
        private string FPM = string.Empty;
        private string FF = string.Empty;
        private string WT = string.Empty;

        /// <summary>
        /// 转卖订单NO
        /// </summary>
        public long PurchaseID
        {
            // Parsed again on every read and never cached; ConvertType.StrToLong decides what
            // empty or non-numeric AI text yields.
            get { return ConvertType.StrToLong(AI); }
        }

        /// <summary>
        /// 协议卖出计划ID
        /// </summary>
        public long SalePlanID
        {
            get { return ConvertType.StrToLong(IPI); }
        }

        /// <summary>
        /// 协议卖出商品ID
        /// </summary>
        public string CommodityID
        {
            get { return COI; }
        }

        /// <summary>
        /// 协议卖出商品名称
        /// </summary>
        public string CommodityName
        {
            get { return CN; }
        }

        /// <summary>
        /// 协议购卖交易开始日期
        /// </summary>
        public string StartDate
        {
            get { return SD; }
        }

        /// <summary>
        /// 协议购卖交易结束日期
        /// </summary>
        public string EndDate
        {
            get { return ED; }
        }

        /// <summary>
        /// 订单状态
        /// </summary>
        public short Status
        {
            // The status text is narrowed to short, and the class gives no meaning to any
            // particular code.
            get { return ConvertType.StrToShort(STA); }
        }      

        /// <summary>
        /// 订单申请价格
        /// </summary>
        public double ApplyPrice
        {
            // Held as double, so text such as "12.35" comes back as the nearest binary value
            // rather than an exact decimal; the two frozen amounts below behave the same way.
            get { return ConvertType.StrToDouble(AP); }
        }

        /// <summary>
        /// 订单申请数量
        /// </summary>
        public long ApplyQty
        {
            get { return ConvertType.StrToLong(AQ); }
        }

        /// <summary>
        /// 订单申请时间
        /// </summary>
        public string ApplyTime
        {
            get { return AT; }
        }

        /// <summary>
        /// 转卖冻结货款
        /// </summary>
        public double FrozenReSalePayment
        {
            get { return ConvertType.StrToDouble(FPM); }
        }

        /// <summary>
        /// 转卖冻结手续费
        /// </summary>
        public double FrozenReSaleFee
        {
            get { return ConvertType.StrToDouble(FF); }
        }

        /// <summary>
        /// 转卖退回时间
        /// </summary>
        public string WithdrawTime
        {
            get { return WT; }
        }


        /// <summary>
        /// Writes the raw field text, not the parsed values, as &lt;TAG&gt;value&lt;/TAG&gt; pairs
        /// in a fixed order that begins COI, CN, AI, IPI rather than following the declarations;
        /// for example AI = "1001" appears as &lt;AI&gt;1001&lt;/AI&gt;, right after the CN pair.
        /// </summary>
        public override string ToString()
        {
            StringBuilder sb = new StringBuilder();
            sb.Append("<COI>" + COI + "</COI>");
            sb.Append("<CN>" + CN + "</CN>");
            sb.Append("<AI>" + AI + "</AI>");
            sb.Append("<IPI>" + IPI + "</IPI>");
            sb.Append("<SD>" + SD + "</SD>");
            sb.Append("<ED>" + ED + "</ED>");
            sb.Append("<STA>" + STA + "</STA>");
            sb.Append("<AQ>" + AQ + "</AQ>");
            sb.Append("<AP>" + AP + "</AP>");
            sb.Append("<AT>" + AT + "</AT>");
            sb.Append("<FPM>" + FPM + "</FPM>");
            sb.Append("<FF>" + FF + "</FF>");
            sb.Append("<WT>" + WT + "</WT>");
            return sb.ToString();
        }
    }
}
