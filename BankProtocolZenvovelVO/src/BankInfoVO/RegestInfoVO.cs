/*
 * Holds one bound bank account. The card number, landline and mobile fields hold encrypted text,
 * and their getters return Crypt.Util.DESCrypt.Decrypt of it on each read. The bank ID, email,
 * sub-bank data and primary flag are returned as stored. No property has a setter, so values come
 * only from the fields.
 */
using System.Text;

using BankProtocol.Zenvovel.VO.BankResultListVO;

namespace BankProtocol.Zenvovel.VO.BankInfoVO
{
    /// <summary>
    /// 绑定账户信息
    /// </summary>
    public class RegestInfoVO
    {
        /// <summary>
        /// 银行识别码
        /// </summary>
        private string BI;

        /// <summary>
        /// 银行卡号
        /// </summary>
        private string BN;

        /// <summary>
        /// 固定电话
        /// </summary>
        private string P;

        /// <summary>
        /// 手机号码
        /// </summary>
        private string CP;

        /// <summary>
        /// 绑定电子邮件
        /// </summary>
        private string MB;

        /// <summary>
        /// 子银行识别编号
        /// </summary>
        private string SBI;

        /// <summary>
        /// 子银行名称
        /// </summary>
        private string SBN;

        /// <summary>
        /// 是否为主账户
        /// </summary>
        private string PB;

        /// <summary>
        /// 银行识别码
        /// </summary>
        public string BankID
        {
            get
            {
                return BI;
            }
        }

        /// <summary>
        /// 银行卡号
        /// </summary>
        public string BankCardNumber
        {
            get
            {
                // Decrypts on every read and does not cache; the field itself keeps the encrypted
                // form.
                return Crypt.Util.DESCrypt.Decrypt(BN);
            }
        }

        /// <summary>
        /// 固定电话
        /// </summary>
        public string PhoneNumber
        {
            get
            {
                // P is decrypted the same way on each read, independently of CP.
                return Crypt.Util.DESCrypt.Decrypt(P);
            }
        }

        /// <summary>
        /// 手机号码
        /// </summary>
        public string CellPhoneNumber
        {
            get
            {
                // CP is decrypted on each read; the encrypted text stays in the field.
                return Crypt.Util.DESCrypt.Decrypt(CP);
            }
        }

        /// <summary>
        /// 绑定电子邮件
        /// </summary>
        public string BoundEmail
        {
            get
            {
                return MB;
            }
        }

        /// <summary>
        /// 子银行编号
        /// </summary>
        public string SubBankNumber
        {
            get
            {
                return SBI;
            }
        }

        /// <summary>
        /// 子银行名称
        /// </summary>
        public string SubBankName
        {
            get
            {
                return SBN;
            }
        }

        /// <summary>
        /// 是否是主账户
        /// </summary>
        public string IsPrimaryBank
        {
            get
            {
                // PB is returned as raw text, not turned into a bool like the flags in BankInfoVO.
                return PB;
            }
        }

        /// <summary>
        /// Leaves out BN, P and CP, so neither the encrypted nor the decrypted card and phone
        /// values appear in the output.
        /// </summary>
        public override string ToString()
        {
            StringBuilder sb = new StringBuilder();
            sb.Append("<BI>" + BI + "</BI>");
            sb.Append("<MB>" + MB + "</MB>");
            sb.Append("<WI>" + SBI + "</WI>");
            sb.Append("<SBN>" + SBN + "</SBN>");
            sb.Append("<PB>" + PB + "</PB>");
            return sb.ToString();
        }
    }
}
