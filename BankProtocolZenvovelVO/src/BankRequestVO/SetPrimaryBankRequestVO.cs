/*
 * Carries a user ID, session ID and bank ID for the set_primary_bankid protocol, stored as strings
 * and serialized under U, SI and BI inside root. GetResponseVO pairs the request with a new
 * SetPrimaryBankResponseVO, and ToString dumps the three raw values after a protocol-name header.
 */
using System;
using System.Text;
using CommunicateInterface.Zenvovel.VO.XmlVO;
using System.Xml.Serialization;
using UtilCommon;
using Crypt.Util;
using BankProtocol.Zenvovel.VO.BankResponseVO;

namespace BankProtocol.Zenvovel.VO.BankRequestVO
{
    /// <summary>
    /// FundsToBank模块请求VO
    /// </summary>
    [XmlRoot("root")]
    public class SetPrimaryBankRequestVO : RequestVO
    {
        #region 属性

        private String U;
        private String SI;
        private String BI;

        /// <summary>
        /// 交易员账户
        /// </summary>
        [XmlElement("U")]
        public String UserID
        {
            get { return U; }
            set { U = value; }
        }

        /// <summary>
        /// SessionID
        /// </summary>
        [XmlElement("SI")]
        public Int64 SessionID
        {
            // SI is parsed on every read; setting SessionID to 7 stores "7".
            get { return ConvertType.StrToLong(SI); }
            set { SI = value.ToString(); }
        }

        /// <summary>
        /// banki
        /// </summary>
        [XmlElement("BI")]
        public String BankID
        {
            get { return BI; }
            set { BI = value; }
        }

        #endregion

        #region 类方法
        protected override void SetProtocolName()
        {
            // SetPrimaryBankResponseVO sets this same protocol name, so the request and its reply
            // carry matching names.
            protocolName = EProtocolName.set_primary_bankid.ToString();
        }

        public override bool IsSafeCommunicateUrl()
        {
            return true;
        }

        public override ResponseVO GetResponseVO()
        {
            return new SetPrimaryBankResponseVO();
        }

        public override string ToString()
        {
            StringBuilder str = new StringBuilder();
            str.Append("##########" + protocolName + "##########\r\n");
            str.Append("<U>" + U + "</U>");
            str.Append("<SI>" + SI + "</SI>");
            str.Append("<BI>" + BI + "</BI>");
            return str.ToString();
        }

        #endregion
    }
}
