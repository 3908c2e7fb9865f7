/*
 * Carries the funds_transfer request between two fund pools: user, session, source and destination
 * pool numbers, amount and fund password, all held as strings and serialized under short element
 * names. The fund password is encrypted with DESCrypt as soon as it is assigned. GetResponseVO
 * pairs the request with a new FundsTransferResponseVO, and ToString renders every field except
 * the password.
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
    public class FundsTransferRequestVO : RequestVO
    {
        #region 属性

        private String U;
        private String FFI;
        private String TFI;
        private String TM;
        /// <summary>
        /// FP is assigned only in the FundPassword setter, so it holds either null or DESCrypt
        /// output.
        /// </summary>
        private String FP;
        private String SI; 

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
            get { return ConvertType.StrToLong(SI); }
            set { SI = value.ToString(); }
        }

        /// <summary>
        /// 资金密码(会写入数据库,请事先加密)
        /// </summary>
        [XmlElement("FP")]
        public String FundPassword
        {
            // Returns the encrypted text, not the value that was assigned. Copying FundPassword
            // from one instance to another therefore encrypts the already encrypted value again.
            get { return FP; }
            set { FP = DESCrypt.Encrypt(value); }
        }

        /// <summary>
        /// 转出的资金池号
        /// </summary>
        [XmlElement("FFI")]
        public String OutFundspoolNumber
        {
            get { return FFI; }
            set { FFI = value; }
        }

        /// <summary>
        /// 转入的资金池号
        /// </summary>
        [XmlElement("TFI")]
        public String InFundspoolNumber
        {
            get { return TFI; }
            set { TFI = value; }
        }

        /// <summary>
        /// 转账金额
        /// </summary>
        [XmlElement("TM")]
        public Double TransferMoney
        {
            // The amount is stored through Double.ToString, which follows the current culture, and
            // is parsed back with ConvertType.StrToDouble. For example, 100.5 is stored as "100.5"
            // under a culture that uses a dot as the decimal separator.
            get { return ConvertType.StrToDouble(TM); }
            set { TM = value.ToString(); }
        }
        #endregion

        #region 类方法

        public override ResponseVO GetResponseVO()
        {
            return new FundsTransferResponseVO();
        }

        public override bool IsSafeCommunicateUrl()
        {
            return true;
        }

        protected override void SetProtocolName()
        {
            protocolName = EProtocolName.funds_transfer.ToString();
        }

        /// <summary>
        /// FP is left out of this text. U, SI, FFI, TFI and TM appear raw in that order, and a null
        /// field shows as an empty tag.
        /// </summary>
        public override string ToString()
        {
            StringBuilder str = new StringBuilder();
            str.Append("##########" + protocolName + "##########\r\n");
            str.Append("<U>" + U + "</U>");
            str.Append("<SI>" + SI + "</SI>");
            str.Append("<FFI>" + FFI + "</FFI>");
            str.Append("<TFI>" + TFI + "</TFI>");
            str.Append("<TM>" + TM + "</TM>");
            return str.ToString();
        } 
        #endregion
    }
}
