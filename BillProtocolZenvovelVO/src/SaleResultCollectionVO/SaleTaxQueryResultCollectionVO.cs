/*
 * One row of an invoice query reply. Ten raw text fields back read-only getters. Only the
 * delivery-application ID is converted, to long via ConvertType on each read; amounts, status and
 * times stay text. ToString writes the raw fields back out as tags named after them.
 */
using System.Text;
using UtilCommon;

namespace BillProtocol.Zenvovel.VO.SaleResultCollectionVO
{
    /// <summary>
    /// 开票管理 Collection-VO
    /// </summary>
    public class SaleTaxQueryResultCollectionVO
    {
        #region 接收的VO属性

        /// <summary>
        /// All ten fields start as empty strings, so getters and ToString return empty text, not
        /// null, for values the row never received.
        /// </summary>
        private string DI = string.Empty;
        private string COI = string.Empty;
        private string CON = string.Empty;
        private string TN = string.Empty;
        private string TO = string.Empty;
        private string AM = string.Empty;
        private string ST = string.Empty;
        private string SID = string.Empty;
        private string CT = string.Empty;
        private string OT = string.Empty;
        #endregion 属性

        #region 转换后的属性

        /// <summary>
        /// 配送申请单ID
        /// </summary>
        public long DeliveryApplyID
        {
            get
            {
                // DI is converted to long on every read, and nothing caches the result.
                return ConvertType.StrToLong(DI);
            }
          
        }
        /// <summary>
        /// 商品ID
        /// </summary>
        public string CommodityID
        {
            get
            {
                return COI;
            }
        }

        /// <summary>
        /// 商品名称
        /// </summary>
        public string CommodityName
        {
            get
            {
                return CON;
            }
        }

        /// <summary>
        /// 抬头名称
        /// </summary>
        public string TicketName
        {
            get
            {
                return TN;
            }
        }
        /// <summary>
        /// 纳税人识别号
        /// </summary>
        public string TaxpayerNO
        {
            get
            {
                return TO;
            }
        }
        /// <summary>
        /// 发票金额
        /// </summary>
        public string AmountMoney
        {
            get
            {
                // The invoice amount is returned as raw text, not a number, so any arithmetic
                // needs a separate conversion, and the text keeps whatever format it arrived in.
                return AM;
            }
        }
       
         /// <summary>
        /// 状态
        /// </summary>
        public string Status
        {
            get
            {
                // Status is text here, unlike the Int16 status of the delivery row class, so
                // comparisons against it are string comparisons.
                return ST;
            }
        }
        /// <summary>
        /// 交收配送单位
        /// </summary>
        public string SupplyID
        {
            get
            {
                return SID;
            }
        }
        /// <summary>
        /// 创建时间
        /// </summary>
        public string CreateTime
        {
            get
            {
                return CT;
            }
        }
        /// <summary>
        /// 操作时间
        /// </summary>
        public string OperateTime
        {
            get
            {
                return OT;
            }
        }
        #endregion 转换后的属性

        #region 构造函数,方法(构造函数/静态方法/公共方法/私有方法)

        /// <summary>
        /// 重写ToString方法
        /// </summary>
        /// <returns></returns>
        public override string ToString()
        {
            StringBuilder strRev = new StringBuilder();

            // Writes COI, CON and then DI first, so the tag order differs from the field
            // declaration order. All ten fields appear once, without separators.
            strRev.Append("<COI>" + COI + "</COI>");
            strRev.Append("<CON>" + CON + "</CON>");
            strRev.Append("<DI>" + DI + "</DI>");
            strRev.Append("<TN>" + TN + "</TN>");
            strRev.Append("<TO>" + TO + "</TO>");
            strRev.Append("<AM>" + AM + "</AM>");
            strRev.Append("<ST>" + ST + "</ST>");
            strRev.Append("<SID>" + SID + "</SID>");
            strRev.Append("<CT>" + CT + "</CT>");
            strRev.Append("<OT>" + OT + "</OT>");
            return strRev.ToString();
        }
        #endregion  构造函数,方法(构造函数/静态方法/公共方法/私有方法)
    }
}
