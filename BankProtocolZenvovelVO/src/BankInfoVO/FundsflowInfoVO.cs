/*
 * Holds one deposit or withdrawal record, and every field starts as an empty string rather than
 * null. Setters exist only for the record number, summary name and operation number; the rest are
 * read-only. Amounts are stored as text and parsed to double through ConvertType each time their
 * property is read, and the summary number is parsed to long the same way. Nothing is cached, so
 * every read converts again.
 */
using System.Text;

using BankProtocol.Zenvovel.VO.BankResultListVO;
using UtilCommon;

namespace BankProtocol.Zenvovel.VO.BankInfoVO
{
    /// <summary>
    /// 出入金信息检索业务操作VO
    /// </summary>
    public class FundsflowInfoVO
    {
        /// <summary>
        /// 出入账流水单号
        /// </summary>
        private string FID = string.Empty;

        /// <summary>
        /// 摘要编号
        /// </summary>
        private string SN = string.Empty;

        /// <summary>
        /// 摘要名称
        /// </summary>
        private string SNA = string.Empty;

        /// <summary>
        /// 操作编号
        /// </summary>
        private string ON = string.Empty;

        /// <summary>
        /// 操作名称
        /// </summary>
        private string ONA = string.Empty;

        /// <summary>
        /// 发生额
        /// </summary>
        private string A = string.Empty;

        /// <summary>
        /// 变化额
        /// </summary>
        private string B = string.Empty;

        /// <summary>
        /// 附加费
        /// </summary>
        private string AA = string.Empty;

        /// <summary>
        /// 操作人
        /// </summary>
        private string O = string.Empty;

        /// <summary>
        /// 发生时间
        /// </summary>
        private string CT = string.Empty;

        /// <summary>
        /// Because each field starts as string.Empty, an unfilled record still yields every tag,
        /// for example &lt;A&gt;&lt;/A&gt;, in the order the fields are declared.
        /// </summary>
        public override string ToString()
        {
            StringBuilder sb = new StringBuilder();
            sb.Append("<FID>" + FID + "</FID>");
            sb.Append("<SN>" + SN + "</SN>");
            sb.Append("<SNA>" + SNA + "</SNA>");
            sb.Append("<ON>" + ON + "</ON>");
            sb.Append("<ONA>" + ONA + "</ONA>");
            sb.Append("<A>" + A + "</A>");
            sb.Append("<B>" + B + "</B>");
            sb.Append("<AA>" + AA + "</AA>");
            sb.Append("<O>" + O + "</O>");
            sb.Append("<CT>" + CT + "</CT>");
            return sb.ToString();
        }

        /// <summary>
        /// 出入账流水单号
        /// </summary>
        public string RecordFlowNumber
        {
            get
            {
                return FID;
            }
            set
            {
                // Stores the value with no check; assigning null replaces the empty-string
                // default, after which the getter returns null.
                FID = value;
            }
        }

        /// <summary>
        /// 摘要名称
        /// </summary>
        public string AbstractName
        {
            get
            {
                return SNA;
            }
            set
            {
                SNA = value;
            }
        }

        /// <summary>
        /// 操作编号
        /// </summary>
        public string OperatorNO
        {
            get
            {
                // ON is returned as text, unlike SN, which AbstractNumber parses to a long.
                return ON;
            }
            set
            {
                ON = value;
            }
        }

        /// <summary>
        /// 摘要编号
        /// </summary>
        public long AbstractNumber
        {
            get
            {
                // Parses SN on every read, so the text "105" gives 105; SN has no property setter,
                // so this value cannot be changed through the class's properties.
                return ConvertType.StrToLong(SN);
            }
        }

        /// <summary>
        /// 操作名称
        /// </summary>
        public string OperationName
        {
            get
            {
                return ONA;
            }
        }

        /// <summary>
        /// 发生额
        /// </summary>
        public double Accrual
        {
            get
            {
                // Parses A with ConvertType.StrToDouble on each read; a stored "12.50" returns
                // 12.5, and the parsed double is not stored back.
                return ConvertType.StrToDouble(A);
            }
        }

        /// <summary>
        /// 变化额
        /// </summary>
        public double AmountMoney
        {
            get
            {
                // B is parsed the same way as A, independently of it; nothing here checks how the
                // two amounts relate.
                return ConvertType.StrToDouble(B);
            }
        }

        /// <summary>
        /// 附加费
        /// </summary>
        public double AdditionAccount
        {
            get
            {
                // AA is parsed on each read; the default empty string is what StrToDouble receives
                // when nothing was assigned.
                return ConvertType.StrToDouble(AA);
            }
        }

        /// <summary>
        /// 操作人
        /// </summary>
        public string Operator
        {
            get
            {
                // O is returned as stored text.
                return O;
            }
        }

        /// <summary>
        /// 发生时间
        /// </summary>
        public string HappenTime
        {
            get
            {
                // CT stays a string; no date parsing or format check is done.
                return CT;
            }
        }
    }
}
