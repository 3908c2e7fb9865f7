/*
 * Holds one guarantee-request record as raw text fields and exposes them through read-only
 * properties. The numeric properties parse their field through ConvertType on every read, while
 * text fields such as names and dates are returned unchanged. ToString writes every raw field as a
 * tag in declaration order. SaleSpecassignConfirmQueryResultListVO keeps these records, and
 * SaleSpecassignConfirmQueryResponseVO prints them one after another.
 */
using System.Text;
using UtilCommon;

namespace SaleProtocol.Zenvovel.VO.SaleResultCollectionVO.SaleOperateResultCollectionVO
{
    /// <summary>
    /// 担保请求确认查询回执VO
    /// </summary>
    public class SaleSpecassignConfirmQueryResultCollectionVO
    {
        /// <summary>
        /// Every field is the raw text of the tag with the same name and starts as string.Empty. An
        /// unset record therefore prints empty tags, and the text properties return "" rather than
        /// null.
        /// </summary>
        private string UI = string.Empty;
        private string SPI = string.Empty;
        private string COI = string.Empty;
        private string CON = string.Empty;
        private string AQ = string.Empty;
        private string AP = string.Empty;
        private string ST = string.Empty;
        private string SD = string.Empty;
        private string ED = string.Empty;
        private string SS = string.Empty;

        /// <summary>
        /// 申请ID
        /// </summary>
        public long UploadID
        {
            // Both ID properties are parsed with StrToLong on each access rather than stored as
            // numbers. Reading them repeatedly repeats the conversion.
            get
            {
                return ConvertType.StrToLong(UI);
            }
        }

        /// <summary>
        /// 现货方案编号
        /// </summary>
        public long SpecPlanID
        {
            get
            {
                return ConvertType.StrToLong(SPI);
            }
        }
        /// <summary>
        /// 商品编码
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
        /// 担保数量
        /// </summary>
        public long AssignQty
        {
            // The quantity is parsed as a long, while the payment below is parsed as a double, so
            // fractional amounts survive only in AssignPayment.
            get
            {
                return ConvertType.StrToLong(AQ);
            }
        }

        /// <summary>
        /// 担保货款
        /// </summary>
        public double AssignPayment
        {
            // StrToDouble turns the AP text into a double on each read. Money values therefore
            // carry binary floating-point rounding, for example "0.1" does not map to an exact
            // 0.1.
            get
            {
                return ConvertType.StrToDouble(AP);
            }
        }

        /// <summary>
        /// 状态(0待提交 1已提交 2已审核 3已禁用-此状态见具体担保信息)
        /// </summary>
        public int status
        {
            // The code is parsed to an int; the meanings of its values are the ones listed in the
            // summary above.
            get
            {
                return ConvertType.StrToInt(ST);
            }
        }

        /// <summary>
        /// 交货开始日期
        /// </summary>
        public string StartDate
        {
            // Both dates are passed through as the exact text received, with no parsing or format
            // check.
            get { return SD; }
        }

        /// <summary>
        /// 交货结束日期
        /// </summary>
        public string EndDate
        {
            get { return ED; }
        }

        /// <summary>
        /// 销售状态(0未销售 1已销售)
        /// </summary>
        public int Salestatus
        {
            // Like status, this is parsed to an int from its text on every read.
            get
            {
                return ConvertType.StrToInt(SS);
            }
        } 

        /// <summary>
        /// 方法名：ToString
        /// 功能：ToString
        /// 参数说明：无参数
        /// 返回：string
        /// 创建日期： 2010-09-2
        /// </summary>
        /// <returns></returns>
        public override string ToString()
        {
            // The raw strings are written, not the parsed properties, so the output shows the
            // values exactly as stored. Ten tags are written, from UI through SS.
            StringBuilder Data = new StringBuilder();
            Data.Append("<UI>" + UI + "</UI>"); 
            Data.Append("<SPI>" + SPI + "</SPI>");
            Data.Append("<COI>" + COI + "</COI>");
            Data.Append("<CON>" + CON + "</CON>");
            Data.Append("<AQ>" + AQ + "</AQ>");
            Data.Append("<AP>" + AP + "</AP>");
            Data.Append("<ST>" + ST + "</ST>");
            Data.Append("<SD>" + SD + "</SD>");
            Data.Append("<ED>" + ED + "</ED>");
            Data.Append("<SS>" + SS + "</SS>");
            return Data.ToString();
        }
    }
}
