/*
 * Result of an account info query: user type, certificate type, name and an encrypted certificate
 * number, all read-only. Only the number is decrypted, on each read of CardID.
 */
using System;
using System.Linq;
using System.Text;
using CommunicateInterface.Zenvovel.VO.XmlVO;
using Crypt.Util;

namespace BankProtocol.Zenvovel.VO.BankResultVO
{
    public class AccountInfoQueryResultVO : ResultVO
    {
        private String UT;
        private String CT;
        private String IDC;
        private String CN;

        /// <summary>
        /// 用户类型:1：积分交易会员；2：积分交易客户。
        /// </summary>
        public String UserType
        {
            get { return UT; }
        }
        /// <summary>
        /// 证件类型:1：身份证；2：军官证(警官证)；3：企业法人营业执照；4：事业单位法人证书；5：社会团体法人证书。
        /// </summary>
        public String CardType
        {
            get { return CT; }
        }
        /// <summary>
        /// 证件号码
        /// </summary>
        public String CardID
        {
            // Decrypts on every access rather than caching, so each read repeats the
            // DESCrypt.Decrypt call.
            get { return DESCrypt.Decrypt(IDC); }
        }
        /// <summary>
        /// 用户姓名
        /// </summary>
        public String AccountName
        {
            get { return CN; }
        }

        /// <summary>
        /// 测试出参
        /// </summary>
        /// <returns></returns>
        public override string ToString()
        {
            // RETCODE and MESSAGE come from ResultVO; the dump skips IDC, so the certificate
            // number, encrypted or not, never reaches this text.
            StringBuilder buffer = new StringBuilder();
            buffer.Append("<RETCODE>" + this.RETCODE + "</RETCODE>");
            buffer.Append("<MESSAGE>" + this.MESSAGE + "</MESSAGE>");
            buffer.Append("<UT>" + this.UT + "</UT>");
            buffer.Append("<CT>" + this.CT + "</CT>");
            buffer.Append("<CN>" + this.CN + "</CN>");

            return buffer.ToString();
        }
    }
}
