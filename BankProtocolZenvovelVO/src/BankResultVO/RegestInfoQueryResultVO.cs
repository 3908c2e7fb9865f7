/*
 * Returns a user's registration details: user type, card type, card ID, account name and whether a
 * bank is already registered, plus the inherited return code and message. All values are kept as
 * strings. Only CardID is transformed, and it is decrypted through DESCrypt on each read. ToString
 * lists the plain fields and leaves the card ID out.
 */
using System;
using System.Text;
using CommunicateInterface.Zenvovel.VO.XmlVO;
using BankProtocol.Zenvovel.VO.BankInfoVO;
using Crypt.Util;
using System.Xml.Serialization;

namespace BankProtocol.Zenvovel.VO.BankResultVO
{
    [XmlRoot("root")]
    public class RegestInfoQueryResultVO : ResultVO
    {
        #region 属性

        private String UT;
        private String CT;
        private String IDC;
        private String CN;
        private String IR;

        #endregion

        #region 类方法
        /// <summary>
        /// 用户类型
        /// </summary>
        public String UserType
        {
            get { return UT; }
        }

        /// <summary>
        /// 证件类型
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
            // IDC holds the encrypted card number, and decryption runs on every get rather than
            // once.
            get { return DESCrypt.Decrypt(IDC); }
        }
        /// <summary>
        /// 户名
        /// </summary>
        public String AccountName
        {
            get { return CN; }
        }
        /// <summary>
        /// 是否已存银行
        /// </summary>
        public String IsHasRegested
        {
            get { return IR; }
        }

        public override string ToString()
        {
            StringBuilder str = new StringBuilder();
            str.Append("<RETCODE>" + RETCODE + "</RETCODE>");
            str.Append("<MESSAGE>" + MESSAGE + "</MESSAGE>");
            // Tags are written in the order UT, CT, IR, CN, which differs from the field order.
            str.Append("<UT>" + UT + "</UT>");
            str.Append("<CT>" + CT + "</CT>");
            str.Append("<IR>" + IR + "</IR>");
            str.Append("<CN>" + CN + "</CN>");

            return str.ToString();
        }

        #endregion
    }
}
